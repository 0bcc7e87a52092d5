using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Obrotro.Console.HDXMonitor.Models.CSharp;
using Obrotro.Console.HDXMonitor.Models.DataAccess;

namespace Obrotro.Console.HDXMonitor.Models.Providers
{
    /// <summary>
    /// A value of a channel: the property it is read from, its display name, whether it is shown in
    /// the channel summary, and the rules that raise alerts on it.
    /// </summary>
    internal sealed class AttributeDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AttributeDefinition"/> class.
        /// </summary>
        /// <param name="member">The property name.</param>
        /// <param name="name">The display name.</param>
        /// <param name="inSummary">True if the value is shown in the summary.</param>
        /// <param name="rules">The alert rules.</param>
        public AttributeDefinition(string member, string name, bool inSummary, AlertRule[] rules)
        {
            Member = member;
            Name = name;
            InSummary = inSummary;
            Rules = rules ?? new AlertRule[0];
        }

        /// <summary>
        /// Gets the property name.
        /// </summary>
        public string Member { get; private set; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the value is shown in the summary.
        /// </summary>
        public bool InSummary { get; private set; }

        /// <summary>
        /// Gets the alert rules.
        /// </summary>
        public AlertRule[] Rules { get; private set; }
    }

    /// <summary>
    /// A data object built in memory, for values that no single WMI instance holds (counts and
    /// performance counter samples).
    /// </summary>
    internal sealed class DataPoint : WinRMDataObject
    {
        /// <summary>
        /// Sets a value.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <param name="value">The value.</param>
        public void Set(string name, object value)
        {
            AddAttribute(name, value);
        }
    }

    /// <summary>
    /// The data of one HDX channel of a machine. A provider reads the instances of its WMI class
    /// from the machine; instances with a SessionID belong to that session, instances without one
    /// to the whole machine.
    /// </summary>
    public abstract class BaseDataProvider
    {
        /// <summary>
        /// The WMI namespace of the HDX classes on the machine.
        /// </summary>
        internal const string HdxNamespace = @"root\obrotro\hdx";

        /// <summary>
        /// The property that names the session of an instance.
        /// </summary>
        internal const string SessionIdMember = "SessionID";

        /// <summary>
        /// Guards records.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// The values of a session or of the machine.
        /// </summary>
        private readonly List<AttributeDefinition> attributes = new List<AttributeDefinition>();

        /// <summary>
        /// The values of one device of a session.
        /// </summary>
        private readonly List<AttributeDefinition> itemAttributes = new List<AttributeDefinition>();

        /// <summary>
        /// The instances last read.
        /// </summary>
        private List<BaseDataObject> records = new List<BaseDataObject>();

        /// <summary>
        /// True once the instances have been read.
        /// </summary>
        private volatile bool loaded;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseDataProvider"/> class.
        /// </summary>
        /// <param name="className">The WMI class read, or null for a provider that reads none.</param>
        /// <param name="collectDataInterval">Refresh the data on every this many collections.</param>
        protected BaseDataProvider(string className, uint collectDataInterval)
        {
            ClassName = className;
            CollectDataInterval = collectDataInterval;
        }

        /// <summary>
        /// Gets or sets how often the data is refreshed: on every this many collections.
        /// </summary>
        public uint CollectDataInterval { get; set; }

        /// <summary>
        /// Gets a value indicating whether the data has been read from the machine.
        /// </summary>
        public bool Loaded
        {
            get { return loaded; }
        }

        /// <summary>
        /// Gets or sets the manager the provider belongs to.
        /// </summary>
        internal MonitorDataManager Manager { get; set; }

        /// <summary>
        /// Gets the WMI class read.
        /// </summary>
        protected string ClassName { get; private set; }

        /// <summary>
        /// Gets a copy of the instances last read.
        /// </summary>
        protected List<BaseDataObject> Records
        {
            get
            {
                lock (syncRoot)
                {
                    return new List<BaseDataObject>(records);
                }
            }
        }

        /// <summary>
        /// Gets the attributes of a session: one per defined value each instance of the session has.
        /// </summary>
        /// <param name="sessionId">The session id; null gives none.</param>
        /// <returns>The attributes.</returns>
        public ProviderAttributeInfo[] GetAttributes(uint? sessionId)
        {
            if (!sessionId.HasValue)
            {
                return new ProviderAttributeInfo[0];
            }

            return ReadAttributes(GetSessionRecords(sessionId.Value), attributes, AttributeItemState.Ok);
        }

        /// <summary>
        /// Adds the newest performance counter samples to the data. Only providers that read
        /// counters have any.
        /// </summary>
        public virtual void MergeNewDataPoints()
        {
        }

        /// <summary>
        /// Reads the data from the machine.
        /// </summary>
        internal virtual void Load()
        {
            SetRecords(Query(ClassName, null));
        }

