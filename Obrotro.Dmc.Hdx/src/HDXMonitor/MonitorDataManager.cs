using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using Obrotro.Console.HDXMonitor.Models.CSharp;
using Obrotro.Console.HDXMonitor.Models.DataAccess;
using Obrotro.Console.HDXMonitor.Models.Helper;
using Obrotro.Console.HDXMonitor.Models.Providers;

namespace Obrotro.Console.HDXMonitor.Models
{
    /// <summary>
    /// Keeps the HDX channel data of one machine: it loads every channel provider from the machine,
    /// refreshes them on each collection and judges their values against the alert rules.
    /// </summary>
    public class MonitorDataManager
    {
        /// <summary>
        /// The WMI class that maps the sessions of the machine: SessionID, SessionKey and the
        /// session (WinStation) name.
        /// </summary>
        internal const string SessionClassName = "Obrotro_Hdx_Session";

        /// <summary>
        /// The most sessions the performance counters are read for.
        /// </summary>
        private const int MaxSessions = 100;

        /// <summary>
        /// Guards the state, the running tasks and the alerts.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Guards the current session.
        /// </summary>
        private readonly object sessionLock = new object();

        /// <summary>
        /// The load or refresh running for each provider, with the time it started.
        /// </summary>
        private readonly Dictionary<BaseDataProvider, KeyValuePair<Task, Stopwatch>> running = new Dictionary<BaseDataProvider, KeyValuePair<Task, Stopwatch>>();

        /// <summary>
        /// The alerts of the current session by provider, from the last evaluation.
        /// </summary>
        private readonly Dictionary<BaseDataProvider, Alert[]> triggeredAlerts = new Dictionary<BaseDataProvider, Alert[]>();

        /// <summary>
        /// The session key set, or null.
        /// </summary>
        private Guid? sessionKey;

        /// <summary>
        /// The session id set or found from the key.
        /// </summary>
        private uint? sessionId;

        /// <summary>
        /// The session (WinStation) name found on the machine.
        /// </summary>
        private string sessionName;

        /// <summary>
        /// True while the current session has not been looked up on the machine.
        /// </summary>
        private bool sessionPending;

        /// <summary>
        /// The number of collections made in state Collecting.
        /// </summary>
        private long collections;

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitorDataManager"/> class.
        /// </summary>
        /// <param name="dataAccessor">Reads WMI instances from the machine.</param>
        /// <param name="perfCountersAccessor">Reads the session performance counters.</param>
        public MonitorDataManager(IDataAccessor dataAccessor, IPerfCountersAccessor perfCountersAccessor)
        {
            DataAccessor = dataAccessor;
            PerfCountersAccessor = perfCountersAccessor;
            Providers = new List<BaseDataProvider>();
            TimeoutRequiredProviderLoad = 9000;
            TimeoutProviderLoad = 9000;
            State = DataManagerState.Initialize;
        }

        /// <summary>
        /// Raised at the end of each collection, so that providers fed by performance counters can
        /// merge their new samples.
        /// </summary>
        public event EventHandler OnMergeDataPoints;

        /// <summary>
        /// Gets or sets the machine the data is read from.
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// Gets or sets the key of the current session. Setting it forgets the session id, which
        /// is then looked up on the machine.
        /// </summary>
        public Guid? CurrentSessionKey
        {
            get
            {
                lock (sessionLock)
                {
                    return sessionKey;
                }
            }

            set
            {
                lock (sessionLock)
                {
                    sessionKey = value;
                    sessionId = null;
                    sessionName = null;
                    sessionPending = value.HasValue;
                }

                ClearAlerts();
            }
        }

