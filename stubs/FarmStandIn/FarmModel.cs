// Stands in for the farm data store that the farm SDK service reads on a real farm server: the
// farm, its zones, worker groups, servers (load, hotfixes, sessions and their processes),
// published applications, load evaluators and administrators, read from stubs/FarmModel.xml.
namespace FarmStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;
    using Obrotro.XenApp.Commands;

    /// <summary>
    /// A session of the model: one logon on one server, with the published applications running
    /// in it (the service reports one session row per application).
    /// </summary>
    public class SessionEntry
    {
        /// <summary>Gets or sets the session's own data (the row without BrowserName).</summary>
        public XASession Session { get; set; }

        /// <summary>Gets or sets the browser names of the applications running in the session.</summary>
        public string[] Apps { get; set; }

        /// <summary>Gets or sets the session's user profile.</summary>
        public XASessionProfile Profile { get; set; }

        /// <summary>Gets the processes running in the session.</summary>
        public List<XASessionProcess> Processes { get; } = new List<XASessionProcess>();

        /// <summary>Gets the messages sent to the session, oldest first.</summary>
        public List<string> Messages { get; } = new List<string>();
    }

    /// <summary>
    /// A server of the model with what the service reports about it.
    /// </summary>
    public class ServerEntry
    {
        /// <summary>Gets or sets the server's data.</summary>
        public XAServer Server { get; set; }

        /// <summary>Gets or sets a value indicating whether the server is online.</summary>
        public bool Online { get; set; }

        /// <summary>Gets or sets the name of the load evaluator attached to the server.</summary>
        public string LoadEvaluator { get; set; }

        /// <summary>Gets or sets the server's processor use in percent.</summary>
        public int Cpu { get; set; }

        /// <summary>Gets or sets the hotfixes installed on the server.</summary>
        public List<XAServerHotfix> Hotfixes { get; set; }

        /// <summary>Gets the sessions on the server.</summary>
        public List<SessionEntry> Sessions { get; } = new List<SessionEntry>();
    }

    /// <summary>
    /// A published application of the model.
    /// </summary>
    public class AppEntry
    {
        /// <summary>Gets or sets the application's data.</summary>
        public XAApplication App { get; set; }

        /// <summary>Gets or sets the icon (ICO file bytes).</summary>
        public byte[] Icon { get; set; }

        /// <summary>Gets or sets the servers publishing the application.</summary>
        public string[] Servers { get; set; }

        /// <summary>Gets or sets the accounts (DOMAIN\name) the application is published to.</summary>
        public string[] Accounts { get; set; }
    }

    /// <summary>
    /// The farm model. In the data file, an attribute named like a data contract property sets
    /// that property (lists separated by ';', times as UTC or "-hh:mm:ss" before the start of this
    /// program); lower-case attributes are the model's own.
    /// </summary>
    public class FarmModel
    {
        /// <summary>Gets or sets the farm.</summary>
        public XAFarm Farm { get; set; }

        /// <summary>Gets the zones.</summary>
        public List<XAZone> Zones { get; private set; }

        /// <summary>Gets the worker groups.</summary>
        public List<XAWorkerGroup> WorkerGroups { get; private set; }

        /// <summary>Gets the load evaluators.</summary>
        public List<XALoadEvaluator> LoadEvaluators { get; private set; }

        /// <summary>Gets the administrators.</summary>
        public List<XAAdministrator> Administrators { get; private set; }

        /// <summary>Gets the servers.</summary>
        public List<ServerEntry> Servers { get; private set; }

        /// <summary>Gets the published applications.</summary>
        public List<AppEntry> Apps { get; private set; }

        /// <summary>
        /// Reads the model from a data file.
        /// </summary>
        /// <param name="path">Path of the data file.</param>
        /// <returns>The model.</returns>
        public static FarmModel Load(string path)
        {
            XElement farm = XDocument.Load(path).Root;
            FarmModel model = new FarmModel
            {
                Farm = Read<XAFarm>(farm),
                Zones = farm.Elements("zone").Select(Read<XAZone>).ToList(),
                WorkerGroups = farm.Elements("workerGroup").Select(Read<XAWorkerGroup>).ToList(),
                LoadEvaluators = farm.Elements("loadEvaluator").Select(Read<XALoadEvaluator>).ToList(),
                Administrators = farm.Elements("administrator").Select(Read<XAAdministrator>).ToList(),
                Servers = new List<ServerEntry>(),
                Apps = new List<AppEntry>()
            };

            foreach (XElement s in farm.Elements("server"))
            {
                ServerEntry server = new ServerEntry
                {
                    Server = Read<XAServer>(s),
                    Online = (bool?)s.Attribute("online") ?? true,
                    LoadEvaluator = (string)s.Attribute("loadEvaluator"),
                    Cpu = (int?)s.Attribute("cpu") ?? 0,
                    Hotfixes = s.Elements("hotfix").Select(Read<XAServerHotfix>).ToList()
                };
                if (server.Server.ObrotroEdition == ProductEdition.Platinum)
                {
                    // The stand-in is an unlicensed farm: no data file makes a server Platinum.
                    throw new InvalidOperationException("The farm stand-in serves no Platinum server: " + server.Server.ServerName);
                }

                server.Hotfixes.ForEach(h => h.ServerName = server.Server.ServerName);
                foreach (XElement e in s.Elements("session"))
                {
                    SessionEntry session = new SessionEntry
                    {
                        Session = Read<XASession>(e),
                        Apps = List((string)e.Attribute("apps")),
                        Profile = e.Elements("profile").Select(Read<XASessionProfile>).FirstOrDefault()
                    };
                    session.Session.ServerName = server.Server.ServerName;
                    session.Processes.AddRange(e.Elements("process").Select(Read<XASessionProcess>));
                    session.Processes.ForEach(p => { p.ServerName = session.Session.ServerName; p.SessionId = session.Session.SessionId.Value; p.AccountDisplayName = session.Session.AccountName; });
                    server.Sessions.Add(session);
                }

                model.Servers.Add(server);
            }

            foreach (XElement a in farm.Elements("application"))
            {
                model.Apps.Add(new AppEntry
                {
                    App = Read<XAApplication>(a),
                    Icon = Convert.FromBase64String(((string)a.Element("icon") ?? string.Empty).Trim()),
                    Servers = List((string)a.Attribute("servers")),
                    Accounts = List((string)a.Attribute("accounts"))
                });
            }

            return model;
        }

        /// <summary>
        /// Builds a data contract object from the attributes of an element.
        /// </summary>
        /// <typeparam name="T">The data contract type.</typeparam>
        /// <param name="element">The element.</param>
        /// <returns>The object.</returns>
        public static T Read<T>(XElement element) where T : new()
        {
            T item = new T();
            foreach (XAttribute attribute in element.Attributes())
            {
                PropertyInfo property = typeof(T).GetProperty(attribute.Name.LocalName);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(item, Parse(attribute.Value, property.PropertyType), null);
                }
            }

            return item;
        }

        /// <summary>
        /// Splits a ';'-separated list.
        /// </summary>
        /// <param name="text">The list, or null.</param>
        /// <returns>The items; none for null.</returns>
        private static string[] List(string text)
        {
            return (text ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
        }

        /// <summary>
        /// Converts an attribute's text to a property's type.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="type">The property type.</param>
        /// <returns>The value.</returns>
        private static object Parse(string text, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string))
            {
                return text;
            }

            if (t.IsArray)
            {
                string[] items = List(text);
                Array array = Array.CreateInstance(t.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    array.SetValue(Parse(items[i], t.GetElementType()), i);
                }

                return array;
            }

            if (t.IsEnum)
            {
                return Enum.Parse(t, text);
            }

            if (t == typeof(Version))
            {
                return new Version(text);
            }

            if (t == typeof(DateTime))
            {
                return text.StartsWith("-", StringComparison.Ordinal)
                    ? Program.Started - TimeSpan.Parse(text.Substring(1), CultureInfo.InvariantCulture)
                    : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            }

            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }
    }
}
