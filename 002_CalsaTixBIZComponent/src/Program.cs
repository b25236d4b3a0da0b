using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using WebHttpDispatch;

namespace CalsaTix.BIZ.Component
{
    /// <summary>
    /// Hosts each service at {ServiceBaseUrl}{ClassName}/ until the process is stopped.
    /// </summary>
    public class Program
    {
        public static readonly Type[] Services = { typeof(SecurityFinder), typeof(LayoutFinder), typeof(ScheduleFinder),
                                                   typeof(UserDevicesFinder), typeof(UserFilesFinder), typeof(DevicesFinder) };

        public static ServiceHost[] Start(string serviceBaseUrl)
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img"));
            return Array.ConvertAll(Services, service =>
            {
                ServiceHost host = new ServiceHost(service, new Uri(serviceBaseUrl + service.Name + "/"));
                WebHttpBinding binding = new WebHttpBinding { ContentTypeMapper = new JsonContentTypeMapper(), MaxReceivedMessageSize = int.MaxValue };
                host.AddServiceEndpoint(service, binding, "").Behaviors.Add(new TemplateWebHttpBehavior());
                host.Open();
                return host;
            });
        }

        public static void Main(string[] args)
        {
            string serviceBaseUrl = ConfigurationManager.AppSettings["ServiceBaseUrl"] ?? "http://127.0.0.1:8081/";
            Start(serviceBaseUrl);
            Console.WriteLine("CalsaTix services at " + serviceBaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
