// Stand-in for the part of WCF's web HTTP dispatch that Mono 6.8 lacks (not Microsoft's code):
// it selects the operation whose UriTemplate and HTTP method fit the request, also for templates
// with text after a variable in one segment ("Add(A={A},B={B})"), binds the matched values to the
// operation's parameters, also from a wrapped JSON body ({"Name":value,...}), reads "text/json"
// bodies as JSON and answers a null result with an empty body. The rest is Mono's own WCF.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

namespace WebHttpDispatch
{
    /// <summary>Put on each WebHttpBinding endpoint in place of WebHttpBehavior.</summary>
    public class TemplateWebHttpBehavior : WebHttpBehavior
    {
        protected override WebHttpDispatchOperationSelector GetOperationSelector(ServiceEndpoint endpoint)
        {
            return new TemplateOperationSelector(endpoint);
        }

        protected override IDispatchMessageFormatter GetReplyDispatchFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            return new NullReplyFormatter(base.GetReplyDispatchFormatter(operationDescription, endpoint));
        }

        protected override IDispatchMessageFormatter GetRequestDispatchFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            return new TemplateRequestFormatter(operationDescription, endpoint, GetQueryStringConverter(operationDescription),
                base.GetRequestDispatchFormatter(operationDescription, endpoint));
        }
    }

    /// <summary>One operation's HTTP method and UriTemplate, matched with a regular expression.</summary>
    class OperationTemplate
    {
        public readonly OperationDescription Operation;
        public readonly string Method;
        readonly Regex path;
        readonly Dictionary<string, string> queryVariables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public OperationTemplate(OperationDescription operation)
        {
            Operation = operation;
            WebGetAttribute get = operation.Behaviors.Find<WebGetAttribute>();
            WebInvokeAttribute invoke = operation.Behaviors.Find<WebInvokeAttribute>();
            Method = get != null ? "GET" : (invoke != null && invoke.Method != null ? invoke.Method : "POST");
            string template = (get != null ? get.UriTemplate : invoke != null ? invoke.UriTemplate : null) ?? operation.Name;
            string[] parts = template.Split(new[] { '?' }, 2);
            // Each {name} becomes a lazy group that matches any text, slashes included, so a
            // variable can span several segments, unlike WCF's UriTemplate, where a variable
            // covers one segment only.
            string pattern = Regex.Replace(Regex.Escape(parts[0].TrimStart('/')), @"\\\{(\w+)}", "(?<$1>.*?)");
            path = new Regex("^" + pattern + "/?$", RegexOptions.IgnoreCase);
            if (parts.Length > 1)
                foreach (Match m in Regex.Matches(parts[1], @"([^&=]+)=\{(\w+)}"))
                    queryVariables[m.Groups[2].Value] = m.Groups[1].Value;
        }

        /// <summary>The template's variables bound from the request address, or null when it does not fit.</summary>
        public NameValueCollection Match(Uri baseAddress, Uri to)
        {
            string basePath = baseAddress.AbsolutePath.TrimEnd('/') + "/";
            string requestPath = to.AbsolutePath;
            if (!requestPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                return null;
            Match match = path.Match(requestPath.Substring(basePath.Length));
            if (!match.Success)
                return null;
            NameValueCollection bound = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            foreach (string name in path.GetGroupNames().Where(n => !char.IsDigit(n[0])))
                bound[name] = Uri.UnescapeDataString(match.Groups[name].Value);
            NameValueCollection query = HttpUtility.ParseQueryString(to.Query);
            foreach (KeyValuePair<string, string> variable in queryVariables)
                bound[variable.Key] = query[variable.Value];
            return bound;
        }
    }

    class TemplateOperationSelector : WebHttpDispatchOperationSelector
    {
        readonly List<OperationTemplate> templates;
        readonly Uri baseAddress;

        public TemplateOperationSelector(ServiceEndpoint endpoint) : base(endpoint)
        {
            baseAddress = endpoint.Address.Uri;
            templates = endpoint.Contract.Operations.Select(od => new OperationTemplate(od)).ToList();
        }

        protected override string SelectOperation(ref Message message, out bool uriMatched)
        {
            object property;
            HttpRequestMessageProperty http = message.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property)
                ? property as HttpRequestMessageProperty : null;
            Uri to = message.Headers.To;
            List<OperationTemplate> fits = to == null ? new List<OperationTemplate>() : templates.Where(t => t.Match(baseAddress, to) != null).ToList();
            uriMatched = fits.Count > 0;
            // The first fitting operation in contract order wins, where WCF prefers a literal
            // segment over a variable when both fit.
            OperationTemplate selected = fits.FirstOrDefault(t => http == null || string.Equals(t.Method, http.Method, StringComparison.OrdinalIgnoreCase));
            return selected != null ? selected.Operation.Name : string.Empty;
        }
    }

    /// <summary>Binds address variables and wrapped body members to parameters; other bodies go to Mono's formatter.</summary>
    class TemplateRequestFormatter : IDispatchMessageFormatter
    {
        readonly OperationTemplate template;
        readonly Uri baseAddress;
        readonly QueryStringConverter converter;
        readonly IDispatchMessageFormatter bodyFormatter;
        readonly MessagePartDescriptionCollection parts;
        readonly bool wrapped;

        public TemplateRequestFormatter(OperationDescription operation, ServiceEndpoint endpoint, QueryStringConverter converter, IDispatchMessageFormatter bodyFormatter)
        {
            template = new OperationTemplate(operation);
            baseAddress = endpoint.Address.Uri;
            this.converter = converter;
            this.bodyFormatter = bodyFormatter;
            parts = operation.Messages.First(m => m.Direction == MessageDirection.Input).Body.Parts;
            WebInvokeAttribute invoke = operation.Behaviors.Find<WebInvokeAttribute>();
            wrapped = invoke != null && (invoke.BodyStyle == WebMessageBodyStyle.WrappedRequest || invoke.BodyStyle == WebMessageBodyStyle.Wrapped);
        }

        public void DeserializeRequest(Message message, object[] parameters)
        {
            NameValueCollection bound = template.Match(baseAddress, message.Headers.To);
            if (parts.Any(p => !bound.AllKeys.Contains(p.Name, StringComparer.OrdinalIgnoreCase)))
            {
                if (!wrapped)
                {
                    bodyFormatter.DeserializeRequest(message, parameters);
                    return;
                }
                // Mono's formatter fails on wrapped JSON; it reads as <root><Name>value</Name>...</root>.
                XmlDictionaryReader reader = message.GetReaderAtBodyContents();
                reader.ReadStartElement();
                while (reader.IsStartElement())
                    bound[reader.LocalName] = reader.ReadElementContentAsString();
            }
            // Wrapped body members are read as text and converted like address values, so only
            // types the query string converter accepts bind this way, where WCF's wrapped
            // formatter reads any data contract type.
            for (int i = 0; i < parameters.Length; i++)
                parameters[i] = bound[parts[i].Name] == null ? null : converter.ConvertStringToValue(bound[parts[i].Name], parts[i].Type);
        }

        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
        {
            return bodyFormatter.SerializeReply(messageVersion, parameters, result);
        }
    }

    /// <summary>Answers a null result with an empty body, as WCF does, where Mono writes "null".</summary>
    class NullReplyFormatter : IDispatchMessageFormatter
    {
        readonly IDispatchMessageFormatter replyFormatter;

        public NullReplyFormatter(IDispatchMessageFormatter replyFormatter)
        {
            this.replyFormatter = replyFormatter;
        }

        public void DeserializeRequest(Message message, object[] parameters)
        {
            replyFormatter.DeserializeRequest(message, parameters);
        }

        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
        {
            return replyFormatter.SerializeReply(messageVersion, parameters, result ?? new MemoryStream());
        }
    }

    /// <summary>Reads text/json and application/json bodies as JSON, xml types as XML, all else as raw.</summary>
    public class JsonContentTypeMapper : WebContentTypeMapper
    {
        public override WebContentFormat GetMessageFormatForContentType(string contentType)
        {
            string mediaType = (contentType ?? "").Split(';')[0].Trim().ToLowerInvariant();
            if (mediaType == "text/json" || mediaType == "application/json")
                return WebContentFormat.Json;
            return mediaType.EndsWith("/xml") || mediaType.EndsWith("+xml") ? WebContentFormat.Xml : WebContentFormat.Raw;
        }
    }
}
