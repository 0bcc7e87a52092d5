// Stands in for the WS-Management (WinRM) service of a machine with its WMI plug-in: SOAP 1.2
// messages (WS-Addressing 2004/08, WS-Enumeration 2004/09, WS-Management 1.0) for the WMI
// resource URIs http://schemas.microsoft.com/wbem/wsman/1/wmi/<namespace>/<class or *>:
// Enumerate with a WQL filter, Pull (MaxElements), Release, and Invoke of a class method (its
// <Method>_INPUT body, selectors in the header), answered as the machine's WMI would, with SOAP
// faults carrying a WSManFault code where the request cannot be served.
namespace WinRMStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Security;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// A WS-Management fault: the SOAP code, subcode, WSManFault code and message.
    /// </summary>
    internal sealed class WsManFault : Exception
    {
        public WsManFault(string subcode, uint code, string message) : base(message)
        {
            this.Subcode = subcode;
            this.Code = code;
        }

        public string Subcode { get; private set; }

        public uint Code { get; private set; }
    }

    /// <summary>
    /// Answers WS-Management requests for the machines.
    /// </summary>
    internal sealed class WsManService
    {
        public const string SoapNs = "http://www.w3.org/2003/05/soap-envelope";
        public const string AddressingNs = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        public const string EnumerationNs = "http://schemas.xmlsoap.org/ws/2004/09/enumeration";
        public const string WSManNs = "http://schemas.dmtf.org/wbem/wsman/1/wsman.xsd";
        public const string WSManFaultNs = "http://schemas.microsoft.com/wbem/wsman/1/wsmanfault";
        public const string WmiResourcePrefix = "http://schemas.microsoft.com/wbem/wsman/1/wmi/";
        public const string WqlDialect = "http://schemas.microsoft.com/wbem/wsman/1/WQL";
        private const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        private const string CimNs = "http://schemas.dmtf.org/wbem/wscim/1/common";

        // WSManFault codes (HRESULTs) of the failures answered here
        private const uint ResourceNotFound = 0x80338000;
        private const uint CannotProcessFilter = 0x8033801A;
        private const uint InvalidEnumerationContext = 0x8033804C;
        private const uint ActionNotSupported = 0x80338001;
        private const uint WmiNotFound = 0x80041002;

        private static readonly TimeSpan ContextLifetime = TimeSpan.FromMinutes(10);

        private readonly Machines machines;
        private readonly object sync = new object();
        private readonly Dictionary<string, Enumeration> enumerations = new Dictionary<string, Enumeration>();

        public WsManService(Machines machines)
        {
            this.machines = machines;
        }

        /// <summary>
        /// Answers one request envelope sent to a machine.
        /// </summary>
        /// <param name="machine">The machine the request is for.</param>
        /// <param name="requestText">The request envelope.</param>
        /// <param name="isFault">Set when the answer is a fault (HTTP 500).</param>
        /// <returns>The answer envelope.</returns>
        public string Handle(Machine machine, string requestText, out bool isFault)
        {
            isFault = false;
            string action = string.Empty, messageId = null;
            try
            {
                var request = new XmlDocument();
                request.LoadXml(requestText);
                var ns = Namespaces(request);
                XmlElement header = request.SelectSingleNode("/s:Envelope/s:Header", ns) as XmlElement;
                XmlElement body = request.SelectSingleNode("/s:Envelope/s:Body", ns) as XmlElement;
                if (header == null || body == null)
                {
                    throw new WsManFault("w:SchemaValidationError", 0x80338043, "The request is not a SOAP 1.2 envelope with a header and a body.");
                }

                action = Text(header, "a:Action", ns);
                messageId = Text(header, "a:MessageID", ns);
                string resourceUri = Text(header, "w:ResourceURI", ns) ?? string.Empty;
                var selectors = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (XmlElement selector in header.SelectNodes("w:SelectorSet/w:Selector", ns))
                {
                    selectors[selector.GetAttribute("Name")] = selector.InnerText;
                }

                string responseBody;
                switch (action)
                {
                    case EnumerationNs + "/Enumerate":
                        responseBody = this.Enumerate(machine, resourceUri, First(body, "Enumerate"), ns);
                        break;
                    case EnumerationNs + "/Pull":
                        responseBody = this.Pull(machine, First(body, "Pull"), ns);
                        break;
                    case EnumerationNs + "/Release":
                        this.Release(First(body, "Release"), ns);
                        responseBody = string.Empty;
                        break;
                    default:
                        // Every action other than Enumerate, Pull and Release is treated as a
                        // method call here, so a WS-Transfer Get, Put, Create or Delete is
                        // answered with an ActionNotSupported fault. The WinRM WMI plug-in serves
                        // WS-Transfer Get on instance and class resource URIs.
                        responseBody = this.Invoke(machine, action, resourceUri, selectors, First(body, null));
                        break;
                }

                return Envelope(action + "Response", messageId, responseBody);
            }
            catch (WsManFault fault)
            {
                isFault = true;
                Console.WriteLine("{0:u} {1}: fault {2} ({3:X8}): {4}", DateTime.UtcNow, machine.Name, fault.Subcode, fault.Code, fault.Message);
                return FaultEnvelope(machine, messageId, fault);
            }
            catch (XmlException e)
            {
                isFault = true;
                return FaultEnvelope(machine, messageId, new WsManFault("w:SchemaValidationError", 0x80338043, "The request is not well-formed XML: " + e.Message));
            }
        }

        private string Enumerate(Machine machine, string resourceUri, XmlElement enumerate, XmlNamespaceManager ns)
        {
            string wmiNamespace = NamespaceOf(resourceUri, true);
            XmlElement filter = enumerate == null ? null : enumerate.SelectSingleNode("w:Filter", ns) as XmlElement;
            string dialect = filter == null ? null : filter.GetAttribute("Dialect");
            if (filter == null || !string.Equals(dialect, WqlDialect, StringComparison.OrdinalIgnoreCase))
            {
                throw new WsManFault("w:FilterDialectRequestedUnavailable", CannotProcessFilter, "Only WQL filters (" + WqlDialect + ") are served; the request has " + (dialect ?? "no filter") + ".");
            }

            Wql query;
            try
            {
                query = Wql.Parse(filter.InnerText);
            }
            catch (FormatException e)
            {
                throw new WsManFault("w:CannotProcessFilter", CannotProcessFilter, "The WQL query \"" + filter.InnerText + "\" is not valid: " + e.Message);
            }

            if (!Machines.IsKnownClass(wmiNamespace, query.ClassName, machine))
            {
                throw new WsManFault("w:CannotProcessFilter", CannotProcessFilter, "Invalid class: " + query.ClassName + " does not exist in the namespace " + wmiNamespace.Replace('/', '\\') + ".");
            }

            var items = this.machines.Instances(machine, wmiNamespace, query.ClassName)
                .Where(query.Matches)
                .Select(i => Item(i, query.Properties))
                .ToList();
            Console.WriteLine("{0:u} {1}: {2} -> {3} item(s)", DateTime.UtcNow, machine.Name, filter.InnerText, items.Count);

            // Only the enumeration context goes back: w:OptimizeEnumeration and w:MaxElements in
            // the Enumerate body are not read, so the EnumerateResponse never carries items. WinRM
            // returns the first items in the EnumerateResponse when optimization is asked for.
            string context = "uuid:" + Guid.NewGuid().ToString().ToUpperInvariant();
            lock (this.sync)
            {
                foreach (string old in this.enumerations.Where(e => DateTime.UtcNow - e.Value.Created > ContextLifetime).Select(e => e.Key).ToList())
                {
                    this.enumerations.Remove(old);
                }

                this.enumerations[context] = new Enumeration { Machine = machine, Items = new Queue<string>(items), Created = DateTime.UtcNow };
            }

            return "<n:EnumerateResponse><n:EnumerationContext>" + context + "</n:EnumerationContext></n:EnumerateResponse>";
        }

        private string Pull(Machine machine, XmlElement pull, XmlNamespaceManager ns)
        {
            string context = pull == null ? null : Text(pull, "n:EnumerationContext", ns);
            int maxElements;
            // Only MaxElements limits a Pull here; n:MaxTime and n:MaxCharacters in the request
            // are ignored.
            if (!int.TryParse(pull == null ? null : Text(pull, "n:MaxElements", ns), NumberStyles.Integer, CultureInfo.InvariantCulture, out maxElements) || maxElements < 1)
            {
                maxElements = 1;
            }

            Enumeration enumeration;
            var items = new StringBuilder();
            bool end;
            lock (this.sync)
            {
                if (context == null || !this.enumerations.TryGetValue(context, out enumeration) || enumeration.Machine != machine)
                {
                    throw new WsManFault("n:InvalidEnumerationContext", InvalidEnumerationContext, "The enumeration context " + context + " is not valid on " + machine.Name + ".");
                }

                for (int i = 0; i < maxElements && enumeration.Items.Count > 0; i++)
                {
                    items.Append(enumeration.Items.Dequeue());
                }

                end = enumeration.Items.Count == 0;
                if (end)
                {
                    this.enumerations.Remove(context);
                }
            }

            return "<n:PullResponse>" + (end ? string.Empty : "<n:EnumerationContext>" + context + "</n:EnumerationContext>") +
                "<n:Items>" + items + "</n:Items>" + (end ? "<n:EndOfSequence/>" : string.Empty) + "</n:PullResponse>";
        }

        private void Release(XmlElement release, XmlNamespaceManager ns)
        {
            string context = release == null ? null : Text(release, "n:EnumerationContext", ns);
            lock (this.sync)
            {
                if (context != null)
                {
                    this.enumerations.Remove(context);
                }
            }
        }

        private string Invoke(Machine machine, string action, string resourceUri, IDictionary<string, string> selectors, XmlElement input)
        {
            if (!action.StartsWith(resourceUri + "/", StringComparison.OrdinalIgnoreCase) || !resourceUri.StartsWith(WmiResourcePrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new WsManFault("a:ActionNotSupported", ActionNotSupported, "The action " + action + " is not supported for the resource " + resourceUri + ".");
            }

            string method = action.Substring(resourceUri.Length + 1);
            string path = resourceUri.Substring(WmiResourcePrefix.Length);
            int split = path.LastIndexOf('/');
            string wmiNamespace = Machines.NormalizeNamespace(split < 0 ? string.Empty : path.Substring(0, split));
            string className = path.Substring(split + 1);
            if (!Machines.IsKnownClass(wmiNamespace, className, machine))
            {
                throw new WsManFault("w:DestinationUnreachable", ResourceNotFound, "The class " + className + " does not exist in the namespace " + wmiNamespace.Replace('/', '\\') + ".");
            }

            // The parameters are the children of <Method>_INPUT; selectors name the object.
            var parameters = new Dictionary<string, string>(selectors, StringComparer.OrdinalIgnoreCase);
            if (input != null)
            {
                foreach (XmlNode child in input.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element)
                    {
                        parameters[child.LocalName] = child.InnerText;
                    }
                }
            }

            List<KeyValuePair<string, string>> output;
            try
            {
                output = this.machines.Invoke(machine, wmiNamespace, className, method, parameters);
            }
            catch (KeyNotFoundException e)
            {
                throw new WsManFault("w:InvalidParameter", WmiNotFound, e.Message);
            }
            catch (NotSupportedException e)
            {
                throw new WsManFault("a:ActionNotSupported", ActionNotSupported, e.Message);
            }

            Console.WriteLine("{0:u} {1}: {2}.{3}({4}) -> {5}", DateTime.UtcNow, machine.Name, className, method,
                string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)), output[0].Value);
            var xml = new StringBuilder();
            xml.AppendFormat(CultureInfo.InvariantCulture, "<p:{0}_OUTPUT xmlns:p=\"{1}\">", method, SecurityElement.Escape(resourceUri));
            foreach (KeyValuePair<string, string> parameter in output)
            {
                // The resultant policy (SettingItem elements) is XML and written as is; other values are text.
                string value = parameter.Key == "Policies" ? parameter.Value : SecurityElement.Escape(parameter.Value);
                xml.AppendFormat(CultureInfo.InvariantCulture, "<p:{0}>{1}</p:{0}>", parameter.Key, value);
            }

            xml.AppendFormat(CultureInfo.InvariantCulture, "</p:{0}_OUTPUT>", method);
            return xml.ToString();
        }

        /// <summary>
        /// One enumeration item: the whole instance (p: elements of the class URI) for "*", else an
        /// XmlFragment of the selected properties in the order asked.
        /// </summary>
        private static string Item(WmiObject instance, string[] properties)
        {
            var xml = new StringBuilder();
            if (properties == null)
            {
                string classUri = WmiResourcePrefix + instance.Namespace + "/" + instance.Class;
                xml.AppendFormat(CultureInfo.InvariantCulture, "<p:{0} xmlns:p=\"{1}\" xmlns:xsi=\"{2}\" xmlns:cim=\"{3}\">", instance.Class, classUri, XsiNs, CimNs);
                foreach (KeyValuePair<string, string> property in instance.Properties)
                {
                    xml.AppendFormat(CultureInfo.InvariantCulture, "<p:{0}>{1}</p:{0}>", property.Key, SecurityElement.Escape(property.Value));
                }

                xml.AppendFormat(CultureInfo.InvariantCulture, "</p:{0}>", instance.Class);
            }
            else
            {
                xml.Append("<w:XmlFragment xmlns:w=\"").Append(WSManNs).Append("\">");
                foreach (string name in properties)
                {
                    foreach (string value in instance.Values(name))
                    {
                        xml.AppendFormat(CultureInfo.InvariantCulture, "<{0}>{1}</{0}>", name, SecurityElement.Escape(value));
                    }
                }

                xml.Append("</w:XmlFragment>");
            }

            return xml.ToString();
        }

        /// <summary>
        /// The WMI namespace of a resource URI (…/wmi/root/cimv2/* or …/wmi/root/cimv2/Class).
        /// </summary>
        private static string NamespaceOf(string resourceUri, bool enumeration)
        {
            if (!resourceUri.StartsWith(WmiResourcePrefix, StringComparison.OrdinalIgnoreCase) || (enumeration && !resourceUri.EndsWith("/*", StringComparison.Ordinal)))
            {
                throw new WsManFault("w:DestinationUnreachable", ResourceNotFound, "The resource URI " + resourceUri + " is not a WMI namespace enumeration (" + WmiResourcePrefix + "<namespace>/*).");
            }

            string path = resourceUri.Substring(WmiResourcePrefix.Length);
            return Machines.NormalizeNamespace(path.Substring(0, path.LastIndexOf('/')));
        }

        private static string Envelope(string action, string relatesTo, string body)
        {
            var xml = new StringBuilder();
            xml.Append("<s:Envelope xmlns:s=\"").Append(SoapNs).Append("\" xmlns:a=\"").Append(AddressingNs)
                .Append("\" xmlns:n=\"").Append(EnumerationNs).Append("\" xmlns:w=\"").Append(WSManNs).Append("\">");
            xml.Append("<s:Header><a:To>http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous</a:To>");
            xml.Append("<a:Action>").Append(SecurityElement.Escape(action)).Append("</a:Action>");
            xml.Append("<a:MessageID>uuid:").Append(Guid.NewGuid().ToString().ToUpperInvariant()).Append("</a:MessageID>");
            if (relatesTo != null)
            {
                xml.Append("<a:RelatesTo>").Append(SecurityElement.Escape(relatesTo)).Append("</a:RelatesTo>");
            }

            xml.Append("</s:Header><s:Body>").Append(body).Append("</s:Body></s:Envelope>");
            return xml.ToString();
        }

        private static string FaultEnvelope(Machine machine, string relatesTo, WsManFault fault)
        {
            string message = SecurityElement.Escape(fault.Message);
            // Every fault is sent with the SOAP code s:Sender. WinRM answers with s:Receiver for
            // failures on the service side.
            string body = "<s:Fault><s:Code><s:Value>s:Sender</s:Value><s:Subcode><s:Value>" + fault.Subcode + "</s:Value></s:Subcode></s:Code>" +
                "<s:Reason><s:Text xml:lang=\"en-US\">" + message + "</s:Text></s:Reason>" +
                "<s:Detail><f:WSManFault xmlns:f=\"" + WSManFaultNs + "\" Code=\"" + fault.Code.ToString(CultureInfo.InvariantCulture) + "\" Machine=\"" +
                SecurityElement.Escape(machine.Name) + "\"><f:Message>" + message + "</f:Message></f:WSManFault></s:Detail></s:Fault>";
            return Envelope(AddressingNs + "/fault", relatesTo, body);
        }

        private static XmlNamespaceManager Namespaces(XmlDocument document)
        {
            var ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("s", SoapNs);
            ns.AddNamespace("a", AddressingNs);
            ns.AddNamespace("n", EnumerationNs);
            ns.AddNamespace("w", WSManNs);
            return ns;
        }

        private static string Text(XmlNode parent, string path, XmlNamespaceManager ns)
        {
            XmlNode node = parent.SelectSingleNode(path, ns);
            return node == null ? null : node.InnerText.Trim();
        }

        private static XmlElement First(XmlElement body, string localName)
        {
            return body.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => localName == null || e.LocalName == localName);
        }

        private sealed class Enumeration
        {
            public Machine Machine { get; set; }

            public Queue<string> Items { get; set; }

            public DateTime Created { get; set; }
        }
    }
}
