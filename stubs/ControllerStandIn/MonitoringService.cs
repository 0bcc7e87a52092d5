// Stands in for the delivery controller's monitoring service (OData, read by the monitoring
// monitoring connector with System.Data.Services.Client): its "data" endpoint (entity sets and the
// historical-search operations) and its "methods" endpoint (trend and usage operations), over the
// site model and its monitoring history. System.Data.Services (the OData server) is a stub on Mono,
// so this part answers over HttpListener and writes the Atom feeds itself.
namespace ControllerStandIn
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Services.Common;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Xml;

    /// <summary>
    /// The monitoring OData service as a part of the stand-in: answers GET requests under its
    /// address ("/data/..." and "/methods/...").
    /// </summary>
    internal sealed class MonitoringService : IStandInPart
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Uri address;
        private readonly SiteModel model;
        private Thread loop;

        public MonitoringService(SiteModel model, Uri address)
        {
            this.model = model;
            this.address = address;
            this.listener.Prefixes.Add(address.ToString().TrimEnd('/') + "/");
        }

        public string Name
        {
            get { return "monitoring service (OData)"; }
        }

        public IEnumerable<Uri> Addresses
        {
            get { return new[] { new Uri(this.address + "/data"), new Uri(this.address + "/methods") }; }
        }

        public void Start()
        {
            this.listener.Start();
            this.loop = new Thread(this.Listen) { IsBackground = true, Name = "monitoring service" };
            this.loop.Start();
        }

        public void Stop()
        {
            this.listener.Close();
        }

        private void Listen()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => this.Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                // Only GET is answered here, so any POST, including a $batch request, gets 405 in
                // this stub, unlike a System.Data.Services server, which accepts POST to $batch.
                if (context.Request.HttpMethod != "GET")
                {
                    throw new ODataException(405, "The monitoring service is read-only.");
                }

                string path = context.Request.Url.AbsolutePath.Substring(this.address.AbsolutePath.TrimEnd('/').Length).Trim('/');
                string[] segments = path.Split(new[] { '/' }, 2);
                string root = this.address.ToString().TrimEnd('/') + "/" + segments[0] + "/";
                var request = new ODataRequest(root, segments.Length > 1 ? Uri.UnescapeDataString(segments[1]) : string.Empty, context.Request.QueryString);
                MonitoringSnapshot snapshot;
                lock (this.model)
                {
                    snapshot = new MonitoringSnapshot(this.model);
                }

                ODataReply reply;
                switch (segments[0])
                {
                    case "data":
                        reply = new DataEndpoint(snapshot).Answer(request);
                        break;
                    case "methods":
                        reply = new MethodsEndpoint(snapshot).Answer(request);
                        break;
                    default:
                        throw new ODataException(404, "No resource " + path);
                }

                // The reply is always Atom or plain XML, whatever the request's Accept header
                // says; a System.Data.Services server answers in JSON when the client asks for
                // application/json.
                Send(response, 200, reply.ContentType, reply.Body);
            }
            catch (Exception e)
            {
                var odata = e as ODataException;
                Console.Error.WriteLine("monitoring service: {0} {1}: {2}", context.Request.HttpMethod, context.Request.Url, odata == null ? e.ToString() : e.Message);
                Send(response, odata == null ? 500 : odata.Status, "application/xml;charset=utf-8", AtomWriter.Error(e.Message));
            }
        }

        private static void Send(HttpListenerResponse response, int status, string contentType, string body)
        {
            try
            {
                byte[] bytes = new UTF8Encoding(false).GetBytes(body);
                response.StatusCode = status;
                response.ContentType = contentType;
                response.AddHeader("DataServiceVersion", "2.0;");
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
            catch (Exception e) when (e is HttpListenerException || e is IOException || e is ObjectDisposedException)
            {
                // The client went away.
            }
        }
    }

    /// <summary>A request under an endpoint: the resource path and the query string.</summary>
    internal sealed class ODataRequest
    {
        public ODataRequest(string root, string path, System.Collections.Specialized.NameValueCollection query)
        {
            this.Root = root;
            this.Path = path;
            this.Query = query;
        }

        /// <summary>The endpoint's address, ending in "/".</summary>
        public string Root { get; private set; }

        public string Path { get; private set; }

        public System.Collections.Specialized.NameValueCollection Query { get; private set; }

        public string Option(string name)
        {
            return this.Query[name];
        }

        /// <summary>A service operation's parameter, read from its URI literal (null when empty or absent).</summary>
        public object Parameter(string name)
        {
            return ODataExpression.Literal(this.Query[name]);
        }

        public string StringParameter(string name)
        {
            return this.Parameter(name) as string;
        }

        public int IntParameter(string name)
        {
            object value = this.Parameter(name);
            return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public DateTime? DateParameter(string name)
        {
            return (DateTime?)this.Parameter(name);
        }

        public Guid GuidParameter(string name)
        {
            object value = this.Parameter(name);
            return value == null ? Guid.Empty : (Guid)value;
        }
    }

    /// <summary>An answer's body and content type.</summary>
    internal sealed class ODataReply
    {
        public ODataReply(string contentType, string body)
        {
            this.ContentType = contentType;
            this.Body = body;
        }

        public string ContentType { get; private set; }

        public string Body { get; private set; }
    }

    /// <summary>
    /// What a resource or an operation gives: entities (a feed; the keyless result rows of the
    /// operations are written as entries too, which the client reads into its classes), one
    /// entity, one complex value or one primitive value. An operation's own paging (offset,
    /// count) is applied after the order.
    /// </summary>
    internal sealed class ODataResult
    {
        public IEnumerable<object> Entities { get; set; }

        public object Entity { get; set; }

        public object ComplexValue { get; set; }

        public object Primitive { get; set; }

        public bool IsPrimitive { get; set; }

        /// <summary>The set the entities belong to (for their addresses).</summary>
        public string SetName { get; set; }

        public int? Offset { get; set; }

        public int? Count { get; set; }
    }

    /// <summary>
    /// An endpoint: its entity sets and operations, answered with the query options applied.
    /// </summary>
    internal abstract class ODataEndpoint
    {
        /// <summary>The namespace the service names its types in.</summary>
        public const string TypeNamespace = "Obrotro.Monitor.Repository";

        protected abstract string ContainerName { get; }

        /// <summary>The entity sets by name, as the endpoint's context names them.</summary>
        protected abstract IDictionary<string, Func<IEnumerable<object>>> Sets { get; }

        /// <summary>The service operations by name, with the result type each gives.</summary>
        protected abstract IDictionary<string, KeyValuePair<Type, Func<ODataRequest, ODataResult>>> Operations { get; }

        public ODataReply Answer(ODataRequest request)
        {
            if (request.Path.Length == 0)
            {
                return new ODataReply("application/xml;charset=utf-8", AtomWriter.ServiceDocument(request.Root, this.Sets.Keys));
            }

            if (request.Path == "$metadata")
            {
                return new ODataReply("application/xml;charset=utf-8", Metadata.Write(this.ContainerName, this.Sets.ToDictionary(s => s.Key, s => SetType(s.Key)), this.Operations.ToDictionary(o => o.Key, o => o.Value.Key)));
            }

            var segments = Segments(request.Path);
            bool count = segments.Count > 1 && segments[segments.Count - 1].Key == "$count";
            if (count)
            {
                segments.RemoveAt(segments.Count - 1);
            }

            ODataResult result = this.Resolve(request, segments);
            if (result.IsPrimitive)
            {
                return new ODataReply("application/xml;charset=utf-8", AtomWriter.Primitive(segments[segments.Count - 1].Key, result.Primitive));
            }

            if (result.ComplexValue != null)
            {
                return new ODataReply("application/xml;charset=utf-8", AtomWriter.Complex(segments[0].Key, result.ComplexValue));
            }

            var projection = Projection.Parse(request.Option("$select"), request.Option("$expand"));
            var writer = new AtomWriter(request.Root, SetType);
            if (result.Entities == null)
            {
                if (result.Entity == null)
                {
                    throw new ODataException(404, "Resource not found for the segment '" + segments[segments.Count - 1].Key + "'.");
                }

                return new ODataReply("application/atom+xml;type=entry;charset=utf-8", writer.Entry(result.Entity, result.SetName, projection));
            }

            // Only $filter, $orderby, $skip, $top, $inlinecount, $select and $expand are read, and
            // any other $-prefixed option is ignored here; a System.Data.Services server rejects
            // an unrecognised system query option with 400.
            var all = ODataExpression.Filter(result.Entities, request.Option("$filter")).ToList();
            if (count)
            {
                return new ODataReply("text/plain;charset=utf-8", Page(request, result, all).Count().ToString(CultureInfo.InvariantCulture));
            }

            var page = Page(request, result, all).ToList();
            long? total = request.Option("$inlinecount") == "allpages" ? all.Count : (long?)null;
            return new ODataReply("application/atom+xml;type=feed;charset=utf-8", writer.Feed(segments[0].Key, page, result.SetName, projection, total));
        }

        /// <summary>The entity type of a set (the element type of its context's query property).</summary>
        protected abstract Type SetType(string set);

        private static IEnumerable<object> Page(ODataRequest request, ODataResult result, IEnumerable<object> items)
        {
            items = ODataExpression.OrderBy(items, request.Option("$orderby"));
            if (result.Offset.HasValue)
            {
                items = items.Skip(Math.Max(0, result.Offset.Value));
            }

            if (result.Count.HasValue && result.Count.Value >= 0)
            {
                items = items.Take(result.Count.Value);
            }

            int skip, top;
            // A $skip or $top that does not parse as an integer is dropped without error in this
            // stub, while a System.Data.Services server answers such a value with 400.
            if (int.TryParse(request.Option("$skip"), NumberStyles.Integer, CultureInfo.InvariantCulture, out skip))
            {
                items = items.Skip(skip);
            }

            if (int.TryParse(request.Option("$top"), NumberStyles.Integer, CultureInfo.InvariantCulture, out top))
            {
                items = items.Take(top);
            }

            return items;
        }

        /// <summary>Splits "Set(key)/Nav()/$count" into names and key texts.</summary>
        private static List<KeyValuePair<string, string>> Segments(string path)
        {
            var segments = new List<KeyValuePair<string, string>>();
            foreach (var segment in path.Split('/'))
            {
                int open = segment.IndexOf('(');
                if (open < 0)
                {
                    segments.Add(new KeyValuePair<string, string>(segment, null));
                }
                else
                {
                    string key = segment.Substring(open + 1, segment.Length - open - 2);
                    segments.Add(new KeyValuePair<string, string>(segment.Substring(0, open), key.Length == 0 ? null : key));
                }
            }

            return segments;
        }

        private ODataResult Resolve(ODataRequest request, List<KeyValuePair<string, string>> segments)
        {
            string first = segments[0].Key;
            ODataResult result;
            KeyValuePair<Type, Func<ODataRequest, ODataResult>> operation;
            Func<IEnumerable<object>> set;
            if (this.Sets.TryGetValue(first, out set))
            {
                result = new ODataResult { Entities = set(), SetName = first };
            }
            else if (this.Operations.TryGetValue(first, out operation))
            {
                result = operation.Value(request);
                if (result.SetName == null && result.Entities != null)
                {
                    result.SetName = operation.Key.Name;
                }
            }
            else
            {
                throw new ODataException(404, "Resource not found for the segment '" + first + "'.");
            }

            for (int i = 0; i < segments.Count; i++)
            {
                if (i > 0)
                {
                    // A navigation from the one entity addressed so far.
                    if (result.Entity == null)
                    {
                        throw new ODataException(400, "A navigation needs one entity: " + segments[i].Key);
                    }

                    PropertyInfo property = result.Entity.GetType().GetProperty(segments[i].Key);
                    if (property == null)
                    {
                        throw new ODataException(404, "Resource not found for the segment '" + segments[i].Key + "'.");
                    }

                    object value = property.GetValue(result.Entity, null);
                    if (AtomWriter.EdmType(property.PropertyType) != null)
                    {
                        result = new ODataResult { Primitive = value, IsPrimitive = true };
                        continue;
                    }

                    result = value is IEnumerable && !(value is string)
                        ? new ODataResult { Entities = ((IEnumerable)value).Cast<object>().ToList(), SetName = AtomWriter.SetOf(ElementType(property.PropertyType)) }
                        : new ODataResult { Entity = value, SetName = value == null ? null : AtomWriter.SetOf(value.GetType()) };
                }

                if (segments[i].Value != null)
                {
                    object key = ODataExpression.Literal(segments[i].Value);
                    result = new ODataResult
                    {
                        Entity = result.Entities.FirstOrDefault(e => ODataExpression.ValueComparer.Instance.Compare(AtomWriter.KeyOf(e), key) == 0),
                        SetName = result.SetName,
                    };
                }
            }

            return result;
        }

        internal static Type ElementType(Type collection)
        {
            return collection.IsGenericType ? collection.GetGenericArguments()[0] : typeof(object);
        }
    }

    /// <summary>
    /// Writes OData V2 Atom: feeds and entries of entity objects (their properties, read by
    /// reflection, and their navigation links, inline when expanded), complex and primitive
    /// results, errors and the service document.
    /// </summary>
    internal sealed class AtomWriter
    {
        public const string DataNamespace = "http://schemas.microsoft.com/ado/2007/08/dataservices";
        public const string MetadataNamespace = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";
        public const string AtomNamespace = "http://www.w3.org/2005/Atom";
        private const string RelatedPrefix = "http://schemas.microsoft.com/ado/2007/08/dataservices/related/";
        private const string Scheme = "http://schemas.microsoft.com/ado/2007/08/dataservices/scheme";

        private readonly string root;
        private readonly Func<string, Type> setType;
        private readonly string updated = XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc);
        private int sequence;

        public AtomWriter(string root, Func<string, Type> setType)
        {
            this.root = root;
            this.setType = setType;
        }

        /// <summary>Whether objects of a type are entities (they have a key).</summary>
        public static bool IsEntity(Type type)
        {
            return type.GetCustomAttributes(typeof(DataServiceKeyAttribute), true).Length > 0;
        }

        /// <summary>The value of an entity's (first) key property.</summary>
        public static object KeyOf(object entity)
        {
            var key = (DataServiceKeyAttribute)entity.GetType().GetCustomAttributes(typeof(DataServiceKeyAttribute), true).FirstOrDefault();
            if (key == null)
            {
                return PropertiesOf(entity.GetType()).First().GetValue(entity, null);
            }

            // Only the first key name is used, so an entity keyed on several properties is matched
            // on that one value alone; OData keys of several properties, written as Set(A=1,B=2),
            // are not matched here as an OData server would match them.
            return entity.GetType().GetProperty(key.KeyNames[0]).GetValue(entity, null);
        }

        /// <summary>The set an entity type belongs to: its [EntitySet], else its type name.</summary>
        public static string SetOf(Type type)
        {
            var set = type.GetCustomAttributes(typeof(EntitySetAttribute), true).Cast<EntitySetAttribute>().FirstOrDefault();
            return set == null ? type.Name : set.EntitySet;
        }

        /// <summary>The properties written for a type: public, readable and settable.</summary>
        public static IEnumerable<PropertyInfo> PropertiesOf(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0).OrderBy(p => p.Name, StringComparer.Ordinal);
        }

        /// <summary>The Edm name of a primitive type, or null when the type is not primitive.</summary>
        public static string EdmType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return "Edm.String";
            if (type == typeof(int)) return "Edm.Int32";
            if (type == typeof(long)) return "Edm.Int64";
            if (type == typeof(short)) return "Edm.Int16";
            if (type == typeof(byte)) return "Edm.Byte";
            if (type == typeof(bool)) return "Edm.Boolean";
            if (type == typeof(double)) return "Edm.Double";
            if (type == typeof(float)) return "Edm.Single";
            if (type == typeof(decimal)) return "Edm.Decimal";
            if (type == typeof(DateTime)) return "Edm.DateTime";
            if (type == typeof(Guid)) return "Edm.Guid";
            if (type == typeof(byte[])) return "Edm.Binary";
            return null;
        }

        /// <summary>A key (or other) value as a URI literal.</summary>
        public static string UriLiteral(object value)
        {
            if (value is Guid) return "guid'" + value + "'";
            if (value is long) return ((long)value).ToString(CultureInfo.InvariantCulture) + "L";
            if (value is DateTime) return "datetime'" + XmlConvert.ToString((DateTime)value, "yyyy-MM-ddTHH:mm:ss.FFFFFFF") + "'";
            if (value is string) return "'" + ((string)value).Replace("'", "''") + "'";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static string Error(string message)
        {
            return Document(w =>
            {
                w.WriteStartElement("m", "error", MetadataNamespace);
                w.WriteElementString("code", MetadataNamespace, string.Empty);
                w.WriteStartElement("message", MetadataNamespace);
                w.WriteAttributeString("xml", "lang", null, "en-US");
                w.WriteString(message);
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        public static string ServiceDocument(string root, IEnumerable<string> sets)
        {
            return Document(w =>
            {
                w.WriteStartElement("service", "http://www.w3.org/2007/app");
                w.WriteAttributeString("xml", "base", null, root);
                w.WriteAttributeString("xmlns", "atom", null, AtomNamespace);
                w.WriteStartElement("workspace", "http://www.w3.org/2007/app");
                w.WriteElementString("title", AtomNamespace, "Default");
                foreach (var set in sets)
                {
                    w.WriteStartElement("collection", "http://www.w3.org/2007/app");
                    w.WriteAttributeString("href", set);
                    w.WriteElementString("title", AtomNamespace, set);
                    w.WriteEndElement();
                }

                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        /// <summary>A primitive result: &lt;d:Operation m:type="Edm.X"&gt;value&lt;/d:Operation&gt;.</summary>
        public static string Primitive(string name, object value)
        {
            return Document(w =>
            {
                w.WriteStartElement("d", name, DataNamespace);
                w.WriteAttributeString("xmlns", "m", null, MetadataNamespace);
                WriteValue(w, value == null ? typeof(string) : value.GetType(), value);
                w.WriteEndElement();
            });
        }

        /// <summary>A complex result: its properties as child elements of &lt;d:Operation&gt;.</summary>
        public static string Complex(string name, object value)
        {
            return Document(w =>
            {
                w.WriteStartElement("d", name, DataNamespace);
                w.WriteAttributeString("xmlns", "m", null, MetadataNamespace);
                w.WriteAttributeString("type", MetadataNamespace, ODataEndpoint.TypeNamespace + "." + value.GetType().Name);
                WriteComplexProperties(w, value);
                w.WriteEndElement();
            });
        }

        public string Feed(string title, IList<object> entities, string set, Projection projection, long? count)
        {
            return Document(w =>
            {
                w.WriteStartElement("feed", AtomNamespace);
                w.WriteAttributeString("xml", "base", null, this.root);
                w.WriteAttributeString("xmlns", "d", null, DataNamespace);
                w.WriteAttributeString("xmlns", "m", null, MetadataNamespace);
                this.WriteFeedBody(w, title, entities, set, projection, count);
                w.WriteEndElement();
            });
        }

        public string Entry(object entity, string set, Projection projection)
        {
            return Document(w =>
            {
                w.WriteStartElement("entry", AtomNamespace);
                w.WriteAttributeString("xml", "base", null, this.root);
                w.WriteAttributeString("xmlns", "d", null, DataNamespace);
                w.WriteAttributeString("xmlns", "m", null, MetadataNamespace);
                this.WriteEntryBody(w, entity, set, projection);
                w.WriteEndElement();
            });
        }

        private static string Document(Action<XmlWriter> write)
        {
            var text = new StringWriter(CultureInfo.InvariantCulture);
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = false, Encoding = Encoding.UTF8 }))
            {
                write(writer);
            }

            return text.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        private static void WriteComplexProperties(XmlWriter w, object value)
        {
            foreach (var property in PropertiesOf(value.GetType()))
            {
                if (EdmType(property.PropertyType) != null)
                {
                    w.WriteStartElement("d", property.Name, DataNamespace);
                    WriteValue(w, property.PropertyType, property.GetValue(value, null));
                    w.WriteEndElement();
                }
            }
        }

        /// <summary>Writes the m:type and m:null attributes and the text of a primitive value.</summary>
        private static void WriteValue(XmlWriter w, Type type, object value)
        {
            string edm = EdmType(type);
            if (edm != null && edm != "Edm.String")
            {
                w.WriteAttributeString("type", MetadataNamespace, edm);
            }

            if (value == null)
            {
                w.WriteAttributeString("null", MetadataNamespace, "true");
                return;
            }

            if (value is DateTime)
            {
                w.WriteString(XmlConvert.ToString((DateTime)value, "yyyy-MM-ddTHH:mm:ss.FFFFFFF"));
            }
            else if (value is bool)
            {
                w.WriteString((bool)value ? "true" : "false");
            }
            else if (value is double)
            {
                w.WriteString(XmlConvert.ToString((double)value));
            }
            else if (value is float)
            {
                w.WriteString(XmlConvert.ToString((float)value));
            }
            else if (value is byte[])
            {
                w.WriteString(Convert.ToBase64String((byte[])value));
            }
            else
            {
                w.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        private void WriteFeedBody(XmlWriter w, string title, IEnumerable<object> entities, string set, Projection projection, long? count)
        {
            w.WriteStartElement("title", AtomNamespace);
            w.WriteAttributeString("type", "text");
            w.WriteString(title);
            w.WriteEndElement();
            w.WriteElementString("id", AtomNamespace, this.root + title);
            w.WriteElementString("updated", AtomNamespace, this.updated);
            w.WriteStartElement("link", AtomNamespace);
            w.WriteAttributeString("rel", "self");
            w.WriteAttributeString("title", title);
            w.WriteAttributeString("href", title);
            w.WriteEndElement();
            if (count.HasValue)
            {
                w.WriteElementString("count", MetadataNamespace, count.Value.ToString(CultureInfo.InvariantCulture));
            }

            foreach (var entity in entities)
            {
                w.WriteStartElement("entry", AtomNamespace);
                this.WriteEntryBody(w, entity, set, projection);
                w.WriteEndElement();
            }
        }

        private void WriteEntryBody(XmlWriter w, object entity, string set, Projection projection)
        {
            Type type = entity.GetType();
            set = set ?? SetOf(type);
            string address = set + "(" + UriLiteral(KeyOf(entity)) + ")";

            // The client identifies entries by their id: the data sets' entities are the same
            // wherever they appear; the operations' results (trend items, breakdowns, ...) are
            // values, each distinct.
            string id = this.root + address;
            if (this.setType(set) == null)
            {
                id += "/" + (++this.sequence).ToString(CultureInfo.InvariantCulture);
            }

            w.WriteElementString("id", AtomNamespace, id);
            w.WriteStartElement("title", AtomNamespace);
            w.WriteAttributeString("type", "text");
            w.WriteEndElement();
            w.WriteElementString("updated", AtomNamespace, this.updated);
            w.WriteStartElement("author", AtomNamespace);
            w.WriteStartElement("name", AtomNamespace);
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteStartElement("link", AtomNamespace);
            w.WriteAttributeString("rel", "edit");
            w.WriteAttributeString("title", type.Name);
            w.WriteAttributeString("href", address);
            w.WriteEndElement();

            var primitives = new List<PropertyInfo>();
            foreach (var property in PropertiesOf(type))
            {
                if (EdmType(property.PropertyType) != null)
                {
                    primitives.Add(property);
                    continue;
                }

                bool many = typeof(IEnumerable).IsAssignableFrom(property.PropertyType);
                Type target = many ? ODataEndpoint.ElementType(property.PropertyType) : property.PropertyType;
                if (!IsEntity(target) && !many)
                {
                    // A complex value is not a navigation.
                    continue;
                }

                w.WriteStartElement("link", AtomNamespace);
                w.WriteAttributeString("rel", RelatedPrefix + property.Name);
                w.WriteAttributeString("type", many ? "application/atom+xml;type=feed" : "application/atom+xml;type=entry");
                w.WriteAttributeString("title", property.Name);
                w.WriteAttributeString("href", address + "/" + property.Name);
                Projection inner = projection.Expanded(property.Name);
                if (inner != null)
                {
                    object value = property.GetValue(entity, null);
                    w.WriteStartElement("m", "inline", MetadataNamespace);
                    if (many)
                    {
                        w.WriteStartElement("feed", AtomNamespace);
                        this.WriteFeedBody(w, property.Name, value == null ? Enumerable.Empty<object>() : ((IEnumerable)value).Cast<object>(), SetOf(target), inner, null);
                        w.WriteEndElement();
                    }
                    else if (value != null)
                    {
                        w.WriteStartElement("entry", AtomNamespace);
                        this.WriteEntryBody(w, value, SetOf(value.GetType()), inner);
                        w.WriteEndElement();
                    }

                    w.WriteEndElement();
                }

                w.WriteEndElement();
            }

            w.WriteStartElement("category", AtomNamespace);
            w.WriteAttributeString("term", ODataEndpoint.TypeNamespace + "." + type.Name);
            w.WriteAttributeString("scheme", Scheme);
            w.WriteEndElement();
            w.WriteStartElement("content", AtomNamespace);
            w.WriteAttributeString("type", "application/xml");
            w.WriteStartElement("m", "properties", MetadataNamespace);
            foreach (var property in primitives.Where(p => projection.Selects(p.Name)))
            {
                w.WriteStartElement("d", property.Name, DataNamespace);
                WriteValue(w, property.PropertyType, property.GetValue(entity, null));
                w.WriteEndElement();
            }

            w.WriteEndElement();
            w.WriteEndElement();
        }
    }

    /// <summary>
    /// The $metadata document (CSDL) of an endpoint, described from the entity and complex types
    /// it answers with: their properties, navigations, sets and the service operations.
    /// </summary>
    internal static class Metadata
    {
        private const string Edmx = "http://schemas.microsoft.com/ado/2007/06/edmx";
        private const string Csdl = "http://schemas.microsoft.com/ado/2008/09/edm";

        public static string Write(string container, IDictionary<string, Type> sets, IDictionary<string, Type> operations)
        {
            // Every type reachable from the sets and the operations' results.
            var types = new List<Type>();
            Action<Type> add = null;
            add = t =>
            {
                if (types.Contains(t) || AtomWriter.EdmType(t) != null)
                {
                    return;
                }

                types.Add(t);
                foreach (var property in AtomWriter.PropertiesOf(t).Where(p => AtomWriter.EdmType(p.PropertyType) == null))
                {
                    add(typeof(IEnumerable).IsAssignableFrom(property.PropertyType) ? ODataEndpoint.ElementType(property.PropertyType) : property.PropertyType);
                }
            };
            foreach (var type in sets.Values.Concat(operations.Values))
            {
                add(type);
            }

            var text = new StringWriter(CultureInfo.InvariantCulture);
            using (var w = XmlWriter.Create(text, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartElement("edmx", "Edmx", Edmx);
                w.WriteAttributeString("Version", "1.0");
                w.WriteStartElement("edmx", "DataServices", Edmx);
                w.WriteAttributeString("m", "DataServiceVersion", MetadataNamespaceValue, "2.0");
                w.WriteStartElement("Schema", Csdl);
                w.WriteAttributeString("Namespace", ODataEndpoint.TypeNamespace);
                var associations = new List<string[]>();
                foreach (var type in types)
                {
                    bool entity = AtomWriter.IsEntity(type);
                    w.WriteStartElement(entity ? "EntityType" : "ComplexType", Csdl);
                    w.WriteAttributeString("Name", type.Name);
                    if (entity)
                    {
                        w.WriteStartElement("Key", Csdl);
                        foreach (var key in ((DataServiceKeyAttribute)type.GetCustomAttributes(typeof(DataServiceKeyAttribute), true)[0]).KeyNames)
                        {
                            w.WriteStartElement("PropertyRef", Csdl);
                            w.WriteAttributeString("Name", key);
                            w.WriteEndElement();
                        }

                        w.WriteEndElement();
                    }

                    foreach (var property in AtomWriter.PropertiesOf(type))
                    {
                        string edm = AtomWriter.EdmType(property.PropertyType);
                        bool many = edm == null && typeof(IEnumerable).IsAssignableFrom(property.PropertyType);
                        Type target = many ? ODataEndpoint.ElementType(property.PropertyType) : property.PropertyType;
                        if (edm == null && entity && AtomWriter.IsEntity(target))
                        {
                            string association = type.Name + "_" + property.Name;
                            associations.Add(new[] { association, type.Name, target.Name, many ? "*" : "0..1" });
                            w.WriteStartElement("NavigationProperty", Csdl);
                            w.WriteAttributeString("Name", property.Name);
                            w.WriteAttributeString("Relationship", ODataEndpoint.TypeNamespace + "." + association);
                            w.WriteAttributeString("FromRole", type.Name);
                            w.WriteAttributeString("ToRole", target.Name + (target == type ? "1" : string.Empty));
                            w.WriteEndElement();
                            continue;
                        }

                        w.WriteStartElement("Property", Csdl);
                        w.WriteAttributeString("Name", property.Name);
                        w.WriteAttributeString("Type", edm ?? (many ? "Collection(" + ODataEndpoint.TypeNamespace + "." + target.Name + ")" : ODataEndpoint.TypeNamespace + "." + target.Name));
                        bool nullable = !property.PropertyType.IsValueType || Nullable.GetUnderlyingType(property.PropertyType) != null;
                        w.WriteAttributeString("Nullable", nullable ? "true" : "false");
                        w.WriteEndElement();
                    }

                    w.WriteEndElement();
                }

                foreach (var association in associations)
                {
                    w.WriteStartElement("Association", Csdl);
                    w.WriteAttributeString("Name", association[0]);
                    WriteEnd(w, association[1], association[1], "*");
                    WriteEnd(w, association[2] + (association[1] == association[2] ? "1" : string.Empty), association[2], association[3]);
                    w.WriteEndElement();
                }

                w.WriteStartElement("EntityContainer", Csdl);
                w.WriteAttributeString("Name", container);
                w.WriteAttributeString("m", "IsDefaultEntityContainer", MetadataNamespaceValue, "true");
                foreach (var set in sets)
                {
                    w.WriteStartElement("EntitySet", Csdl);
                    w.WriteAttributeString("Name", set.Key);
                    w.WriteAttributeString("EntityType", ODataEndpoint.TypeNamespace + "." + set.Value.Name);
                    w.WriteEndElement();
                }

                foreach (var operation in operations)
                {
                    string edm = AtomWriter.EdmType(operation.Value);
                    w.WriteStartElement("FunctionImport", Csdl);
                    w.WriteAttributeString("Name", operation.Key);
                    w.WriteAttributeString("ReturnType", edm ?? "Collection(" + ODataEndpoint.TypeNamespace + "." + operation.Value.Name + ")");
                    if (edm == null && AtomWriter.IsEntity(operation.Value))
                    {
                        w.WriteAttributeString("EntitySet", sets.Where(s => s.Value == operation.Value).Select(s => s.Key).FirstOrDefault() ?? AtomWriter.SetOf(operation.Value));
                    }

                    w.WriteAttributeString("m", "HttpMethod", MetadataNamespaceValue, "GET");
                    w.WriteEndElement();
                }

                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }

            return text.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        private const string MetadataNamespaceValue = AtomWriter.MetadataNamespace;

        private static void WriteEnd(XmlWriter w, string role, string type, string multiplicity)
        {
            w.WriteStartElement("End", Csdl);
            w.WriteAttributeString("Role", role);
            w.WriteAttributeString("Type", ODataEndpoint.TypeNamespace + "." + type);
            w.WriteAttributeString("Multiplicity", multiplicity);
            w.WriteEndElement();
        }
    }
}
