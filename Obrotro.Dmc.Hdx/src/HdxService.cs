using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.WebService;
using Obrotro.Dmc.Connector;
using Obrotro.Dmc.Connector.Broker;
using Obrotro.XenApp.Commands;
using Obrotro.XenApp.Service;

using EventMessages = Obrotro.Dmc.Resources.Hdx.EventMessages;
using ErrorMessages = Obrotro.Dmc.Resources.Hdx.ErrorMessages;

namespace Obrotro.Dmc.Hdx
{
	/// <summary>
	/// DMC Hdx service implementation
	/// </summary>
    public class HdxService : IHdxService, IDisposable
    {
        #region Private Data Members

        /// <summary>
        /// This is the lowest VDA agent version accepted. Machines that report no agent version are
        /// not checked.
        /// </summary>
        static Version LastKnownCompatibleVDAVersion = new Version("5.5.0");
        /// <summary>
        /// Together with the next line this sets the accepted XenApp range. "6.1.0000" parses to
        /// 6.1.0.
        /// </summary>
        static Version LastKnownCompatibleXAVersion = new Version("6.1.0000");
        static Version CompatibleTillXAVersion = new Version("7.0.0.0");

        /// <summary>
        /// Separate locks keep access to the provider cache from waiting on access to the server
        /// detail cache.
        /// </summary>
        readonly Object dataCacheLock = new Object();
        readonly Object xaServerDetailLock = new Object();
        /// <summary>
        /// This holds one provider per machine name, shared by all callers of this instance.
        /// </summary>
        Dictionary<string, HdxData> hdxDataCache;
        CultureInfo hdxCulture;

        /// <summary>
        /// This cache holds the FQDN and OS Version info of Xenapp servers.
        /// These details are only applicable for a particular DMC session, but the details are retrieved from XA only once in the service.
        /// Since this service is a singleton for the .NET runtime process, we have to maintain a list of XA Server details per DMC session basisi.
        /// The Dictionary key combines DMC Session key and the Xenapp HostId to ensure uniqueness for multiple DMC sessions accessing the same XenApp servers.
        /// </summary>
        Dictionary<string, XAMachineDetails> xaServerDetailCache;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HdxService"/> class.
        /// </summary>
        public HdxService()
        {
            hdxDataCache = new Dictionary<string, HdxData>();
            xaServerDetailCache = new Dictionary<string, XAMachineDetails>();
        }

        #endregion

        #region IHdxService Members

        /// <summary>
        /// Called to get the necessary data to display summary and detailed views.
        /// </summary>
        /// <param name="locale">The culture name.</param>
        /// <returns>The initialization data.</returns>
        public SummaryViewInitializationData GetSummaryViewInitializationData(string locale)
        {
            SummaryViewInitializationData summaryViewInitializationData = null;
            
            try
            {
                Log.TraceEntryExit("ENTRY: GetSummaryViewInitializationData service called");

                // CultureInfo expects hyphenated names, so "en_US" becomes "en-US". A null locale
                // or an unknown name throws and is reported as a fault. The culture is stored on
                // this instance, so it governs SetUICulture for every later call on it until the
                // next call here.
                hdxCulture = new CultureInfo(locale.Replace("_", "-"));
                ValidateSession();
                SetUICulture();

                summaryViewInitializationData = new SummaryViewInitializationData();
            }
            catch (Exception ex)
            {
                RecordAndThrowException(ex, EventMessages.InitializationData);
            }

            Log.TraceEntryExit("EXIT: GetSummaryViewInitializationData service returning");

            return summaryViewInitializationData;
        }