        /// <summary>
        /// Gets or sets the id of the current session. When only a key was set, the id is looked
        /// up on the machine the first time it is read; it stays null while it cannot be found.
        /// </summary>
        public uint? CurrentSessionID
        {
            get
            {
                lock (sessionLock)
                {
                    if (sessionId.HasValue || !sessionKey.HasValue)
                    {
                        return sessionId;
                    }
                }

                ResolveSession();
                lock (sessionLock)
                {
                    return sessionId;
                }
            }

            set
            {
                lock (sessionLock)
                {
                    sessionKey = null;
                    sessionId = value;
                    sessionName = null;
                    sessionPending = value.HasValue;
                }

                ClearAlerts();
            }
        }

        /// <summary>
        /// Gets or sets the time in milliseconds the loading step waits for the providers.
        /// </summary>
        public int TimeoutRequiredProviderLoad { get; set; }

        /// <summary>
        /// Gets or sets the time in milliseconds after which a provider that is still loading is
        /// started again.
        /// </summary>
        public int TimeoutProviderLoad { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the session performance counters are read.
        /// </summary>
        public bool UsePerformanceCounters { get; set; }

        /// <summary>
        /// Gets the providers, one per channel.
        /// </summary>
        public List<BaseDataProvider> Providers { get; private set; }

        /// <summary>
        /// Gets the state.
        /// </summary>
        public DataManagerState State { get; private set; }

        /// <summary>
        /// Gets the reader of WMI instances.
        /// </summary>
        internal IDataAccessor DataAccessor { get; private set; }

        /// <summary>
        /// Gets the reader of performance counters.
        /// </summary>
        internal IPerfCountersAccessor PerfCountersAccessor { get; private set; }

        /// <summary>
        /// Gets the session (WinStation) name of the current session, looked up on the machine.
        /// </summary>
        internal string CurrentSessionName
        {
            get
            {
                ResolveSession();
                lock (sessionLock)
                {
                    return sessionName;
                }
            }
        }

        /// <summary>
        /// Creates one provider per channel and sets the state to Initialize.
        /// </summary>
        public void Initialize()
        {
            lock (syncRoot)
            {
                try
                {
                    CreateProviders();
                    State = DataManagerState.Initialize;
                }
                catch (Exception ex)
                {
                    LogHelper.LogError("The HDX data manager could not be initialized", ex);
                    State = DataManagerState.InitializeFailed;
                }
            }
        }

        /// <summary>
        /// Moves the manager one step on: Initialize or ReInitialize to LoadingRequired, which
        /// starts the performance counters; LoadingRequired to Loading, which starts loading every
        /// provider; Loading to Collecting once the providers have loaded or the wait has run out
        /// (LoadFailed when none could load). In state Collecting each call loads the providers that
        /// have not loaded, refreshes those whose interval has come round, judges the alerts and
        /// raises <see cref="OnMergeDataPoints"/>.
        /// </summary>
        public void CollectData()
        {
            bool merge = false;
            lock (syncRoot)
            {
                switch (State)
                {
                    case DataManagerState.Initialize:
                    case DataManagerState.ReInitialize:
                        try
                        {
                            if (Providers.Count == 0)
                            {
                                CreateProviders();
                            }

                            Providers.ForEach(p => p.Reset());
                            if (UsePerformanceCounters)
                            {
                                PerfCountersAccessor.Start(MaxSessions);
                            }

                            State = DataManagerState.LoadingRequired;
                        }
                        catch (Exception ex)
                        {
                            LogHelper.LogError("The HDX data providers could not be initialized", ex);
                            State = DataManagerState.InitializeFailed;
                        }

                        break;
                    case DataManagerState.LoadingRequired:
                        Providers.ForEach(p => Start(p, p.Load));
                        State = DataManagerState.Loading;
                        break;
                    case DataManagerState.Loading:
                        Task[] loads = running.Values.Select(r => r.Key).ToArray();
                        Task.WaitAll(loads, TimeoutRequiredProviderLoad);
                        if (Providers.Count > 0 && loads.All(t => t.IsCompleted) && !Providers.Any(p => p.Loaded))
                        {
                            State = DataManagerState.LoadFailed;
                        }
                        else
                        {
                            State = DataManagerState.Collecting;
                        }

                        break;
                    case DataManagerState.Collecting:
                        collections++;
                        foreach (BaseDataProvider provider in Providers)
                        {
                            KeyValuePair<Task, Stopwatch> current;
                            if (running.TryGetValue(provider, out current) && !current.Key.IsCompleted)
                            {
                                if (!provider.Loaded && current.Value.ElapsedMilliseconds > TimeoutProviderLoad)
                                {
                                    LogHelper.LogMessage("Time out loading data for {0}; loading again", provider.GetType().Name);
                                    Start(provider, provider.Load);
                                }

                                continue;
                            }

                            if (!provider.Loaded)
                            {
                                Start(provider, provider.Load);
                            }
                            else if (provider.CollectDataInterval <= 1 || collections % provider.CollectDataInterval == 0)
                            {
                                Start(provider, provider.Load);
                            }
                        }

                        // The alerts are evaluated on the data these loads bring, not the collection before.
                        Task.WaitAll(running.Values.Select(r => r.Key).ToArray(), TimeoutRequiredProviderLoad);
                        EvaluateExpressions();
                        merge = true;
                        break;
                }
            }

            EventHandler handler = OnMergeDataPoints;
            if (merge && handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes a new snapshot of the session performance counters, when they are used.
        /// </summary>
        public void CollectPerformanceCountersData()
        {
            if (UsePerformanceCounters && PerfCountersAccessor.GetState() == PerfCounterState.Collecting)
            {
                PerfCountersAccessor.CollectData();
            }
        }

        /// <summary>
        /// Stops the performance counters, forgets the data and sets the state to ReInitialize, so
        /// that the next collection starts again.
        /// </summary>
        public void FinalizeManager()
        {
            lock (syncRoot)
            {
                try
                {
                    if (UsePerformanceCounters)
                    {
                        PerfCountersAccessor.Stop();
                    }

                    running.Clear();
                    Providers.ForEach(p => p.Reset());
                    ClearAlerts();
                    State = DataManagerState.ReInitialize;
                }
                catch (Exception ex)
                {
                    LogHelper.LogError("The HDX data manager could not be finalized", ex);
                    State = DataManagerState.UninitializeFailed;
                }
            }
        }

        /// <summary>
        /// Judges the values of the current session of every loaded provider against the alert
        /// rules. Alert texts are written in the current UI culture.
        /// </summary>
        public void EvaluateExpressions()
        {
            uint? session = CurrentSessionID;
            Dictionary<BaseDataProvider, Alert[]> alerts = Providers.Where(p => p.Loaded).ToDictionary(p => p, p => p.EvaluateAlerts(session, true, null));
            lock (triggeredAlerts)
            {
                triggeredAlerts.Clear();
                foreach (KeyValuePair<BaseDataProvider, Alert[]> entry in alerts)
                {
                    triggeredAlerts.Add(entry.Key, entry.Value);
                }
            }
        }

        /// <summary>
        /// Gets the provider of a channel.
        /// </summary>
        /// <param name="providerType">The provider type.</param>
        /// <returns>The provider, or null.</returns>
        public BaseDataProvider GetProvider(Type providerType)
        {
            return Providers.FirstOrDefault(p => p.GetType() == providerType);
        }

        /// <summary>
        /// Gets the provider of a channel.
        /// </summary>
        /// <typeparam name="T">The provider type.</typeparam>
        /// <returns>The provider, or null.</returns>
        public T GetProvider<T>() where T : BaseDataProvider
        {
            return (T)GetProvider(typeof(T));
        }

        /// <summary>
        /// Gets the most serious alert the rules raise on some values of the current session.
        /// </summary>
        /// <param name="provider">The provider.</param>
        /// <param name="members">The properties the values were read from.</param>
        /// <param name="networkQuality">True to apply the network quality rules too.</param>
        /// <returns>The alert, or null when none is raised.</returns>
        public Alert GetErrorLevelForProviderAttributes(BaseDataProvider provider, string[] members, bool networkQuality)
        {
            if (provider == null || members == null)
            {
                return null;
            }

            return provider.EvaluateAlerts(CurrentSessionID, networkQuality, members).OrderByDescending(a => a.Level).FirstOrDefault();
        }

        /// <summary>
        /// Gets the attributes of the machine, which belong to no session.
        /// </summary>
        /// <param name="provider">The provider.</param>
        /// <returns>The attributes, in state Info.</returns>
        public ProviderAttributeInfo[] GetAttributesForProvider(BaseDataProvider provider)
        {
            return provider == null ? new ProviderAttributeInfo[0] : provider.GetProviderAttributes();
        }

        /// <summary>
        /// Gets the summary lines of a session, the most serious first.
        /// </summary>
        /// <param name="provider">The provider.</param>
        /// <param name="sessionId">The session id.</param>
        /// <param name="withErrorLevels">True to give each line the level of the alerts on its value.</param>
        /// <returns>The lines.</returns>
        public List<ProviderSummaryInfo> GetSortedSummaryForProvider(BaseDataProvider provider, uint? sessionId, bool withErrorLevels)
        {
            return provider == null ? new List<ProviderSummaryInfo>() : provider.GetSummary(sessionId, withErrorLevels);
        }

        /// <summary>
        /// Gets the alerts raised for a provider.
        /// </summary>
        /// <param name="provider">The provider.</param>
        /// <param name="sessionId">A session id, or null for the current session (the alerts of
        /// the last evaluation).</param>
        /// <param name="networkQuality">True to include the network quality alerts.</param>
        /// <returns>The alerts; none for a missing provider.</returns>
        public Alert[] GetTriggeredAlertsForProvider(BaseDataProvider provider, uint? sessionId, bool networkQuality)
        {
            if (provider == null)
            {
                return new Alert[0];
            }

            if (sessionId.HasValue)
            {
                return provider.EvaluateAlerts(sessionId, networkQuality, null);
            }

            Alert[] alerts;
            lock (triggeredAlerts)
            {
                triggeredAlerts.TryGetValue(provider, out alerts);
            }

            if (alerts == null)
            {
                alerts = provider.Loaded ? provider.EvaluateAlerts(CurrentSessionID, true, null) : new Alert[0];
            }

            return alerts.Where(a => networkQuality || !a.NetworkQuality).ToArray();
        }

        /// <summary>
        /// Writes the data of every provider as XML and flushes the writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public void ExportProvidersToXML(StreamWriter writer)
        {
            uint? session = CurrentSessionID;
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (XmlWriter xml = XmlWriter.Create(writer, settings))
            {
                xml.WriteStartElement("HdxSystemReport");
                xml.WriteAttributeString("Machine", MachineName ?? string.Empty);
                xml.WriteAttributeString("SessionKey", CurrentSessionKey.HasValue ? CurrentSessionKey.Value.ToString() : string.Empty);
                xml.WriteAttributeString("SessionID", session.HasValue ? session.Value.ToString(CultureInfo.InvariantCulture) : string.Empty);
                xml.WriteAttributeString("Created", DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
                foreach (BaseDataProvider provider in Providers)
                {
                    xml.WriteStartElement("Provider");
                    xml.WriteAttributeString("Name", provider.GetType().Name);
                    xml.WriteAttributeString("Loaded", provider.Loaded.ToString());
                    foreach (ProviderAttributeInfo attribute in provider.GetAttributes(session).Concat(provider.GetProviderAttributes()))
                    {
                        xml.WriteStartElement("Attribute");
                        xml.WriteAttributeString("Name", attribute.Name);
                        xml.WriteAttributeString("Value", attribute.Value ?? string.Empty);
                        xml.WriteAttributeString("State", attribute.State.ToString());
                        xml.WriteEndElement();
                    }

                    foreach (Alert alert in provider.Loaded ? provider.EvaluateAlerts(session, true, null) : new Alert[0])
                    {
                        xml.WriteStartElement("Alert");
                        xml.WriteAttributeString("Level", alert.Level.ToString());
                        xml.WriteAttributeString("Text", string.IsNullOrEmpty(alert.Text) ? alert.GenerateMessage() : alert.Text);
                        xml.WriteEndElement();
                    }

                    xml.WriteEndElement();
                }

                xml.WriteEndElement();
            }

            writer.Flush();
        }

        /// <summary>
        /// Creates one provider per channel.
        /// </summary>
        private void CreateProviders()
        {
            Providers = new List<BaseDataProvider>
            {
                new AdobeFlashDataProvider(), new AudioDataProviderXA(), new AudioDataProviderXD(), new D3DDataProvider(),
                new GraphicsDataProvider(), new NetworkDataProvider(), new PrintingDataProvider(), new ScannerDataProvider(),
                new SmartCardDataProvider(), new USBDevicesDataProvider(), new CDMDataProvider(), new WindowsMediaDataProvider(),
                new ThinwireDataProvider(), new VDADataProvider()
            };
            Providers.ForEach(p => p.Manager = this);
            running.Clear();
        }

        /// <summary>
        /// Runs a load of a provider on the thread pool; a failure is logged and leaves the
        /// provider as it was.
        /// </summary>
        /// <param name="provider">The provider.</param>
        /// <param name="load">The load.</param>
        private void Start(BaseDataProvider provider, Action load)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Task task = Task.Run(() =>
            {
                try
                {
                    load();
                }
                catch (Exception ex)
                {
                    LogHelper.LogError(string.Format(CultureInfo.InvariantCulture, "Loading the HDX data of {0} failed", provider.GetType().Name), ex);
                }
            });
            running[provider] = new KeyValuePair<Task, Stopwatch>(task, watch);
        }

        /// <summary>
        /// Looks the current session up on the machine when it has not been yet. A failed look-up
        /// is logged and tried again on the next read.
        /// </summary>
        private void ResolveSession()
        {
            Guid? key;
            uint? id;
            lock (sessionLock)
            {
                if (!sessionPending || string.IsNullOrEmpty(MachineName))
                {
                    return;
                }

                key = sessionKey;
                id = sessionId;
            }

            string where = key.HasValue
                ? string.Format(CultureInfo.InvariantCulture, "SessionKey = '{0}'", key.Value)
                : string.Format(CultureInfo.InvariantCulture, "SessionID = {0}", id.Value);
            try
            {
                WMIQuery query = new WMIQuery(GetType(), SessionClassName, BaseDataProvider.HdxNamespace, WMIQuery.QueryState.Auto, true);
                BaseDataObject session = DataAccessor.GetObjects(MachineName, query, where).FirstOrDefault();
                bool found;
                lock (sessionLock)
                {
                    // The session may have been changed while the machine was asked.
                    if (sessionPending && sessionKey == key && (key.HasValue || sessionId == id))
                    {
                        if (session != null)
                        {
                            uint number;
                            object value = session.GetPropertyValue("SessionID", typeof(string), out found);
                            if (found && uint.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                            {
                                sessionId = number;
                            }

                            object name = session.GetPropertyValue("SessionName", typeof(string), out found);
                            sessionName = found ? Convert.ToString(name, CultureInfo.InvariantCulture) : null;
                        }

                        sessionPending = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("The HDX session could not be found on " + MachineName, ex);
            }
        }

        /// <summary>
        /// Forgets the alerts of the last evaluation.
        /// </summary>
        private void ClearAlerts()
        {
            lock (triggeredAlerts)
            {
                triggeredAlerts.Clear();
            }
        }
    }
}
