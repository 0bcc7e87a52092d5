// Stands in for the session object (IWSManSession) of the Windows COM library WSManAutomation
// (WsmAuto.dll), which does not exist on this platform. It speaks WS-Management (SOAP 1.2 over
// HTTP, WS-Addressing 2004/08, WS-Enumeration 2004/09) to the endpoint: Enumerate and Pull with a
// filter (e.g. WQL), and Invoke of a resource method. Failures are raised as COMException with the
// HRESULT the COM library reports for them, so callers handle them as they would on Windows.
// Basic and Negotiate/NTLM credentials are sent as the HTTP stack allows; messages are never
// encrypted at the message level, so the endpoint must accept unencrypted traffic.
namespace Interop.WSManAutomation
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// A WS-Management session to one endpoint URL.
    /// </summary>
    internal class WSManSession : IWSManSession
    {
        private const string SoapNs = "http://www.w3.org/2003/05/soap-envelope";
        private const string AddressingNs = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        private const string EnumerationNs = "http://schemas.xmlsoap.org/ws/2004/09/enumeration";
        private const string WSManNs = "http://schemas.dmtf.org/wbem/wsman/1/wsman.xsd";
        private const string WSManFaultNs = "http://schemas.microsoft.com/wbem/wsman/1/wsmanfault";
        private const string AnonymousAddress = "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous";
        private const string EnumerateAction = EnumerationNs + "/Enumerate";
        private const string PullAction = EnumerationNs + "/Pull";
        private const int MaxEnvelopeSize = 512000;
        private const int MaxElementsPerPull = 32;

        // WSManSessionFlags
        private const int FlagCredUserNamePassword = 0x1000;
        private const int FlagUseNegotiate = 0x20000;
        private const int FlagUseBasic = 0x40000;

        // HRESULTs of the COM library for the failures seen here
        internal const int ErrorResourceNotFound = unchecked((int)0x80338000);
        internal const int ErrorCannotConnect = unchecked((int)0x80338012);
        internal const int ErrorCannotProcessFilter = unchecked((int)0x8033801A);
        internal const int ErrorOperationTimedOut = unchecked((int)0x80338029);
        internal const int ErrorEncodingLimit = unchecked((int)0x80338048);
        internal const int ErrorAccessDenied = unchecked((int)0x80338104);
        internal const int ErrorConnectionRefused = unchecked((int)0x80338112);
        internal const int ErrorHttpUrlUnavailable = unchecked((int)0x80338113);
        internal const int ErrorClientTimeout = unchecked((int)0x80338126);
        internal const int ErrorHttpBadRequest = unchecked((int)0x80338171);
        internal const int ErrorInvalidResponse = unchecked((int)0x80338173);
        internal const int ErrorFail = unchecked((int)0x80004005);

        private readonly Uri endpoint;
        private readonly int flags;
        private readonly WSManConnectionOptions options;
        private int timeoutMs = 60000;

        internal WSManSession(string connection, int flags, WSManConnectionOptions options)
        {
            this.endpoint = new Uri(connection);
            this.flags = flags;
            this.options = options;
        }

        public int Timeout
        {
            set { this.timeoutMs = value; }
        }

        public string Invoke(string actionUri, object resourceUri, string parameters, int flags)
        {
            string resource = Convert.ToString(resourceUri, CultureInfo.InvariantCulture);
            string baseUri = SplitSelectors(resource, out _);
            string action = actionUri.Contains("://") ? actionUri : baseUri + "/" + actionUri;
            if (string.IsNullOrEmpty(parameters))
            {
                parameters = string.Format(CultureInfo.InvariantCulture, "<p:{0}_INPUT xmlns:p=\"{1}\"/>", actionUri, SecurityElement.Escape(baseUri));
            }

            XmlElement body = this.Send(action, resource, parameters);
            foreach (XmlNode node in body.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    return node.OuterXml;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The flags argument is ignored in this stub, so every Enumerate request asks for plain
        /// objects; the Windows library honors its enumeration flags, for example to return
        /// endpoint references instead of objects.
        /// </summary>
        public object Enumerate(object resourceUri, string filter, string dialect, int flags)
        {
            string resource = Convert.ToString(resourceUri, CultureInfo.InvariantCulture);
            var request = new StringBuilder("<n:Enumerate>");
            if (!string.IsNullOrEmpty(filter))
            {
                request.Append("<w:Filter");
                if (!string.IsNullOrEmpty(dialect))
                {
                    request.AppendFormat(CultureInfo.InvariantCulture, " Dialect=\"{0}\"", SecurityElement.Escape(dialect));
                }

                request.Append('>').Append(SecurityElement.Escape(filter)).Append("</w:Filter>");
            }

            request.Append("</n:Enumerate>");

            XmlElement body = this.Send(EnumerateAction, resource, request.ToString());
            var items = new List<string>();
            bool end;
            string context = ReadEnumerationResponse(body, items, out end);
            return new WSManEnumerator(this, resource, context, items, end);
        }

        /// <summary>
        /// Pulls the next items of an enumeration into <paramref name="items"/>.
        /// </summary>
        /// <returns>The enumeration context to use for the next Pull.</returns>
        internal string Pull(string resource, string context, Queue<string> items, out bool endOfSequence)
        {
            string request = string.Format(CultureInfo.InvariantCulture,
                "<n:Pull><n:EnumerationContext>{0}</n:EnumerationContext><n:MaxElements>{1}</n:MaxElements></n:Pull>",
                SecurityElement.Escape(context), MaxElementsPerPull);
            XmlElement body = this.Send(PullAction, resource, request);
            var pulled = new List<string>();
            string next = ReadEnumerationResponse(body, pulled, out endOfSequence);
            foreach (string item in pulled)
            {
                items.Enqueue(item);
            }

            return next;
        }

        /// <summary>
        /// Reads an EnumerateResponse or PullResponse: the context, the items and the end mark.
        /// </summary>
        private static string ReadEnumerationResponse(XmlElement body, List<string> items, out bool endOfSequence)
        {
            endOfSequence = false;
            string context = null;
            XmlElement response = FirstElement(body);
            if (response == null)
            {
                throw new COMException("The WS-Management response has no enumeration response.", ErrorInvalidResponse);
            }

            foreach (XmlNode node in response.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                switch (node.LocalName)
                {
                    case "EnumerationContext":
                        context = node.InnerText;
                        break;
                    case "Items":
                        foreach (XmlNode item in node.ChildNodes)
                        {
                            if (item.NodeType == XmlNodeType.Element)
                            {
                                items.Add(item.OuterXml);
                            }
                        }

                        break;
                    case "EndOfSequence":
                        endOfSequence = true;
                        break;
                }
            }

            return context;
        }

        /// <summary>
        /// Sends one request envelope and returns the body of the reply.
        /// </summary>
        private XmlElement Send(string action, string resource, string bodyXml)
        {
            IDictionary<string, string> selectors;
            string resourceBase = SplitSelectors(resource, out selectors);

            var envelope = new StringBuilder();
            envelope.Append("<s:Envelope xmlns:s=\"").Append(SoapNs)
                .Append("\" xmlns:a=\"").Append(AddressingNs)
                .Append("\" xmlns:n=\"").Append(EnumerationNs)
                .Append("\" xmlns:w=\"").Append(WSManNs).Append("\"><s:Header>");
            envelope.Append("<a:To>").Append(SecurityElement.Escape(this.endpoint.OriginalString)).Append("</a:To>");
            envelope.Append("<w:ResourceURI s:mustUnderstand=\"true\">").Append(SecurityElement.Escape(resourceBase)).Append("</w:ResourceURI>");
            envelope.Append("<a:ReplyTo><a:Address s:mustUnderstand=\"true\">").Append(AnonymousAddress).Append("</a:Address></a:ReplyTo>");
            envelope.Append("<a:Action s:mustUnderstand=\"true\">").Append(SecurityElement.Escape(action)).Append("</a:Action>");
            envelope.AppendFormat(CultureInfo.InvariantCulture, "<w:MaxEnvelopeSize s:mustUnderstand=\"true\">{0}</w:MaxEnvelopeSize>", MaxEnvelopeSize);
            envelope.Append("<a:MessageID>uuid:").Append(Guid.NewGuid().ToString().ToUpperInvariant()).Append("</a:MessageID>");
            envelope.Append("<w:Locale xml:lang=\"en-US\" s:mustUnderstand=\"false\"/>");
            envelope.AppendFormat(CultureInfo.InvariantCulture, "<w:OperationTimeout>PT{0:0.000}S</w:OperationTimeout>", this.timeoutMs / 1000.0);
            if (selectors.Count > 0)
            {
                envelope.Append("<w:SelectorSet>");
                foreach (KeyValuePair<string, string> selector in selectors)
                {
                    envelope.Append("<w:Selector Name=\"").Append(SecurityElement.Escape(selector.Key)).Append("\">")
                        .Append(SecurityElement.Escape(selector.Value)).Append("</w:Selector>");
                }

                envelope.Append("</w:SelectorSet>");
            }

            envelope.Append("</s:Header><s:Body>").Append(bodyXml).Append("</s:Body></s:Envelope>");

            byte[] payload = Encoding.UTF8.GetBytes(envelope.ToString());
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.endpoint);
            request.Method = "POST";
            request.ContentType = "application/soap+xml;charset=UTF-8";
            request.UserAgent = "Microsoft WinRM Client";
            request.Timeout = this.timeoutMs;
            request.ReadWriteTimeout = this.timeoutMs;
            this.SetCredentials(request);

            string replyText;
            HttpStatusCode status;
            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(payload, 0, payload.Length);
                }

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    status = response.StatusCode;
                    replyText = ReadAll(response);
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                using (var response = (HttpWebResponse)e.Response)
                {
                    status = response.StatusCode;
                    replyText = ReadAll(response);
                }

                XmlElement faultBody = TryParseBody(replyText);
                XmlElement fault = faultBody == null ? null : FirstElement(faultBody);
                if (fault != null && fault.LocalName == "Fault" && fault.NamespaceURI == SoapNs)
                {
                    throw FaultToException(fault);
                }

                throw HttpStatusToException(status, e);
            }
            catch (WebException e)
            {
                throw ConnectionFailureToException(e);
            }

            XmlElement body = TryParseBody(replyText);
            if (body == null)
            {
                throw new COMException("The WS-Management service returned a response that is not a SOAP envelope.", ErrorInvalidResponse);
            }

            XmlElement first = FirstElement(body);
            if (first != null && first.LocalName == "Fault" && first.NamespaceURI == SoapNs)
            {
                throw FaultToException(first);
            }

            return body;
        }

        private void SetCredentials(HttpWebRequest request)
        {
            if (this.options == null || (this.flags & FlagCredUserNamePassword) == 0)
            {
                request.UseDefaultCredentials = true;
                return;
            }

            string user = this.options.UserName ?? string.Empty;
            string domain = string.Empty;
            int slash = user.IndexOf('\\');
            if (slash >= 0)
            {
                domain = user.Substring(0, slash);
                user = user.Substring(slash + 1);
            }

            var credential = new NetworkCredential(user, this.options.Password, domain);
            var cache = new CredentialCache();
            if ((this.flags & FlagUseBasic) == FlagUseBasic)
            {
                cache.Add(this.endpoint, "Basic", new NetworkCredential(this.options.UserName, this.options.Password));
                request.PreAuthenticate = true;
            }
            else if ((this.flags & FlagUseNegotiate) == FlagUseNegotiate)
            {
                cache.Add(this.endpoint, "Negotiate", credential);
                cache.Add(this.endpoint, "NTLM", credential);
            }
            else
            {
                cache.Add(this.endpoint, "Kerberos", credential);
            }

            request.Credentials = cache;
        }

        /// <summary>
        /// Turns a SOAP fault into the COMException the COM library raises: the WSManFault code
        /// when the detail carries one, else the code for the fault's subcode.
        /// </summary>
        private static COMException FaultToException(XmlElement fault)
        {
            var ns = new XmlNamespaceManager(fault.OwnerDocument.NameTable);
            ns.AddNamespace("s", SoapNs);
            ns.AddNamespace("f", WSManFaultNs);

            string reason = (fault.SelectSingleNode("s:Reason/s:Text", ns) ?? (XmlNode)fault).InnerText.Trim();
            var wsmanFault = fault.SelectSingleNode("s:Detail/f:WSManFault", ns) as XmlElement;
            if (wsmanFault != null)
            {
                XmlNode message = wsmanFault.SelectSingleNode("f:Message", ns);
                if (message != null && message.InnerText.Trim().Length > 0)
                {
                    reason = message.InnerText.Trim();
                }

                uint code;
                if (uint.TryParse(wsmanFault.GetAttribute("Code"), NumberStyles.Integer, CultureInfo.InvariantCulture, out code) && code != 0)
                {
                    // Win32 error codes are raised as HRESULT_FROM_WIN32, HRESULTs as they are.
                    int hresult = code >= 0x80000000 ? unchecked((int)code) : unchecked((int)(0x80070000 | (code & 0xFFFF)));
                    return new COMException(reason, hresult);
                }
            }

            XmlNode subcode = fault.SelectSingleNode("s:Code/s:Subcode/s:Value", ns);
            string name = subcode == null ? string.Empty : subcode.InnerText.Trim();
            name = name.Substring(name.IndexOf(':') + 1);
            switch (name)
            {
                case "DestinationUnreachable":
                case "InvalidSelectors":
                    return new COMException(reason, ErrorResourceNotFound);
                case "CannotProcessFilter":
                case "FilterDialectRequestedUnavailable":
                    return new COMException(reason, ErrorCannotProcessFilter);
                case "AccessDenied":
                    return new COMException(reason, ErrorAccessDenied);
                case "EncodingLimit":
                    return new COMException(reason, ErrorEncodingLimit);
                case "TimedOut":
                    return new COMException(reason, ErrorOperationTimedOut);
                default:
                    return new COMException(reason, ErrorFail);
            }
        }

        private COMException HttpStatusToException(HttpStatusCode status, WebException e)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "The WS-Management service at {0} answered HTTP {1} ({2}).", this.endpoint, (int)status, e.Message);
            switch (status)
            {
                case HttpStatusCode.NotFound:
                case HttpStatusCode.ServiceUnavailable:
                    return new COMException(message, ErrorHttpUrlUnavailable);
                case HttpStatusCode.BadRequest:
                    return new COMException(message, ErrorHttpBadRequest);
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    return new COMException(message, ErrorAccessDenied);
                default:
                    return new COMException(message, ErrorInvalidResponse);
            }
        }

        private COMException ConnectionFailureToException(WebException e)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "The client cannot connect to {0}: {1}", this.endpoint, e.Message);
            if (e.Status == WebExceptionStatus.Timeout)
            {
                return new COMException(message, ErrorClientTimeout);
            }

            for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException)
            {
                var socketError = inner as SocketException;
                if (socketError != null && socketError.SocketErrorCode == SocketError.ConnectionRefused)
                {
                    return new COMException(message, ErrorConnectionRefused);
                }
            }

            return new COMException(message, ErrorCannotConnect);
        }

        private static string ReadAll(HttpWebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static XmlElement TryParseBody(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            var document = new XmlDocument();
            try
            {
                document.LoadXml(text);
            }
            catch (XmlException)
            {
                return null;
            }

            var ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("s", SoapNs);
            return document.SelectSingleNode("/s:Envelope/s:Body", ns) as XmlElement;
        }

        private static XmlElement FirstElement(XmlElement parent)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    return (XmlElement)node;
                }
            }

            return null;
        }

        /// <summary>
        /// Splits "uri?Name=value+Other=value" into the URI and its selectors.
        /// </summary>
        private static string SplitSelectors(string resource, out IDictionary<string, string> selectors)
        {
            selectors = new Dictionary<string, string>();
            int question = resource.IndexOf('?');
            if (question < 0)
            {
                return resource;
            }

            foreach (string pair in resource.Substring(question + 1).Split('+'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                {
                    selectors[pair.Substring(0, equals)] = Uri.UnescapeDataString(pair.Substring(equals + 1));
                }
            }

            return resource.Substring(0, question);
        }
    }
}