        /// <summary>
        /// Called to get the necessary data to display summary and detailed views.
        /// </summary>
        /// <param name="locale">The culture name.</param>
        /// <param name="siteOrFarmId">The site id - xdsite or imafarm id depending on the type of session.</param>
        /// <param name="machineId">Desktop or Server Id indicating where the selected session reside. 
        /// For XD, this is desktopSid. For XA, this is the Server FQDN.</param>
        /// <param name="sessionId">The session id - For XD, sessionKey(guid) in form "xxxx-xxxx-xxxxx" and for XA, sesssionUid(32-bit integer) as string.</param>
        /// <param name="sessionType">Indicates if the session reside in DS/RDS/VDI or in XenApp. Value is "xd" / "rds" / "vdi" / "ima"</param>
        /// <returns>initialization data.</returns>
        public DetailedViewInitializationData GetDetailedViewInitializationData(string locale, string siteOrFarmId, string machineId, string sessionId, string sessionType)
        {
            DetailedViewInitializationData detailedViewInitializationData = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetDetailedViewInitializationData service called");

                // Only the site id is checked here. The sessionId is parsed later in
                // GetDataProvider, as a GUID or as an integer depending on the session type.
                CheckForNullOrEmpty("siteId", siteOrFarmId);
                ValidateSession();
                SetUICulture();

                SessionType sessionTypeValue = GetSessionType(sessionType);
                HdxData hdxDataProvider = GetDataProvider(siteOrFarmId, machineId, sessionId, sessionTypeValue, out uint? sessionUId, out Version vdaVersion);

                detailedViewInitializationData = new DetailedViewInitializationData(sessionTypeValue, sessionId, siteOrFarmId, machineId, hdxDataProvider);
            }
            catch (SourceUnavailableException ex)
            {
                // An unavailable VDA is not treated as an error here. The exception is swallowed
                // and the method returns null without the exit trace, while other data sources are
                // recorded and rethrown.
                if (ex.DataSourceType != DataSource.VDA)
                {
                    RecordAndThrowException(ex, EventMessages.InitializationData);
                }
            }
            catch (ArgumentException ex)
            {
                // Only an ArgumentException naming siteQualifiedDesktopId is swallowed, and null
                // is returned. Exceptions from CheckForNullOrEmpty carry no parameter name, so
                // they always take the rethrow path.
                if (ex.ParamName == null || !ex.ParamName.Equals("siteQualifiedDesktopId", StringComparison.OrdinalIgnoreCase))
                {
                    RecordAndThrowException(ex, EventMessages.InitializationData);
                }
            }
            catch (ConnectorException connectorEx)
            {
                //Ignore the exception only for the scenario broker returns the DataSourceException with "UnknownObject" as the status
                //If there is no session, we expect exception with "UnknownObject" as the status
                if (connectorEx.InnerException != null && connectorEx.InnerException.GetType().Equals(typeof(DataSourceException)) && ((DataSourceException)connectorEx.InnerException).StatusName.Equals("UnknownObject"))
                {
                    // The inner exception must be exactly DataSourceException; a derived type does
                    // not match and is rethrown.
                    Log.TraceErr("Suppressing the DataSourceException for UnknownObject since this is an expected case if the session is logged Off.");
                    return detailedViewInitializationData;
                }
                else
                {
                    RecordAndThrowException(connectorEx, EventMessages.InitializationData);
                }
            }
            catch (Exception ex)
            {
                RecordAndThrowException(ex, EventMessages.InitializationData);
            }

            Log.TraceEntryExit("EXIT: GetDetailedViewInitializationData service returning");

            return detailedViewInitializationData;
        }

