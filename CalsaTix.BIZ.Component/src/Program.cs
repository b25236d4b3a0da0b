/*
 * Opens one self-hosted WCF web endpoint per finder service class, each with JSON content mapping,
 * no practical message size limit and the template dispatch behavior, then parks the main thread
 * forever so the hosts keep serving.
 */
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using WebHttpDispatch;

namespace CalsaTix.BIZ.Component
{
    /// <summary>
    /// Hosts each service at {ServiceBaseUrl}{ClassName}/ until the process is stopped.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            string serviceBaseUrl = ConfigurationManager.AppSettings["ServiceBaseUrl"];
            // Made before any host opens; CreateDirectory leaves an existing folder as it is.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img"));
            foreach (Type service in new[] { typeof(SecurityFinder), typeof(LayoutFinder), typeof(ScheduleFinder),
                                             typeof(UserDevicesFinder), typeof(UserFilesFinder), typeof(DevicesFinder) })
            {
                ServiceHost host = new ServiceHost(service, new Uri(serviceBaseUrl + service.Name + "/"));
                WebHttpBinding binding = new WebHttpBinding { ContentTypeMapper = new JsonContentTypeMapper(), MaxReceivedMessageSize = int.MaxValue };
                host.AddServiceEndpoint(service, binding, "").Behaviors.Add(new TemplateWebHttpBehavior());
                host.Open();
            }
            Console.WriteLine("CalsaTix services at " + serviceBaseUrl);
            // Hosts are never closed; they serve until the process is stopped.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