        /// <summary>
        /// Forgets the data.
        /// </summary>
        internal virtual void Reset()
        {
            lock (syncRoot)
            {
                records = new List<BaseDataObject>();
                loaded = false;
            }
        }

        /// <summary>
        /// Gets the attributes of the machine, from the instances without a session.
        /// </summary>
        /// <returns>The attributes, in state Info.</returns>
        internal ProviderAttributeInfo[] GetProviderAttributes()
        {
            return ReadAttributes(GetMachineRecords(), attributes, AttributeItemState.Info);
        }

        /// <summary>
        /// Gets the summary of a session: a "Name: Value" line for each value shown in the summary,
        /// the most serious first.
        /// </summary>
        /// <param name="sessionId">The session id; null gives none.</param>
        /// <param name="withErrorLevels">True to give each line the level of the alerts on its value.</param>
        /// <returns>The lines.</returns>
        internal List<ProviderSummaryInfo> GetSummary(uint? sessionId, bool withErrorLevels)
        {
            List<ProviderSummaryInfo> summary = new List<ProviderSummaryInfo>();
            if (!sessionId.HasValue)
            {
                return summary;
            }

            Alert[] alerts = withErrorLevels ? EvaluateAlerts(sessionId, true, null) : new Alert[0];
            foreach (BaseDataObject record in GetSessionRecords(sessionId.Value))
            {
                foreach (AttributeDefinition definition in attributes.Where(a => a.InSummary))
                {
                    string value = GetText(record, definition.Member);
                    if (value != null)
                    {
                        int level = alerts.Where(a => a.Member == definition.Member).Select(a => (int)a.Level).DefaultIfEmpty(0).Max();
                        summary.Add(new ProviderSummaryInfo(definition.Name + ": " + value, level));
                    }
                }
            }

            // OrderByDescending is stable, so lines of the same level keep the definition order.
            return summary.OrderByDescending(s => s.ErrorLevel).ToList();
        }

        /// <summary>
        /// Raises the alerts of a session, or of the machine when no session is given. For each
        /// value the most serious rule whose condition holds raises one alert.
        /// </summary>
        /// <param name="sessionId">The session id, or null for the machine.</param>
        /// <param name="networkQuality">True to apply the network quality rules too.</param>
        /// <param name="members">The properties to judge, or null for all.</param>
        /// <returns>The alerts.</returns>
        internal Alert[] EvaluateAlerts(uint? sessionId, bool networkQuality, ICollection<string> members)
        {
            List<Alert> alerts = new List<Alert>();
            IEnumerable<BaseDataObject> source = sessionId.HasValue ? GetSessionRecords(sessionId.Value) : GetMachineRecords();
            foreach (BaseDataObject record in source)
            {
                foreach (AttributeDefinition definition in attributes)
                {
                    if (members != null && !members.Contains(definition.Member))
                    {
                        continue;
                    }

                    string value = GetText(record, definition.Member);
                    AlertRule rule = definition.Rules
                        .Where(r => networkQuality || !r.NetworkQuality)
                        .OrderByDescending(r => r.Level)
                        .FirstOrDefault(r => r.Matches(value));
                    if (rule != null)
                    {
                        alerts.Add(new Alert(rule, definition.Member, definition.Name, value));
                    }
                }
            }

            return alerts.ToArray();
        }

        /// <summary>
        /// Defines a value of a session or of the machine.
        /// </summary>
        /// <param name="member">The property name.</param>
        /// <param name="name">The display name.</param>
        /// <param name="inSummary">True if the value is shown in the summary.</param>
        /// <param name="rules">The alert rules.</param>
        internal void Define(string member, string name, bool inSummary, params AlertRule[] rules)
        {
            attributes.Add(new AttributeDefinition(member, name, inSummary, rules));
        }

        /// <summary>
        /// Defines a value of a device.
        /// </summary>
        /// <param name="member">The property name.</param>
        /// <param name="name">The display name.</param>
        internal void DefineItem(string member, string name)
        {
            itemAttributes.Add(new AttributeDefinition(member, name, false, null));
        }

        /// <summary>
        /// Gets the instances of a session.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The instances.</returns>
        protected virtual IEnumerable<BaseDataObject> GetSessionRecords(uint sessionId)
        {
            return Records.Where(r => GetUInt(r, SessionIdMember) == sessionId);
        }

        /// <summary>
        /// Gets the instances without a session.
        /// </summary>
        /// <returns>The instances.</returns>
        protected IEnumerable<BaseDataObject> GetMachineRecords()
        {
            return Records.Where(r => GetText(r, SessionIdMember) == null);
        }

        /// <summary>
        /// Gives a session one record holding the number of its instances, for channels whose
        /// instances are devices.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="member">The property name of the count.</param>
        /// <returns>The record.</returns>
        protected IEnumerable<BaseDataObject> CountSessionRecords(uint sessionId, string member)
        {
            DataPoint count = new DataPoint();
            count.Set(SessionIdMember, sessionId);
            count.Set(member, Records.Count(r => GetUInt(r, SessionIdMember) == sessionId));
            return new[] { count };
        }