        /// <summary>
        /// Called to get the updated summary data.
        /// </summary>
        /// <param name="siteOrFarmId">The site id - xdsite or imafarm id depending on the type of session.</param>
        /// <param name="machineId">Desktop or Server Id indicating where the selected session reside. 
        /// For XD, this is desktopSid. For XA, this is the Server FQDN.</param>
        /// <param name="sessionId">The session id - For XD, sessionKey(guid) in form "xxxx-xxxx-xxxxx" and for XA, sesssionUid(32-bit integer) as string.</param>
        /// <param name="sessionType">Indicates if the session reside in DS/RDS/VDI or in XenApp. Value is "xd" / "rds" / "vdi" / "ima"</param>
        /// <returns>The summary data.</returns>
        public SummaryData GetSummaryData(string siteOrFarmId, string machineId, string sessionId, string sessionType)
        {
             SummaryData summaryData = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetSummaryData service called");

                CheckForNullOrEmpty("siteId", siteOrFarmId);
                CheckForNullOrEmpty("sessionId", sessionId);
                ValidateSession();
                SetUICulture();

                SessionType sessionTypeValue = GetSessionType(sessionType);
                HdxData hdxDataProvider = GetDataProvider(siteOrFarmId, machineId, sessionId, sessionTypeValue, out uint? sessionUId, out Version vdaVersion);
                
                if (sessionTypeValue == SessionType.VDI || sessionTypeValue == SessionType.RDS)
                {
                    Guid sessionKey = new Guid(sessionId);     //valid GUID already enforced in GetDataProvider
                    summaryData = hdxDataProvider.GetXDProviderSummaryData(sessionId, siteOrFarmId, machineId, sessionTypeValue , sessionKey, vdaVersion);
                }
                else
                {
                    summaryData = hdxDataProvider.GetXAProviderSummaryData(sessionId, siteOrFarmId, machineId, sessionUId);
                }
            }
            catch (SourceUnavailableException ex)
            {
                if (ex.DataSourceType != DataSource.VDA)
                {
                    RecordAndThrowException(ex, EventMessages.SummaryData);
                }
            }
            catch (ArgumentException ex)
            {
                if (ex.ParamName == null || !ex.ParamName.Equals("siteQualifiedDesktopId", StringComparison.OrdinalIgnoreCase))
                {
                    RecordAndThrowException(ex, EventMessages.SummaryData);
                }
            }
            catch (ConnectorException connectorEx)
            {
                //Ignore the exception only for the scenario broker returns the DataSourceException with "UnknownObject" as the status
                //If there is no session, we expect exception with "UnknownObject" as the status
                if (connectorEx.InnerException != null && connectorEx.InnerException.GetType().Equals(typeof(DataSourceException)) && ((DataSourceException)connectorEx.InnerException).StatusName.Equals("UnknownObject"))
                {
                    Log.TraceErr("Suppressing the DataSourceException for UnknownObject since this is an expected case if the session is logged Off.");
                    return summaryData;
                }
                else
                {
                    RecordAndThrowException(connectorEx, EventMessages.InitializationData);
                }
            }
            catch (Exception ex)
            {
                RecordAndThrowException(ex, EventMessages.SummaryData);
            }

            Log.TraceEntryExit("EXIT: GetSummaryData service returning");

