namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Globalization;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.Connector.DA;
    using Obrotro.Dmc.Connector.DA.Wcf;
    using Obrotro.Dmc.WebService.Wmi;

    /// <summary>
    /// Director Console Data Access Object for delivery-controller sites
    /// </summary>
    public partial class XDConsoleDao : IXDConsoleDao
    {
        /// <summary>
        /// launch app url base: the download page that hands out a cached remote-assistance ticket
        /// </summary>
        private const string launchAppUrlBase = "exportfile/exportfile.aspx?id=";

        /// <summary>
        /// Session Data object
        /// </summary>
        private LogOnSession sessionData;

        /// <summary>
        /// The session connector factory for which this class was initialized
        /// </summary>
        private SessionConnectorFactory connectorFactory;

        /// <summary>
        /// Initializes a new instance of the XDConsoleDao class
        /// </summary>
        /// <param name="sessionData">Session Data for the current user</param>
        public XDConsoleDao(LogOnSession sessionData)
        {
            this.sessionData = sessionData;

            // Create a factory for creating connectors lazily.
            this.connectorFactory = new SessionConnectorFactory(sessionData);
        }

        /// <summary>
        /// Asks the site's delegated administration service whether the current user may perform
        /// an operation, before the operation is carried out.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="operation">The operation identifier, one of DAOperationConstants</param>
        /// <exception cref="UnauthorizedAccessException">The user is not admitted to the operation.</exception>
        private void AssertAdminAccess(string siteId, string operation)
        {
            Log.TraceEntryExit("XDConsoleDao AssertAdminAccess({0}, {1}) called", siteId, operation);

            ConnectorWrapper<IDAConnector> das = this.connectorFactory.GetDA(siteId);
            ScopeReference[] scopes = das.Invoke(i => i.TestAdminAccess(operation));

            // An operation is admitted when at least one scope is returned for it.
            if (scopes == null || scopes.Length == 0)
            {
                throw new UnauthorizedAccessException(string.Format(CultureInfo.InvariantCulture, "The operation {0} is not permitted on site {1}.", operation, siteId));
            }

            Log.TraceEntryExit("XDConsoleDao AssertAdminAccess returning");
        }

        /// <summary>
        /// Gets the broker's record of a site machine as kept for the console: from the session's
        /// desktop cache, or read from the broker and cached.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineSid">The machine SID (the console's machine id)</param>
        /// <returns>The cached machine data</returns>
        private CacheMachineData GetCacheMachineData(string siteId, string machineSid)
        {
            string key = siteId + "/" + machineSid;
            CacheMachineData machine = this.sessionData.DesktopDataCache.TryGetValue(key);
            if (machine == null)
            {
                Machine brokerMachine = this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetMachine(machineSid));
                machine = new CacheMachineData(brokerMachine);
                this.sessionData.DesktopDataCache.Add(key, machine);
            }

            return machine;
        }

        /// <summary>
        /// Gets the object that reads and acts on a site machine (through the broker or over WinRM).
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineSid">The machine SID (the console's machine id)</param>
        /// <returns>The machine DAO</returns>
        private IVDAMachineDao GetVDAMachineDao(string siteId, string machineSid)
        {
            return new VDAMachineDao(siteId, this.GetCacheMachineData(siteId, machineSid), this.connectorFactory);
        }
    }
}