        /// <summary>
        /// Gets the attributes of one device.
        /// </summary>
        /// <param name="item">The instance of the device, or null.</param>
        /// <returns>The attributes; none for null.</returns>
        protected ProviderAttributeInfo[] GetItemAttributes(BaseDataObject item)
        {
            return item == null ? new ProviderAttributeInfo[0] : ReadAttributes(new[] { item }, itemAttributes, AttributeItemState.Ok);
        }

        /// <summary>
        /// Gets the instances of the current session.
        /// </summary>
        /// <returns>The instances; none while the session is not known.</returns>
        protected IEnumerable<BaseDataObject> GetCurrentSessionRecords()
        {
            uint? sessionId = Manager.CurrentSessionID;
            return sessionId.HasValue ? Records.Where(r => GetUInt(r, SessionIdMember) == sessionId.Value) : Enumerable.Empty<BaseDataObject>();
        }

        /// <summary>
        /// Reads all instances of a WMI class from the machine.
        /// </summary>
        /// <param name="className">The class name.</param>
        /// <param name="where">A WQL condition, or null.</param>
        /// <returns>The instances.</returns>
        protected List<BaseDataObject> Query(string className, string where)
        {
            WMIQuery query = new WMIQuery(GetType(), className, HdxNamespace, WMIQuery.QueryState.Auto, false);
            return Manager.DataAccessor.GetObjects(Manager.MachineName, query, where) ?? new List<BaseDataObject>();
        }

        /// <summary>
        /// Keeps newly read instances and marks the data loaded.
        /// </summary>
        /// <param name="newRecords">The instances.</param>
        protected void SetRecords(List<BaseDataObject> newRecords)
        {
            lock (syncRoot)
            {
                records = newRecords ?? new List<BaseDataObject>();
                loaded = true;
            }
        }

        /// <summary>
        /// Reads a property as display text. Booleans read as text ("true") are written as
        /// True or False, and lists are joined with commas.
        /// </summary>
        /// <param name="record">The instance.</param>
        /// <param name="member">The property name.</param>
        /// <returns>The text, or null when the instance has no such value.</returns>
        protected static string GetText(BaseDataObject record, string member)
        {
            bool found;
            object value = record.GetPropertyValue(member, null, out found);
            if (!found || value == null)
            {
                return null;
            }

            if (!(value is string) && value is IEnumerable)
            {
                return string.Join(", ", ((IEnumerable)value).Cast<object>().Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
            }

            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            bool flag;
            return bool.TryParse(text, out flag) ? flag.ToString() : text;
        }

        /// <summary>
        /// Reads a property as an unsigned number.
        /// </summary>
        /// <param name="record">The instance.</param>
        /// <param name="member">The property name.</param>
        /// <returns>The number, or null when there is none.</returns>
        protected static uint? GetUInt(BaseDataObject record, string member)
        {
            uint number;
            string text = GetText(record, member);
            return text != null && uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : (uint?)null;
        }

        /// <summary>
        /// Reads a property that holds a list of texts. A single text is a list of one.
        /// </summary>
        /// <param name="record">The instance.</param>
        /// <param name="member">The property name.</param>
        /// <returns>The texts; empty when there are none.</returns>
        protected static List<string> GetStrings(BaseDataObject record, string member)
        {
            bool found;
            object value = record.GetPropertyValue(member, null, out found);
            if (!found || value == null)
            {
                return new List<string>();
            }

            if (!(value is string) && value is IEnumerable)
            {
                return ((IEnumerable)value).Cast<object>().Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)).Where(v => !string.IsNullOrEmpty(v)).ToList();
            }

            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return string.IsNullOrEmpty(text) ? new List<string>() : new List<string> { text };
        }

        /// <summary>
        /// Builds the attributes of instances from definitions.
        /// </summary>
        /// <param name="source">The instances.</param>
        /// <param name="definitions">The definitions.</param>
        /// <param name="state">The state given to each attribute.</param>
        /// <returns>The attributes.</returns>
        private static ProviderAttributeInfo[] ReadAttributes(IEnumerable<BaseDataObject> source, List<AttributeDefinition> definitions, AttributeItemState state)
        {
            List<ProviderAttributeInfo> result = new List<ProviderAttributeInfo>();
            foreach (BaseDataObject record in source)
            {
                foreach (AttributeDefinition definition in definitions)
                {
                    string value = GetText(record, definition.Member);
                    if (value != null)
                    {
                        result.Add(new ProviderAttributeInfo(state, definition.Name, value, new[] { definition.Member }));
                    }
                }
            }

            return result.ToArray();
        }
    }
}