            return summaryData;
        }

        /// <summary>
        /// Called to get the updated summary data.
        /// </summary>
        /// <param name="siteOrFarmId">The site id - xdsite or imafarm id depending on the type of session.</param>
        /// <param name="machineId">Desktop or Server Id indicating where the selected session reside. 
        /// For XD, this is desktopSid. For XA, this is the Server FQDN.</param>
        /// <param name="sessionId">The session id - For XD, sessionKey(guid) in form "xxxx-xxxx-xxxxx" and for XA, sesssionUid(32-bit integer) as string.</param>
        /// <param name="sessionType">Indicates if the session reside in DS/RDS/VDI or in XenApp. Value is "xd" / "rds" / "vdi" / "ima"</param>
        /// <param name="channelId">Channel Id for which the detail is to be retrieved</param>
        /// <returns></returns>
        public ChannelDetailsData GetChannelDetails(string siteOrFarmId, string machineId, string sessionId, string sessionType, string channelId)
        {
            ChannelDetailsData ChannelDetails = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetChannelDetails service called");

                CheckForNullOrEmpty("siteId", siteOrFarmId);
                CheckForNullOrEmpty("sessionId", sessionId);
                ValidateSession();
                SetUICulture();

                SessionType sessionTypeValue = GetSessionType(sessionType);
                HdxData hdxDataProvider = GetDataProvider(siteOrFarmId, machineId, sessionId, sessionTypeValue, out uint? sessionUId, out Version vdaVersion);
                
                if (sessionTypeValue == SessionType.VDI || sessionTypeValue == SessionType.RDS)
                {
                    Guid sessionKey = new Guid(sessionId);     //valid GUID already enforced in GetDataProvider
                    ChannelDetails = hdxDataProvider.GetXDChannelDetails(siteOrFarmId, machineId, channelId, sessionTypeValue, sessionKey, vdaVersion);
                }
                else
                {
                    ChannelDetails = hdxDataProvider.GetXAChannelDetails(siteOrFarmId, machineId, channelId, sessionUId);
                }
            }
            catch (SourceUnavailableException ex)
            {
                if (ex.DataSourceType != DataSource.VDA)
                {
                    RecordAndThrowException(ex, EventMessages.SummaryData);
                }
            }
            catch (ArgumentException ex)
            {
                if (ex.ParamName == null || !ex.ParamName.Equals("siteQualifiedDesktopId", StringComparison.OrdinalIgnoreCase))
                {
                    RecordAndThrowException(ex, EventMessages.SummaryData);
                }
            }
            catch (ConnectorException connectorEx)
            {
                //Ignore the exception only for the scenario broker returns the DataSourceException with "UnknownObject" as the status
                //If there is no session, we expect exception with "UnknownObject" as the status
                if (connectorEx.InnerException != null && connectorEx.InnerException.GetType().Equals(typeof(DataSourceException)) && ((DataSourceException)connectorEx.InnerException).StatusName.Equals("UnknownObject"))
                {
                    Log.TraceErr("Suppressing the DataSourceException for UnknownObject since this is an expected case if the session is logged Off.");
                    return ChannelDetails;
                }
                else
                {
                    RecordAndThrowException(connectorEx, EventMessages.InitializationData);
                }
            }
            catch (Exception ex)
            {
                RecordAndThrowException(ex, EventMessages.SummaryData);
            }

            Log.TraceEntryExit("EXIT: GetChannelDetails service returning");

            return ChannelDetails;
        }

        /// <summary>
        /// Called to get the URL to download system information report.
        /// </summary>
        /// <param name="siteOrFarmId">The site id - xdsite or imafarm id depending on the type of session.</param>
        /// <param name="machineId">Desktop or Server Id indicating where the selected session reside. 
        /// For XD, this is desktopSid. For XA, this is the Server FQDN.</param>
        /// <param name="sessionId">The session id - For XD, sessionKey(guid) in form "xxxx-xxxx-xxxxx" and for XA, sesssionUid(32-bit integer) as string.</param>
        /// <param name="sessionType">Indicates if the session reside in DS/RDS/VDI or in XenApp. Value is "xd" / "rds" / "vdi" / "ima"</param>
        /// <returns>UrlString</returns>
        public string GetSystemReportUrl(string siteOrFarmId, string machineId, string sessionId, string sessionType)
        {
            string urlString = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetSystemReportUrl service called");

                CheckForNullOrEmpty("siteId", siteOrFarmId);
                CheckForNullOrEmpty("sessionId", sessionId);
                ValidateSession();
                SetUICulture();

                string downloadUrl = "plugin/ReportDownload.aspx?id=";

                SessionType sessionTypeValue = GetSessionType(sessionType);
                HdxData hdxDataProvider = GetDataProvider(siteOrFarmId, machineId, sessionId, sessionTypeValue, out uint? sessionUId, out Version vdaVersion);
                
                bool retrieved = true;
                string path = hdxDataProvider.GenerateSystemReport(out retrieved);
                // When the report could not be generated, no entry is added and null is returned.
                if (retrieved)
                {
                    Guid guid = Guid.NewGuid();
                    // The random GUID is the download id, so the report path itself never appears
                    // in the URL. The result is "plugin/ReportDownload.aspx?id=" plus a
                    // 36-character hyphenated GUID.
                    ReportCache.Add(guid, path);
                    urlString = downloadUrl + guid.ToString();
                }
            }
            catch (SourceUnavailableException ex)
            {
                if (ex.DataSourceType != DataSource.VDA)
                {
                    RecordAndThrowException(ex, EventMessages.SummaryData);
                }
            }
            catch (ArgumentException ex)
            {
                if (ex.ParamName == null || !ex.ParamName.Equals("siteQualifiedDesktopId", StringComparison.OrdinalIgnoreCase))
                {
                    RecordAndThrowException(ex, EventMessages.SummaryData);
                }
            }
            catch (ConnectorException connectorEx)
            {
                //Ignore the exception only for the scenario broker returns the DataSourceException with "UnknownObject" as the status
                //If there is no session, we expect exception with "UnknownObject" as the status
                if (connectorEx.InnerException != null && connectorEx.InnerException.GetType().Equals(typeof(DataSourceException)) && ((DataSourceException)connectorEx.InnerException).StatusName.Equals("UnknownObject"))
                {
                    Log.TraceErr("Suppressing the DataSourceException for UnknownObject since this is an expected case if the session is logged Off.");
                    return urlString;
                }
                else
                {
                    RecordAndThrowException(connectorEx, EventMessages.InitializationData);
                }
            }
            catch (Exception ex)
            {
                RecordAndThrowException(ex, EventMessages.SummaryData);
            }

            Log.TraceEntryExit("EXIT: GetSystemReportUrl service returning");

            return urlString;
        }

        #endregion

        #region Private Methods

        private void SetUICulture()
        {
            // Until GetSummaryViewInitializationData has stored a culture, the thread's current
            // culture is used.
            Thread.CurrentThread.CurrentUICulture = hdxCulture != null ? hdxCulture : CultureInfo.CurrentCulture;
        }

        private static CultureInfo GetCultureInfo()
        {
            LogOnSession logOnSession = LogOnSessionFactory.Instance.TryGetCurrent();
            if (logOnSession != null)
            {
                return logOnSession.Culture;
            }
            else
            {
                return CultureInfo.CurrentCulture;
            }
        }

        private static void ValidateSession()
        {
            LogOnSessionFactory.Instance.GetCurrent();

            // The current session must also carry a valid XSRF token; otherwise the call fails as
            // if no session existed.
            if (!LogOnSessionFactory.Instance.IsXsrfTokenValid)
            {
                throw new SessionException("No Http session found");
            }
        }

        private static void CheckForNullOrEmpty(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ErrorMessages.NullOrEmptyParam, name));
            }
        }

        private static string GetMachineName(Machine machine)
        {
            // The DNS name is preferred. Otherwise a machine name of the form "DOMAIN\NAME" gives
            // NAME, e.g. "LAB\PC01" gives "PC01". A name with no backslash or with more than one
            // leaves the result as the empty or null DNS name.
            string machineName = machine.DnsName;
            Log.TraceMsg("HDX GetDataProvider for desktop: dns name {0}", new[] { machineName });

            if (string.IsNullOrEmpty(machineName))
            {
                string backupMachineName = machine.MachineName;
                Log.TraceMsg("HDX GetDataProvider for desktop: dns name {0}, machine name {1}", new[] { machineName, backupMachineName });

                if (!string.IsNullOrEmpty(backupMachineName) && backupMachineName.IndexOf('\\') != -1)
                {
                    string[] backupMachineNameComponents = backupMachineName.Split(new[] { '\\' });
                    if (backupMachineNameComponents.Length == 2)
                    {
                        machineName = backupMachineNameComponents[backupMachineNameComponents.Length - 1];
                    }
                }
            }

            return machineName;
        }

        /// <summary>
        /// Called to get the HdxData for retreiving summary and detail data
        /// </summary>
        /// <param name="siteId">site id to get the connector</param>
        /// <param name="machineId">machine Id to get the machine name - dnsName / server fqdn</param>        
        /// <param name="sessionId"></param>
        /// <param name="sessionType"></param>
        /// <param name="sessionUid"></param>
        /// <param name="vdaAgentVersion"></param>
        /// <returns>HdxData</returns>
        private HdxData GetDataProvider(string siteId, string machineId, string sessionId, SessionType sessionType, out uint? sessionUid, out Version vdaAgentVersion)
        {
            HdxData hdxDataProvider = null;

            LogOnSession logOnSession = LogOnSessionFactory.Instance.GetCurrent();

            SessionConnectorFactory factory = new SessionConnectorFactory(logOnSession);

            SessionContext sessionContext = new SessionContext()
            {
                UserIdentity = logOnSession.Win32Identity,
                UserId = logOnSession.UserId,
                Password = logOnSession.Password,
                DomainName = logOnSession.DomainName,
                ConnectorCache = logOnSession.ConnectorCache,
                ConnectorFactory = factory,
            };

            sessionUid = null;
            vdaAgentVersion = null;

            //Logic for XD and XA sessions is different
            //For XD, MachineId passed is the desktop DNS name - populate it in SessionContext which will be used to get session shadow status & user 
            //For XA, MachineId passed is the TargetServer ServerFQDN - cache this value to be used by the LiveData class for getting Live Data 
            //Note: We need to match the GetMachineDescription call for the bulk machines on the site to reuse the cache used by other DMC pages on the initiallly loading home page.
            //Hence using the DNS name - backwards compatibility to get the right data is more important.
            if (sessionType == SessionType.VDI || sessionType == SessionType.RDS)
            {
                sessionContext.SiteId = siteId;

                ConnectorWrapper<IBrokerConnector> connector = factory.GetBroker(siteId);
                // The public methods treat a ConnectorException with an inner UnknownObject status
                // as a logged-off session and return null.
                Session session = connector.Invoke(i => i.GetSessionBySessionKey(sessionId));
                Machine machineData = connector.Invoke(i => i.GetMachine(session.MachineSid));
                
                sessionContext.MachineData = new CacheMachineData(machineData);

                string machineName = GetMachineName(machineData);
                if (machineData.PowerState != MachinePowerState.Unmanaged && 
                    machineData.PowerState != MachinePowerState.On && 
                    machineData.PowerState != MachinePowerState.TurningOn && 
                    machineData.PowerState != MachinePowerState.Unknown)
                {
                    string sourceUnavailableMessage = string.Format(CultureInfo.CurrentCulture, ErrorMessages.SourceUnavailable, "VDA", machineName);
                    throw new SourceUnavailableException(DataSource.VDA, sourceUnavailableMessage) { DataSourceDescription = machineName };
                }

                // new Version throws for a string that is not two to four numeric parts, and the
                // caller reports it as a fault.
                vdaAgentVersion = machineData.AgentVersion != null ? new Version(machineData.AgentVersion) : null;
                if (vdaAgentVersion == null)
                {
                    Log.TraceMsg("Unable to retrieve Agent Version of Desktop {0}. Skipping HDX compatiblity check", new[] { machineName });
                }
                // A null agent version skips the check entirely. Otherwise anything below 5.5.0 is
                // refused, e.g. 5.4.9 throws and 5.5.0 passes.
                if (vdaAgentVersion != null && vdaAgentVersion < LastKnownCompatibleVDAVersion)
                {
                    string sourceIncompatibleMessage = string.Format(CultureInfo.CurrentCulture, ErrorMessages.DataSourceIncompatible, "VDA");
                    throw new DataSourceIncompatibleException(DataSource.VDA, sourceIncompatibleMessage) { DataSourceDescription = machineName };
                }

                sessionContext.OSVersion = GetVersion(machineData.OSVersion);
                // new Guid throws on a sessionId that is not a GUID. This is what lets the callers
                // build the Guid again without checking.
                hdxDataProvider = CacheLookupProvider(machineName, sessionContext, sessionUid, new Guid(sessionId));
            }
            else if (sessionType == SessionType.IMA)
            {
                FarmInfo farmInfo = logOnSession.FarmsById[siteId];

                XAMachineDetails machineDetails = null;
                
                //ConnectorWrapper<T> provides wrappers to check all exceptions and make calls to connectors - similar code is available for other usages in DMC App too
                ConnectorWrapper<IXAConnector> connector = factory.GetXA(siteId);

                //Adding Host Id to the farm id to get the unique host / XA server associated with the particular DMC session (guaranteed uniqueness accross sessions and server)
                string key = machineId + "@" + farmInfo.Name;
                // The key is the machine id plus the farm name, e.g. "host01@Farm1". Reading and
                // inserting take the lock separately, so the remote GetServer call runs outside
                // it.
                lock (xaServerDetailLock)
                {
                    //Reading Cache first for the Server FQDN and OS Version
                    xaServerDetailCache.TryGetValue(key, out machineDetails);
                }

                //If no cache hit or blank valid Server FQDN is present, retrieving serverfqdn from XA by making an EA call
                //Cache will have a null machine details ref by default : added so the we retrieve from XA only once
                if (machineDetails == null || string.IsNullOrEmpty(machineDetails.Fqdn))
                {
                    // An entry with an empty Fqdn counts as a miss, so the server is queried
                    // again.
                    GetServerResults serverResults = connector.Invoke(i => i.GetServer(machineId , true));
                    
                    machineDetails = new XAMachineDetails();
                    // Only the first returned server is used.
                    if (serverResults != null && serverResults.Servers != null && serverResults.Servers.Length >= 1)
                    {
                        XAServer XAServerinfo = serverResults.Servers[0];
                        // The accepted range is at least 6.1.0 and below 7.0.0.0. Version treats
                        // missing parts as lower than zero, so a reported 6.1 sorts below 6.1.0
                        // and is refused, while 6.9.9999 passes. An incompatible server throws
                        // before anything is cached, so it is queried again on every call.
                        if (XAServerinfo.ObrotroVersion < LastKnownCompatibleXAVersion || XAServerinfo.ObrotroVersion >= CompatibleTillXAVersion)
                        {
                            var sourceIncompatibleMessage = string.Format(CultureInfo.CurrentCulture, ErrorMessages.DataSourceIncompatible, "XenApp Server");
                            throw new DataSourceIncompatibleException(DataSource.XA, sourceIncompatibleMessage) { DataSourceDescription = XAServerinfo.ServerName };
                        }
                    
                        // Falls back to ServerName when the FQDN is empty.
                        machineDetails.Fqdn = string.IsNullOrEmpty(XAServerinfo.ServerFqdn) ? XAServerinfo.ServerName : XAServerinfo.ServerFqdn;
                        machineDetails.OSVersion = XAServerinfo.OSVersion;
                    }
                    else       
                    {
                        //if Farm Mamnt port is not reachable, Fallback Mechanism - call XAhdx with the passed serverFQDN to get whatever data we can
                        machineDetails.Fqdn = machineId;
                        machineDetails.OSVersion = null;        //not required and also fMgmt not reachable
                    }

                    //Updating serverFQDN to cache and also used for HdxData
                    lock (xaServerDetailLock)
                    {
                        // Between the two locks another request may already have stored this key,
                        // and Add would throw on a duplicate. The first stored entry wins, while
                        // this call still goes on with its own freshly fetched details.
                        if (!xaServerDetailCache.ContainsKey(key))
                        {
                            xaServerDetailCache.Add(key, machineDetails);
                        }
                    }
                }

                // This is an invariant parse of an unsigned 32-bit value, so "-1" or "4294967296"
                // throws. It runs after the server lookup, so an invalid id still costs a remote
                // call.
                sessionUid = uint.Parse(sessionId, CultureInfo.InvariantCulture);
                sessionContext.OSVersion = machineDetails.OSVersion;
                // The resolved FQDN, not machineId, keys the provider cache, so different ids that
                // resolve to one server share a provider.
                hdxDataProvider = CacheLookupProvider(machineDetails.Fqdn, sessionContext, sessionUid, null);
            }

            return hdxDataProvider;
        }

        private HdxData CacheLookupProvider(string machineName, SessionContext sessionContext, uint? sessionId, Guid? sessionKey)
        {
            HdxData hdxDataProvider;

            lock (dataCacheLock)
            {
                // Providers are keyed only by machine name, so a cached provider keeps the session
                // context, uid and key it was first built with. Later calls for another session on
                // the same machine get that same provider until IsActive turns false, and only
                // then is it rebuilt from the current arguments.
                if (!hdxDataCache.TryGetValue(machineName, out hdxDataProvider))
                {
                    hdxDataProvider = new HdxData(machineName, sessionContext, sessionId, sessionKey);
                    hdxDataCache.Add(machineName, hdxDataProvider);
                }
                else if (!hdxDataProvider.IsActive)
                {
                    hdxDataCache.Remove(machineName);
                    hdxDataProvider = new HdxData(machineName, sessionContext, sessionId, sessionKey);
                    hdxDataCache.Add(machineName, hdxDataProvider);
                }
            }

            return hdxDataProvider;
        }

        private static void RecordAndThrowException(Exception ex, string message)
        {
            Obrotro.Dmc.WebService.ErrorHandler.RecordEvent(ex, message);

            // The type must match exactly, so only ObjectDisposedException itself, and not a
            // derived type, is replaced by a SessionException so the client sees a lost session.
            // Recording happens before the swap, so the log keeps the original exception.
            if (ex.GetType() == typeof(ObjectDisposedException))                //Log off causes disconnect of server - replace the exception
            {
                ex = new SessionException("No Http session found");
            }

            // The fault text uses the logged-on user's culture when a logon session exists, and
            // the thread culture otherwise.
            Obrotro.Dmc.WebService.ErrorHandler.ThrowFaultException(ex, GetCultureInfo());
        }

        private static SessionType GetSessionType(string sessionType)
        {
            // Parsing ignores case, so "VDI" and "vdi" both match, and numeric strings are also
            // accepted. Null or an unknown name throws an ArgumentException, which the callers
            // rethrow as a fault because its parameter name does not match.
            SessionType sessionTypeValue = (SessionType)Enum.Parse(typeof(SessionType), sessionType, true);
            return sessionTypeValue;
        }

        //helper function that takes in a string value and checks the os version string and returns the version that is in the format : 7.11.9307
        private static Version GetVersion(string osVersion)
        {
            // Empty or whitespace input gives null. For "Name Edition Pack 6.3.9600" the fourth
            // token holds a dot and gives 6.3.9600. For "OS 6.1.7601 x64" there is no fourth
            // token, so the scan picks the first dotted token, 6.1.7601.
            Version retVersion = null;
            if (!string.IsNullOrWhiteSpace(osVersion))
            {
                var retString = osVersion.Trim();
                var versionSplit = retString.Split(' ');
                // Consecutive spaces produce empty tokens, which shift what sits at the fourth
                // position.
                if (versionSplit.Length > 3)
                {
                    if (versionSplit[3].Contains("."))
                    {
                        retVersion = new Version(versionSplit[3]);
                    }
                }

                if (retVersion == null) //Still version string isn't in expected format - so iterate through the array to get the string with dot(.) and convert to verson
                {
                    foreach (var data in versionSplit)
                    {
                        if (data.Contains("."))
                        {
                            // A dotted token that is not a valid version, such as "1.", makes the
                            // Version constructor throw.
                            retVersion = new Version(data);
                            break;
                        }
                    }
                }
            }
            return retVersion;
        }

        #endregion

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);

            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (dataCacheLock)
                {
                    // Each provider is disposed but left in the dictionary.
                    foreach (HdxData hdxDataProvider in hdxDataCache.Values)
                    {
                        hdxDataProvider.Dispose();
                    }
                }
            }
        }
    }
}
