using Obrotro.Dmc.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;
using BrokerClientWrapper = Obrotro.Dmc.Connector.Broker.Wcf.BrokerClientWrapper;
using Utilities = Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Connector.Broker
{
    /// <summary>
    /// The connector class for the desktop broker
    /// </summary>
    public class BrokerConnector : IBrokerConnector
    {
        /// <summary>
        /// the broker client
        /// </summary>
        private readonly BrokerClientWrapper client;

        /// <summary>
        /// Initializes a new instance of the BrokerConnector class
        /// </summary>
        /// <param name="address">broker address</param>
        /// <param name="impersonator">handles user impersonation</param>
        public BrokerConnector(ConnectorAddress address, IUserImpersonator impersonator)
        {
            Utilities.Log.TraceMsg("Constructing new BrokerConnector with address: {0}", address);
            // One client wrapper is created here and shared by every call. It is released in
            // Dispose.
            this.client = new BrokerClientWrapper(address, impersonator);
        }

        /// <summary>
        /// Gets broker address
        /// </summary>
        public ConnectorAddress ServiceAddress 
        {
            // The Version on this address drives every IsVersionBelowArthur branch in this class.
            get { return this.client.ConnectionAddress; }
        }

        /// <summary>
        /// Gets broker status
        /// </summary>
        /// <returns>broker status</returns>
        public ServiceStatus GetServiceStatus()
        {
            return Converters.ServiceStatusEnum[this.client.GetServiceStatus()];
        }

        /// <summary>
        /// Gets Broker resources 
        /// </summary>
        /// <param name="userSid">user sid</param>
        /// <param name="userRoleSids">user role sids of the user</param>
        /// <returns>Collection of resources</returns>
        public Collection<object> GetResources(string userSid, IEnumerable<string> userRoleSids)
        {
            object[] resources = this.client.GetResources(userSid, userRoleSids);
            var resourceList = new Collection<object>();

            foreach (object resource in resources)
            {
                Type type = resource.GetType();
                // The type test is exact, so a subclass of a known broker type is not matched and
                // falls to the final else.
                if (type == typeof(Bkr.PrivateDesktop))
                {
                    var d = resource as Bkr.PrivateDesktop;
                    resourceList.Add(new PrivateDesktop(d));
                }
                else if (type == typeof(Bkr.Application))
                {
                    Bkr.Application app = resource as Bkr.Application;
                    var iconUid = -1;
                    if (app.IconUid.HasValue)
                    {
                        iconUid = app.IconUid.Value;
                    }
                    else 
                    {
                        // An application without IconUid takes the site's DesktopGroupIconUid.
                        // GetSite is called once for each such application.
                        Bkr.Site site = this.client.GetSite();
                        iconUid = site.DesktopGroupIconUid;
                    }
                    resourceList.Add(new Application(app.Name, iconUid, app.PublishedName));
                }
                else if (type == typeof(Bkr.EntitlementPolicyRule))
                {
                    var rule = resource as Bkr.EntitlementPolicyRule;
                    resourceList.Add(new EntitlementPolicyRule(rule));
                }
                else if (type == typeof(Bkr.AssignmentPolicyRule))
                {
                    var rule = resource as Bkr.AssignmentPolicyRule;
                    resourceList.Add(new AssignmentPolicyRule(rule));
                }
                else
                {
                    // Unknown types are dropped, so the result can be shorter than the array the
                    // broker returned.
                    Utilities.Log.TraceMsg("New resource is detected and we are ignoring it.");
                }
            }

            return resourceList;
        }

        /// <summary>
        /// Gets sessions associated with USid
        /// </summary>
        /// <param name="userSid">user sid</param>
        /// <returns>List of sessions associated with user sid</returns>
        public Session[] GetSessionsByUserSid(string userSid)
        {
            Session[] sessions = this.client.GetSessionsByUserSid(userSid).Select(session => new Session(session, this.ServiceAddress.Version)).ToArray();
            return sessions;
        }

        /// <summary>
        /// Get machine based on machine Uid
        /// </summary>
        /// <param name="machineUid">machine Uid</param>
        /// <returns>Machine object</returns>
        public Machine GetMachineByMachineUid(int machineUid)
        {
            Bkr.Machine machine = this.client.GetMachineByDesktopUid(machineUid);
            return machine == null ? null : new Machine(machine);
        }        

        /// <summary>
        /// Gets the total number of resources for an user
        /// </summary>
        /// <param name="userSid">user sid</param>
        /// <param name="userRoleSids">user role sids of the user</param>
        /// <returns>total number of resources</returns>
        public int GetResourcesCount(string userSid, IEnumerable<string> userRoleSids)
        {
            // Do not care about app Uid here in this API.
            return this.client.GetResources(userSid, userRoleSids).Where(resource => resource.GetType() != typeof(Bkr.Application)).Count();
        }

        /// <summary>
        /// Gets machine based on Uid
        /// </summary>
        /// <param name="machineSid">machine Sid</param>
        /// <returns>Machine object</returns>
        public Machine GetMachine(string machineSid)
        {
            Utilities.Log.TraceEntryExit("GetMachine called. machineSid={0}", machineSid);
            Bkr.Machine machine = this.client.GetMachineBySid(machineSid);
            var result = new Machine(machine);
            Utilities.Log.TraceEntryExit("GetMachine returning.");
            return result;
        }

        /// <summary>
        /// This API will search all machines on broker based on the search token
        /// </summary>
        /// <param name="token">search token</param>
        /// <param name="maxNumberOfResults"> max number of results to return</param>
        /// <returns>collection of machines, satisfying the search filter</returns>
        public Collection<Machine> SearchMachines(string token, int maxNumberOfResults)
        {
            Utilities.Log.TraceEntryExit("SearchMachines called token={0}", token);
            var machineCollection = new Collection<Machine>();
            // An invalid token yields an empty collection, not an exception, and no broker call is
            // made.
            if (!IsValidSearchToken(token))
            {
                Utilities.Log.TraceMsg("Invalid search Token {0} ", token);
                Utilities.Log.TraceEntryExit("SearchMachines returning ");
                return machineCollection;
            }

            // create search filter machine name LIKE token
            string filter = ConvertToWildcardFilter(token);
            // Only SID and MachineName are requested. maxNumberOfResults is passed on as the
            // broker's cap on results.
            string[] attributes = new string[] { "SID", "MachineName" };

            Bkr.Machine[] machineList = this.client.GetMachineByNameFilter(filter, attributes, maxNumberOfResults);

            foreach (Bkr.Machine machine in machineList)
            {
                machineCollection.Add(new Machine(machine));
            }

            Utilities.Log.TraceEntryExit("SearchMachines returning token={0}", token);
            return machineCollection;
        }

        /// <summary>
        /// GetSession as a unique combination of UserSid,DesktopGroupUID and DesktopSid
        /// </summary>
        /// <param name="userId">user Id</param>
        /// <param name="deliveryGroupId"> delivery group Id</param>
        /// <param name="machineId">machine Id</param>
        /// <returns>desktop session</returns>
        public Session GetSession(string userId, string deliveryGroupId, string machineId)
        {
            Utilities.Log.TraceEntryExit("GetSession called. userId={0}, deliveryGroupId ={1}, machineId ={2}", userId, deliveryGroupId, machineId);
            var args = new Dictionary<string, object> { { "UserSID", userId }, { "DesktopGroupUid", deliveryGroupId } };
            // DesktopSID is added only when machineId is non-null. Without it, the match is by
            // user and delivery group alone.
            if (machineId != null)
            {
                args.Add("DesktopSID", machineId);
            }

            Bkr.Session session = this.client.GetSessionByArguments(args);
            // Returns null when nothing matches, whereas GetSessionBySessionKey throws
            // NotFoundException.
            Session serviceSession = (session != null) ? new Session(session, this.ServiceAddress.Version) : null;
            Utilities.Log.TraceEntryExit("GetSession returning.");
            return serviceSession;
        }

        /// <summary>
        /// This function filters the invalid characters from the search token.
        /// </summary>
        /// <param name="token">search token</param>
        /// <returns>true if valid search token false otherwise</returns>
        private static bool IsValidSearchToken(string token)
        {
            // '[' and '*' are broker wildcard characters (the SearchEndpointNames parameter notes
            // use both). A token holding them or a quote is refused rather than merged into the
            // "*token*" filter.
            char[] invalidCharArray = new char[] { '[', '*', '"' };
            // token must not be null; IndexOfAny on a null string throws NullReferenceException.
            if (token.IndexOfAny(invalidCharArray) != -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get delivery group based on desktopGroupUid
        /// </summary>
        /// <param name="deliveryGroupUid">deliveryGroupUid</param>
        /// <returns>delivery group</returns>
        public DeliveryGroup GetDeliveryGroupByUid(string deliveryGroupUid)
        {
            Utilities.Log.TraceEntryExit("BrokerConnector: GetDeliveryGroupByUid called. deliveryGroupUid = {0}", deliveryGroupUid);

            // int.Parse uses the current culture and throws FormatException or OverflowException
            // for a non-integer id. Other methods here go through ConvertParameterToInt and throw
            // ArgumentException instead.
            Bkr.DesktopGroup desktopGroup = this.client.GetDeliveryGroupByUid(int.Parse(deliveryGroupUid, CultureInfo.CurrentCulture));
            DeliveryGroup deliveryGroup = new DeliveryGroup(desktopGroup);
            Utilities.Log.TraceEntryExit("BrokerConnector: GetDeliveryGroupByUid returning");
            return deliveryGroup;
        }

        /// <summary>
        /// Get catalog from catalog Uid
        /// </summary>
        /// <param name="catalogUid">catalogUid form user session</param>
        /// <returns>catalog corresponding given catalog Uid</returns>
        public Catalog GetCatalogByUid(int catalogUid)
        {
            Utilities.Log.TraceEntryExit("BrokerConnector: GetCatalogByUid called. catalogUid = {0}", catalogUid);

            Bkr.Catalog catalog = this.client.GetCatalogByUid(catalogUid);

            var catalogWrapper = new Catalog(catalog);
            Utilities.Log.TraceEntryExit("BrokerConnector: GetCatalogByUid returning");
            return catalogWrapper;
        }

        /// <summary>
        /// returns delivery group published name
        /// </summary>
        /// <param name="deliveryGroupId">deliveryGroupId</param>
        /// <returns>delivery group published name</returns>
        public string GetDeliveryGroupPublishedNameByUid(string deliveryGroupId)
        {
            Utilities.Log.TraceEntryExit("GetDeliveryGroupPublishedNameByUid called. deliveryGroupId={0}", deliveryGroupId);
            int groupUid = ConvertParameterToInt(deliveryGroupId, "deliveryGroupId");
            string publishedName = this.client.GetDeliveryGroupByUid(groupUid).PublishedName;
            Utilities.Log.TraceEntryExit("GetDeliveryGroupPublishedNameByUid returning.");
            return publishedName;
        }

        /// <summary>
        /// Gets the number of desktop sessions associated with a desktop
        /// </summary>
        /// <param name="machineId">Machine identifier</param>
        /// <param name="connected">Output parameter containing the number of connected sessions</param>
        /// <param name="disconnected">Output parameter containing the number of disconnected sessions</param>
        /// <param name="totalSessions">Output parameter containing the total number of sessions</param>
        public void GetSessionCountByMachine(string machineId, ref int connected, ref int disconnected, ref int totalSessions)
        {
            Utilities.Log.TraceEntryExit("GetSessionCountByMachine called with machineId={0}", machineId);
            // The same DesktopSID filter is used by both version paths below.
            var desktopSidList = new Dictionary<string, object> { { "DesktopSID", machineId } };
            // We have two different code path to cater to multiple brokers.
            // We differentiate based on version number. In prod we can have
            // either CR or back end or xenapp or sandbox environment.
            // all of these have a no of versions- XA/XD 7.0, FB, Rambo in CR and other envs.
            // so a broker can be at any of these versions.
            // to cater to these different environments we need different code path.
            // check in terms of broker version
            if (Utilities.VersionUtil.IsVersionBelowArthur(this.ServiceAddress.Version))
            {
                this.GetSessionsCountFromPreArthurBroker(ref connected, ref disconnected, ref totalSessions, desktopSidList);
            }
            else
            {
                this.GetSessionsCountFromPostArthurBroker(ref connected, ref disconnected, ref totalSessions, desktopSidList);
            }

            Utilities.Log.TraceEntryExit(" GetSessionCountByMachine returning. machineId={0}", machineId);
        }

        /// <summary>
        /// Gets the number of sessions from a post Arthur Broker. for session counts we user the 
        /// group API to group on Session state and fill the corresponding session counts.
        /// </summary>
        /// <param name="connected">connected sessions</param>
        /// <param name="disconnected">disconnected sessions</param>
        /// <param name="totalSessions">total no of sessions</param>
        /// <param name="args">Arguments containing the machine id</param>
        private void GetSessionsCountFromPostArthurBroker(ref int connected, ref int disconnected, ref int totalSessions, Dictionary<string, object> args)
        {
            //// filter the session based on desktop id and group it based on state.
            string groupByAttribute = "SessionState";
           // One grouped query returns one GroupInfo per session state with its count, instead of
           // returning every session.
           Bkr.GroupInfo[] resultList = this.client.GroupBrokerObjectsByProperty<Bkr.Session>(args, groupByAttribute);
            //// get the session counts from the result set.
            foreach (var result in resultList)
            {
                // Enum.Parse throws for a name not defined in Bkr.SessionState, so the trace after
                // the switch is reached only for a defined state that has no case below.
                var sessionState = (Bkr.SessionState)Enum.Parse(typeof(Bkr.SessionState), result.Name);
                //// we have different no of session states in BDF like reconnecting,connected etc.
                //// Now as as session state can be one of
                //// {Active, Disconnected, Other, PreparingSession, Connected, Reconnecting, NonBrokeredSession, Unknown}
                //// so we have a count for total sessions, connected sessions and disconnected sessions
                switch (sessionState)
                {
                    // Only Active feeds connected; the broker's Connected state is counted in the
                    // total alone. Example: groups Active 3, Disconnected 2 and Connected 1 set
                    // connected to 3 and disconnected to 2, and add 6 to totalSessions.
                    case Bkr.SessionState.Active:
                        connected = result.Count;
                        totalSessions += connected;
                        // Each handled state must end with continue, not break; break would fall
                        // through to the undefined-state trace.
                        continue;

                    case Bkr.SessionState.Disconnected:
                        disconnected = result.Count;
                        totalSessions += disconnected;
                        continue;

                    case Bkr.SessionState.NonBrokeredSession:
                    case Bkr.SessionState.Other:
                    case Bkr.SessionState.PreparingSession:
                    case Bkr.SessionState.Reconnecting:
                    case Bkr.SessionState.Unknown:
                    case Bkr.SessionState.Connected:
                        totalSessions += result.Count;
                        continue;                    
                }

                Utilities.Log.TraceMsg("Undefined state:{0} returned from Broker", sessionState.ToString());
            }
        }

        /// <summary>
        /// Gets the number of sessions from a pre Arthur Broker. Since we have the total no of session objects
        /// in a arthur here we enumerate on it and fetch the required results.
        /// </summary>
        /// <param name="connected">connected sessions</param>
        /// <param name="disconnected">disconnected sessions</param>
        /// <param name="totalSessions">total no of sessions</param>
        /// <param name="args">Arguments containing the machine id</param>
        private void GetSessionsCountFromPreArthurBroker(ref int connected, ref int disconnected, ref int totalSessions, Dictionary<string, object> args)
        {
            var attributes = new string[] { "SessionState" };
            // Every session on the machine is fetched, with only SessionState requested, and
            // counted on this side.
            Bkr.Session[] sessions = this.client.GetBrokerObjects<Bkr.Session>(args, attributes, false);
            foreach (Bkr.Session session in sessions)
            {
                if (session.SessionState == Bkr.SessionState.Active)
                {
                    connected++;
                }
                else if (session.SessionState == Bkr.SessionState.Disconnected)
                {
                    disconnected++;
                }
            }

            // The total counts every returned session, including states other than Active and
            // Disconnected.
            totalSessions = sessions.Length;
        }

        /// <summary>
        /// Gets session by session id 
        /// </summary>
        /// <param name="sessionKey">sessionkey</param>
        /// <returns>desktop session</returns>
        public Session GetSessionBySessionKey(string sessionKey)
        {
            Utilities.Log.TraceEntryExit("GetSession called. sessionKey={0}", sessionKey);
            Bkr.Session session = this.client.GetSessionBySessionKey(sessionKey, null);
            if (session != null)
            {
                return new Session(session, this.ServiceAddress.Version);
            }

            string errorMsg = string.Format(CultureInfo.CurrentCulture, "Desktop session not found: SessionKey={0}", sessionKey);
            throw new NotFoundException(errorMsg);
        }

        /// <summary>
        /// Gets the site from broker, returns the name (used as the DNS name on the connections page)
        /// </summary>
        /// <returns>the desktop site name</returns>
        public string GetSiteName()
        {
            Utilities.Log.TraceEntryExit("GetSiteName called");
            Bkr.Site site = this.client.GetSite();
            Utilities.Log.TraceEntryExit("GetSiteName returning");
            return site.Name;
        }

        /// <summary>
        /// Gets the licensing grace period status of the site from broker
        /// </summary>
        /// <param name="licensingGracePeriodActive">True if licensing grace period is active</param>
        /// <param name="licensingOutOfBoxGracePeriodActive">True if licensing out of box grace period is active</param>        
        public void GetLicensesStatus(
            ref bool licensingGracePeriodActive,
            ref bool licensingOutOfBoxGracePeriodActive)
        {
            // Both outputs are reset first, so if GetSite throws they are left false rather than
            // holding the caller's values.
            licensingGracePeriodActive = false;
            licensingOutOfBoxGracePeriodActive = false;
            Bkr.Site site = this.client.GetSite();
            // A missing flag counts as false.
            licensingGracePeriodActive = site.LicensingGracePeriodActive.HasValue ? site.LicensingGracePeriodActive.GetValueOrDefault() : false;
            licensingOutOfBoxGracePeriodActive = site.LicensingOutOfBoxGracePeriodActive.HasValue ? site.LicensingOutOfBoxGracePeriodActive.GetValueOrDefault() : false;
        }

        /// <summary>
        /// Builds an user to the desktop machine assignment
        /// </summary>
        /// <param name="machineUid">Machine uid</param>
        /// <param name="userSid">User sid</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        public void AssignUserToDesktop(string machineUid, string userSid, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("AssignUserToDesktop called. machineUid={0}, userSid={1}", machineUid, userSid);
            // machineUid is checked before userSid, so a bad machineUid is reported first. Both
            // checks run before any broker call.
            int uid = ConvertParameterToInt(machineUid, "machineUid");
            if (string.IsNullOrEmpty(userSid))
            {
                throw new ArgumentException(Obrotro.Dmc.Resources.Connector.Broker.ErrorMessages.InvalidUserSid, "userSid");
            }

            this.client.AssignUserToDesktop(uid, userSid, loggingId);
            Utilities.Log.TraceEntryExit("AssignUserToDesktop returning.");
        }

        /// <summary>
        /// Removes an assignment of a user to the machine
        /// </summary>
        /// <param name="machineUid">Machine uid</param>
        /// <param name="userSid">User sid</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        public void UnassignUserFromDesktop(string machineUid, string userSid, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("UnassignUserFromDesktop called. machineUid={0}, userSid={1}", machineUid, userSid);
            // Same order as AssignUserToDesktop: machineUid is checked first, then userSid, and
            // then the broker is called.
            int uid = ConvertParameterToInt(machineUid, "machineUid");
            if (string.IsNullOrEmpty(userSid))
            {
                throw new ArgumentException(Obrotro.Dmc.Resources.Connector.Broker.ErrorMessages.InvalidUserSid, "userSid");
            }

            this.client.UnassignUserFromDesktop(uid, userSid, loggingId);
            Utilities.Log.TraceEntryExit("UnassignUserFromDesktop returning.");
        }

        /// <summary>
        /// Retrieves the users that are assigned to the machine
        /// </summary>
        /// <param name="machineUid">Machine uid</param>
        /// <returns>A list of users</returns>
        public Collection<User> GetUsersByMachineUid(string machineUid)
        {
            Utilities.Log.TraceEntryExit("GetUsersByMachineUid called. machineUid = {0}", machineUid);
            Bkr.User[] users = this.client.GetUsersByMachineUid(machineUid);

            var collection = new Collection<User>();
            foreach (Bkr.User user in users)
            {
                collection.Add(new User(user));
            }

            Utilities.Log.TraceEntryExit("GetUsersByMachineUid returning.");
            return collection;
        }       

        /// <summary>
        /// Sends a message to the sessions
        /// </summary>
        /// <param name="title">type of message</param>
        /// <param name="message">message to the user</param>
        /// <param name="sessionKeys">session keys</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        public void SendMessageToSessions(string[] sessionKeys, string title, string message, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("SendMessageToSessions called.");

            // In DDC 7 or Ezra Release we need to check the Broker SDK version since in Broker SDK of Dublin we will
            // get a failure if we try to pass the session Keys.
            // here we are adding condition only for Dublin. In Ezra since new Broker SDK will again take in session Key
            // so we need to verify in Ezra or any release which broker SDK version is taking in session Key to call the appropriate API.
            if (Utilities.VersionUtil.IsVersionBelowArthur(this.ServiceAddress.Version))
            {
                // Brokers below Arthur take session uids, so the keys are first translated by one
                // extra broker query. Keys without a live session are dropped from the send.
                long[] uids = GetSessionUidBySessionKey(sessionKeys);
                this.client.SendMessageToSessionsBySessionId(uids, Bkr.SendMessageStyle.Exclamation, title, message, loggingId);
            }
            else
            {
                this.client.SendMessageToSessions(sessionKeys, Bkr.SendMessageStyle.Exclamation, title, message, loggingId);
            }
            Utilities.Log.TraceEntryExit("SendMessageToSessions returning.");
        }

        /// <summary>
        /// Puts a desktop to maintenance mode or puts it back to production
        /// </summary>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        /// <param name="machineIds">machine Ids</param>
        /// <param name="inMaintenanceMode">true to put the desktop to maintenance mode, false to put it in test mode</param>
        public void SetMaintenanceMode(string[] machineIds, bool inMaintenanceMode, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("SetMaintenanceMode called.");
            bool isComplete = false;
            do
            {
                /* Querying is not supported with >= 1000 machines.
                 * Querying should be done with 1000 machines at a time. */
                string[] safeIdsSubset = null;
                // Input is sent in batches of at most 1000 SIDs. For 2500 ids the loop runs three
                // times, with 1000, 1000 and 500, and ends on the pass whose remaining length is
                // 1000 or less. An empty array still makes one pass with an empty subset.
                if (machineIds.Length <= 1000)
                {
                    safeIdsSubset = machineIds;
                    isComplete = true;
                }
                else
                {
                    safeIdsSubset = machineIds.Take(1000).Select(i => i.ToString()).ToArray();
                    var remainingLength = machineIds.Length - 1000;
                    // Skip and ToArray build a new array, so only the local reference shrinks and
                    // the caller's array is left unchanged.
                    machineIds = machineIds.Skip(1000).Take(remainingLength).ToArray();
                }

                Bkr.GroupInfo[] machines = this.GetMachinePropertyValues("Uid", safeIdsSubset);
                // The group names here are machine Uid values. A group with an empty name carries
                // no Uid and is dropped before parsing. Parsing ignores culture.
                int[] idList = machines.Where(o => !string.IsNullOrEmpty(o.Name)).Select(o => int.Parse(o.Name, CultureInfo.InvariantCulture)).ToArray();
                // Each batch is sent before the next one is looked up, so if a later batch throws,
                // the machines in earlier batches have already changed mode.
                this.client.SetMaintenanceMode(idList, inMaintenanceMode, loggingId);
            }
            while (!isComplete);
            Utilities.Log.TraceEntryExit("SetMaintenanceMode returning.");
        }

        /// <summary>
        /// Starts/Suspends/Resumes/Restarts/Shuts a desktop down.
        /// </summary>
        /// <param name="machineIds">machine Ids</param>
        /// <param name="action">power action</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        public void InitiatePowerAction(string[] machineIds, PowerAction action, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("InitiatePowerAction (machineIds) called.");
            bool isComplete = false;
            do
            {
                /* Querying is not supported with >= 1000 machines.
                 * Querying should be done with 1000 machines at a time. */
                string[] safeIdsSubset = null;
                if (machineIds.Length <= 1000)
                {
                    safeIdsSubset = machineIds;
                    isComplete = true;
                }
                else
                {
                    safeIdsSubset = machineIds.Take(1000).Select(i => i.ToString()).ToArray();
                    var remainingLength = machineIds.Length - 1000;
                    machineIds = machineIds.Skip(1000).Take(remainingLength).ToArray();
                }

                // Grouping by MachineName means machines that share a name form one group and get
                // one power call for that name, so a batch of 1000 SIDs can yield fewer calls.
                Bkr.GroupInfo[] machines = this.GetMachinePropertyValues("MachineName", safeIdsSubset);
                // A DataSourceException from this call leaves the loop, so batches after the
                // failing one are not powered.
                this.InitiatePowerAction(machines, action, loggingId);
            }
            while (!isComplete);

            Utilities.Log.TraceEntryExit("InitiatePowerAction (machineIds) returning.");
        }

        /// <summary>
        /// Starts/Suspends/Resumes/Restarts/Shuts a desktop down.
        /// </summary>
        /// <param name="desktopsGroupedByName">machine Uids to power take</param>
        /// <param name="action">Power action</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        public void InitiatePowerAction(Bkr.GroupInfo[] desktopsGroupedByName, PowerAction action, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("InitiatePowerAction (desktopsGroupedByName) called.");
            int numberOfFailures = 0;
            // The action is converted before the loop, so an unsupported action throws
            // ArgumentException before any machine is touched.
            Bkr.PowerManagementAction powerAction = ConvertToPowerManagementAction(action);
            foreach (Bkr.GroupInfo eachMachine in desktopsGroupedByName)
            {
                try
                {
                    // Only DataSourceException is counted and the loop goes on. Any other
                    // exception stops at the current machine, and the machines after it get no
                    // call.
                    this.client.InitiatePowerAction(eachMachine.Name, powerAction, loggingId);
                }
                catch (DataSourceException ex)
                {
                    Utilities.Log.TraceErr("InitiatePowerAction for desktop {0} failed with : {1})", eachMachine.Name, ex.Message);
                    numberOfFailures++;
                }
            }

            if (numberOfFailures > 0)
            {
                // One summary exception reports the split. With 5 groups and 2 failures it carries
                // NumberOfSuccesses 3 and NumberOfFailures 2. StatusCode 0 with "(multiple)" marks
                // it as an aggregate rather than a single broker status.
                throw new DataSourceException()
                {
                    StatusCode = 0,
                    StatusName = "(multiple)",
                    NumberOfSuccesses = desktopsGroupedByName.Length - numberOfFailures,
                    NumberOfFailures = numberOfFailures
                };
            }

            Utilities.Log.TraceEntryExit("InitiatePowerAction (desktopsGroupedByName) returning.");
        }

        /// <summary>
        /// Disconnect session
        /// </summary>
        /// <param name="sessionKeys">sessionIds</param>
        /// <param name="uids">uids</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        public void DisconnectSessions(string[] sessionKeys, long[] uids, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("DisconnectSessions (sessionIds) called.");

            // In DDC 7 or Ezra Release we need to check the Broker SDK version since in Broker SDK of Dublin we will
            // get a failure if we try to pass the session Keys.
            // here we are adding condition only for Dublin. In Ezra since new Broker SDK will again take in session Key
            // so we need to verify in Ezra or any release which broker SDK version is taking in session Key to call the appropriate API.
            if (Utilities.VersionUtil.IsVersionBelowArthur(this.ServiceAddress.Version))
            {
                // Callers must fill both sessionKeys and uids. Only the array that fits the broker
                // version is sent.
                this.client.DisconnectSessionsBySessionId(uids, loggingId);
            }
            else
            {
                this.client.DisconnectSessions(sessionKeys, loggingId);
            }
            Utilities.Log.TraceEntryExit("DisconnectSessions (sessionIds) returning.");
        }

        /// <summary>
        /// Log offs an user from a session.
        /// </summary>
        /// <param name="sessionKeys">session keys of sessions to be logged off</param>
        /// <param name="uids">uids</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        public void LogOffSessions(string[] sessionKeys, long[] uids, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("LogOffSessions (sessionIds) called");

            // In DDC 7 or Ezra Release we need to check the Broker SDK version since in Broker SDK of Dublin we will
            // get a failure if we try to pass the session Keys.
            // here we are adding condition only for Dublin. In Ezra since new Broker SDK will again take in session Key
            // so we need to verify in Ezra or any release which broker SDK version is taking in session Key to call the appropriate API.
            if (Utilities.VersionUtil.IsVersionBelowArthur(this.ServiceAddress.Version))
            {
                // As in DisconnectSessions, both arrays must be supplied, and only the one
                // matching the broker version is used.
                this.client.LogOffSessionsBySessionId(uids, loggingId);
            }
            else
            {
                this.client.LogOffSessions(sessionKeys, loggingId);
            }
            Utilities.Log.TraceEntryExit("LogOffSessions (sessionIds) returning.");
        }

        /// <summary>
        /// Gets the session uids for the given session keys
        /// </summary>
        /// <param name="sessionKeys">sessionKeys</param>
        /// <returns>session uids</returns>
        public long[] GetSessionUidBySessionKey(string[] sessionKeys)
        {
            Utilities.Log.TraceEntryExit("GetSessionUidBySessionKey called.");

            int totalRecords = 0;
            // The key list is bound to $0 and matched with -in. One page of up to 1000 sessions is
            // read from record 0, so at most 1000 uids come back. totalRecords is not used
            // further.
            Bkr.Session[] sessions = 
                this.client.GetBrokerObjects<Bkr.Session>(
                    new Dictionary<string, object> { { "filter", "{ SessionKey -in $0 }" } },
                    new Dictionary<string, object> { { "$0", sessionKeys } },
                    new string[] { "Uid" },
                    0,
                    BrokerClientWrapper.MaxBrokerResultCount,
                    false,
                    out totalRecords);

            Utilities.Log.TraceEntryExit("GetSessionUidBySessionKey returned.");
            // Uids follow the broker's result order. A key with no matching session adds nothing,
            // so the result can be shorter than sessionKeys.
            return sessions.Select(session => session.Uid).ToArray();
        }

        /// <summary>
        /// Get the Session  based on SessionKeys
        /// </summary>
        /// <param name="sessionKeys">session keys of sessions to be queried</param>
        /// <param name="attributes">properties to be returned</param>
        /// <returns>desktop sessions</returns>
        public Session[] GetSessionsBySessionKeys(string[] sessionKeys, string[] attributes)
        {
            Utilities.Log.TraceEntryExit("GetSessionsBySessionKeys called.");

            int totalRecords = 0;
            // This is the same -in lookup as GetSessionUidBySessionKey. It is capped at 1000
            // sessions and fills only the requested attributes.
            Bkr.Session[] sessions =
                this.client.GetBrokerObjects<Bkr.Session>(
                    new Dictionary<string, object> { { "filter", "{ SessionKey -in $0 }" } },
                    new Dictionary<string, object> { { "$0", sessionKeys } },
                    attributes,
                    0,
                    BrokerClientWrapper.MaxBrokerResultCount,
                    false,
                    out totalRecords);

            Utilities.Log.TraceEntryExit("GetSessionsBySessionKeys returned.");
            return sessions.Select(session => new Session(session, this.ServiceAddress.Version)).ToArray();
        }

        /// <summary>
        /// returns delivery group name
        /// </summary>
        /// <param name="groupId">groupId</param>
        /// <returns>delivery group name</returns>
        public string GetDeliveryGroupName(string groupId)
        {
            Utilities.Log.TraceEntryExit("GetDeliveryGroupName called. groupId={0}", groupId);

            int groupUid = ConvertParameterToInt(groupId, "groupId");
            string name = this.client.GetDeliveryGroupByUid(groupUid).Name;
            Utilities.Log.TraceEntryExit("GetDeliveryGroupName returning.");
            return name;
        }
     
        /// <summary>
        /// returns delivery group name based on unique group Uid.
        /// </summary>
        /// <param name="groupUUid">groupUUid</param>
        /// <returns>delivery group name</returns>
        public string GetDeliveryGroupNameByUniqueUid(string groupUUid)
        {
            Utilities.Log.TraceEntryExit("GetDeliveryGroupNameByUniqueUid called. groupId={0}", groupUUid);
            string name = this.client.GetDeliveryGroupByUniqueUid(groupUUid).Name;
            Utilities.Log.TraceEntryExit("GetDeliveryGroupNameByUniqueUid returning.");
            return name;
        }

        /// <summary>
        /// Returns a collection of delivery groups whichever is specified
        /// </summary>
        /// <param name="deliveryGroupIds">Delivery group Ids</param>
        /// <param name="multisession">multisession</param>
        /// <param name="deliveryGroupProperties">delivery group properties</param>
        /// <returns>collection of delivery groups</returns>
        public Collection<VMUsageDeliveryGroup> GetDeliveryGroups(
            string[] deliveryGroupIds, 
            bool multisession, 
            DeliveryGroupProperty[] deliveryGroupProperties)
        {
            Utilities.Log.TraceEntryExit("GetDeliveryGroups called");
            int sessionSupport = multisession ? 1 : 0;
            Collection<VMUsageDeliveryGroup> deliveryGroupCollection = new Collection<VMUsageDeliveryGroup>();
            // deliveryGroupProperties must not be null, because the conversion loops over it.
            string[] desiredProperties = ConvertDeliveryGroupPropertiesToString(deliveryGroupProperties);

            // Get Delivery group based on sessionSupport
            // sessionSupport = 1 (multisession) and 0 (SingleSession) and deliveryGroupProperties
            if (deliveryGroupIds == null || deliveryGroupIds.Count() == 0)
            {
                // With no ids, all groups are fetched by SessionSupport: 1 for multisession, 0 for
                // single-session.
                var args = new Dictionary<string, object> { { "SessionSupport", sessionSupport } };
                Bkr.DesktopGroup[] desktopGroups = this.client.GetDeliveryGroups(args, desiredProperties, true);

                foreach (Bkr.DesktopGroup group in desktopGroups)
                {
                    deliveryGroupCollection.Add(new VMUsageDeliveryGroup(group, multisession));
                }
            }
            else
            {
                foreach (var deliveryGroupId in deliveryGroupIds)
                {
                    // Ids are matched by UUID with one broker call each. SessionSupport is not
                    // filtered on this path, although multisession is still passed to each result.
                    // Ids with no match are skipped, and only the first match per id is kept.
                    var args = new Dictionary<string, object> { { "UUID", deliveryGroupId } };
                    Bkr.DesktopGroup[] desktopGroups = this.client.GetDeliveryGroups(args, desiredProperties, true);
                    if (desktopGroups != null && desktopGroups.Count() > 0)
                    {
                        deliveryGroupCollection.Add(new VMUsageDeliveryGroup(desktopGroups[0], multisession));
                    }
                }
            }

            Utilities.Log.TraceEntryExit("GetDeliveryGroups returning");
            return deliveryGroupCollection;
        }

        /// <summary>
        /// returns all delivery groups in the broker inventory
        /// </summary>
        /// <param name="deliveryGroupProperties">delivery group properties for which the values are desired</param>
        /// <returns>collection of delivery groups</returns>
        public Collection<DeliveryGroup> GetAllDeliveryGroups(DeliveryGroupProperty[] deliveryGroupProperties)
        {
            Utilities.Log.TraceEntryExit("GetAllDeliveryGroups called. ");
            string[] desiredProperties = ConvertDeliveryGroupPropertiesToString(deliveryGroupProperties);
            Collection<DeliveryGroup> deliveryGroupCollection = new Collection<DeliveryGroup>();
            Bkr.DesktopGroup[] desiredDesktopGroups = this.client.GetBrokerObjects<Bkr.DesktopGroup>(desiredProperties, true);
            foreach (Bkr.DesktopGroup desktopGroup in desiredDesktopGroups)
            {
                deliveryGroupCollection.Add(new DeliveryGroup(desktopGroup));
            }

            Utilities.Log.TraceEntryExit("GetAllDeliveryGroups returning.");
            return deliveryGroupCollection;
        }        

        /// <summary>
        /// Gets a hypervisor connection
        /// </summary>
        /// <param name="connectionId">connectionId</param>
        /// <returns>hypervisor connection</returns>
        public HypervisorConnection GetHypervisorConnection(string connectionId)
        {
            Utilities.Log.TraceEntryExit("GetHypervisorConnection called. connectionId={0}", connectionId);
            int uid = ConvertParameterToInt(connectionId, "connectionId");
            var retval = new HypervisorConnection(this.client.GetHypervisorConnectionByUid(uid));
            Utilities.Log.TraceEntryExit("GetHypervisorConnection returning.");
            return retval;
        }

        /// <summary>
        /// Return all hypervisor connections 
        /// </summary>
        /// <returns>collection of hypervisor connections</returns>
        public ICollection<HypervisorConnection> GetHypervisorConnections()
        {
            Utilities.Log.TraceEntryExit("GetHypervisorConnections called");
            ICollection<HypervisorConnection> hypervisorConnectionCollection = new Collection<HypervisorConnection>();
            Bkr.HypervisorConnection[] hypervisorConnections = this.client.GetBrokerObjects<Bkr.HypervisorConnection>();

            foreach (Bkr.HypervisorConnection hypervisorConnection in hypervisorConnections)
            {
                hypervisorConnectionCollection.Add(new HypervisorConnection(hypervisorConnection));
            }

            Utilities.Log.TraceEntryExit("GetHypervisorConnections returning");
            return hypervisorConnectionCollection;
        }

        /// <summary>
        /// Retrieves the icon from the broker database for the given id
        /// </summary>
        /// <param name="iconId">iconId</param>
        /// <returns> Icon data converted into string format</returns>
        public byte[] GetBrokerIcon(int iconId)
        {
            Utilities.Log.TraceEntryExit("GetBrokerIcon called.");
            byte[] iconData = null;
            Bkr.Icon iconObject = this.client.GetIconObjectByIconUid(iconId);
            Utilities.Log.TraceMsg("Successfully got an icon object from broker for id : {0}", iconId);

            if (iconObject != null)
            {
                if (!string.IsNullOrEmpty(iconObject.EncodedIconData))
                {
                    // Convert.FromBase64String throws FormatException if the encoded data is not
                    // valid Base64.
                    iconData = Convert.FromBase64String(iconObject.EncodedIconData);
                    Utilities.Log.TraceMsg("Successfully converted encoded string to bytes for icon id : {0}", iconId);
                }
                else
                {
                    Utilities.Log.TraceErr("iconObject.EncodedIconData cannot be null or empty");
                    throw new ArgumentException("iconObject.EncodedIconData cannot be null or empty");
                }
            }
            else
            {
                Utilities.Log.TraceErr("iconObject got from broker cannot be null");
                throw new ArgumentException("iconObject got from broker cannot be null");
            }

            Utilities.Log.TraceEntryExit("GetBrokerIcon returning.");
            return iconData;
        }

        /// <summary>
        /// Returns the list of Hypervisor alerts for the controller
        /// </summary>
        /// <returns>Collection of Hypervisor alert object</returns>
        public ICollection<HypervisorAlert> GetHypervisorAlerts()
        {
            Utilities.Log.TraceEntryExit("GetHypervisorAlerts is called");
            Bkr.HypervisorAlert[] alertList = this.client.GetAllHypervisorAlerts();
            return ValidateHypervisorAlerts(alertList);
        }

        /// <summary>
        /// Returns the hypervisor alerts based on the host server name
        /// </summary>
        /// <param name="hypervisorConnectionId">hypervisor connection ids</param>
        /// <param name="hypervisorServerName">Server Name of which the alerts are required</param>
        /// <returns>Collection of Hypervisor alert object</returns>
        public ICollection<HypervisorAlert> GetHypervisorAlertsByServerName(string hypervisorConnectionId, string hypervisorServerName)
        {
            Utilities.Log.TraceEntryExit("GetHypervisorAlertsByServerName is called");
            int uid = ConvertParameterToInt(hypervisorConnectionId, "hypervisorConnectionId");
            Bkr.HypervisorAlert[] alertList = this.client.GetHypervisorAlerts(uid, hypervisorServerName);
            return ValidateHypervisorAlerts(alertList);
        }

        /// <summary>
        /// Returns a list of broker controllers
        /// </summary>
        /// <param name="properties">property for which the value is being requested.</param>
        /// <returns>returns a list of broker controllers</returns>
        public ICollection<Controller> GetAllControllers(string[] properties)
        {
            Utilities.Log.TraceEntryExit("GetAllControllers called.");
            ICollection<Controller> result = new Collection<Controller>();
            Bkr.Controller[] controllers = this.client.GetBrokerObjects<Bkr.Controller>(properties, false);
            foreach (Bkr.Controller eachController in controllers)
            {
                result.Add(new Controller(eachController));
            }

            Utilities.Log.TraceEntryExit("GetAllControllers returning");
            return result;
        }

        /// <summary>
        /// Return a list of all broker controllers and their versions.
        /// </summary>
        /// <returns>returns a list of broker controllers and their versions.</returns>
        public ICollection<Controller> GetControllerVersions()
        {
            Utilities.Log.TraceEntryExit("GetControllerVersions called.");
            ICollection<Controller> result = new Collection<Controller>();
            // Only ControllerVersion and DNSName are requested from the broker.
            var controllers = this.client.GetBrokerObjects<Bkr.Controller>(
                new[]
                {
                    "ControllerVersion",
                    "DNSName"
                },
                false);
            foreach (Bkr.Controller controller in controllers)
            {
                // DnsName is stored upper-cased with the invariant culture. A null DNSName throws
                // NullReferenceException here.
                var dnsName = controller.DNSName.ToUpperInvariant();
                result.Add(new Controller { DnsName = dnsName, Version = controller.ControllerVersion });
            }

            Utilities.Log.TraceEntryExit("GetControllerVersions returning");
            return result;
        }

        /// <summary>
        /// Returns a Guid representing the SDK that was connected to
        /// </summary>
        /// <param name="majorVersion">the sdk major version this connector is connecting to</param>
        /// <param name="version">the sdk version this connector is connecting to</param>
        /// <returns>Guid representing the SDK that was connected to</returns>
        public Guid GetSdkDetails(out int majorVersion, out Version version)
        {
            Utilities.Log.TraceEntryExit("GetSdkDetails called.");
            Guid guid = this.client.GetSdkDetails(out majorVersion, out version);
            Utilities.Log.TraceEntryExit("GetSdkDetails returning");
            return guid;
        }

        /// <summary>
        /// Queues a command to reset the User Profiles in all known VDAs.
        /// </summary>
        /// <param name="userId">userId</param>
        /// <param name="userName">user Name</param>
        /// <param name="commandName">command Name</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        public void QueueResetUserProfile(string userId, string userName, string commandName, Guid loggingId)
        {
            Bkr.DesktopGroup[] groupCollection;
            Utilities.Log.TraceEntryExit("QueueResetUserProfile called with {0}, {1}.", userId, userName);
            // The command targets userName, carries userId as its data and is sent on the LogOn
            // trigger.
            var args = new Dictionary<string, object>
                                                           {
                                                               { "User", userName},
                                                               { "CommandData", userId },
                                                               { "SendTrigger", Bkr.MachineCommandTrigger.LogOn }
                                                           };
            // Every delivery group on the broker is listed, so the reset is queued for all of
            // them.
            groupCollection = this.client.GetBrokerObjects<Bkr.DesktopGroup>();
            var groupList = new List<Bkr.SdkObjectReference>();
            foreach (Bkr.DesktopGroup group in groupCollection)
            {
                // Each group is referenced by its Uid as a unique id of type DesktopGroup.
                var groupReference = new Bkr.SdkObjectReference()
                {
                    IsUniqueId = true,
                    TypeName = "DesktopGroup",
                    PropertyName = "Uid",
                    PropertyValue = group.Uid
                };
                groupList.Add(groupReference);
            }

            // DesktopGroups is added only after the loop. With no groups on the broker it is an
            // empty array.
            args.Add("DesktopGroups", groupList.ToArray());
            this.client.NewMachineCommand("UserProfileManager", commandName, args, loggingId);
            Utilities.Log.TraceEntryExit("QueueResetUserProfile returning.");
        }

        /// <summary>
        /// Executes synchronous command on VM agent
        /// </summary>
        /// <param name="machineUid">Uid of the machine</param>
        /// <param name="category">The category where the command belongs</param>
        /// <param name="commandName">The that command needs to be executed</param>
        /// <param name="commandData">The data that needs to be sent with the command</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        /// <returns>Response of the command</returns>
        public byte[] ExecuteSynchronousCommand(int machineUid, string category, string commandName, byte[] commandData, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("ExecuteSynchronousCommand Called");

            // The single command is sent as a one-entry map keyed by commandName.
            var args = new Dictionary<string, byte[]>
                            {
                                { commandName, commandData }
                            };

            Collection<SynchronousCommandResponse> commandResults = this.client.NewMachineSynchronousCommand(category, machineUid, args, loggingId);
            // Only the first response's status is checked. A null or empty result, or a Fail
            // status, throws CommunicationException naming the command.
            if (commandResults == null || commandResults.Count == 0 || commandResults[0].CommandStatus == PluginSynchronousMessageSuccessStatus.Fail)
            {
                string errorMsg = string.Format(CultureInfo.CurrentCulture, "Failed to execute broker synchronous command={0}", commandName);
                Utilities.Log.TraceErr(errorMsg);
                throw new CommunicationException(errorMsg);
            }

            Utilities.Log.TraceEntryExit("ExecuteSynchronousCommand: returning");
            // The first result's response bytes are returned, and any further results are not
            // looked at.
            return commandResults[0].CommandResponse;
        }

        /// <summary>
        /// Executes synchronous command on VM agent
        /// </summary>
        /// <param name="machineUid">Uid of the machine</param>
        /// <param name="category">The category where the command belongs</param>
        /// <param name="commandList">list of commands</param>
        /// <param name="loggingId">loggingId to track operation across DDC-BDF components</param>
        /// <returns>Response of the command</returns>
        public Collection<SynchronousCommandResponse> ExecuteSynchronousCommand(int machineUid, string category, Dictionary<string, byte[]> commandList, Guid loggingId)
        {
            Utilities.Log.TraceEntryExit("ExecuteSynchronousCommand Called");

            Collection<SynchronousCommandResponse> commandResults = this.client.NewMachineSynchronousCommand(category, machineUid, commandList, loggingId);
            // Only a null or empty result throws here. Per-command Fail statuses are left for the
            // caller to inspect in the returned collection.
            if (commandResults == null || commandResults.Count == 0)
            {
                string errorMsg = string.Format(CultureInfo.CurrentCulture, "Failed to execute broker synchronous commands");
                Utilities.Log.TraceErr(errorMsg);
                throw new CommunicationException(errorMsg);
            }

            Utilities.Log.TraceEntryExit("ExecuteSynchronousCommand: returning");
            return commandResults;
        }

        /// <summary>
        /// Returns broker scoped object (Machine or session) based on DG id.
        /// Will be used in the access by scope UI for delivery group access.
        /// This API will be used if the delivery group is directly scoped to an object.
        /// </summary>
        /// <param name="deliveryGroupId">delivery Group Id</param>
        /// <returns>returns scope name to which group is directly scoped</returns>
        public HashSet<string> GetBrokerScopedObjectByDeliveryGroup(string deliveryGroupId)
        {
            Utilities.Log.TraceEntryExit("GetBrokerScopedObjectByDeliveryGroup called with deliveryGroupID : {0}", deliveryGroupId);
            HashSet<string> scopeNameCollection = new HashSet<string>();
            var args = new Dictionary<string, object>();
            args.Add("ObjectId", deliveryGroupId);
            args.Add("ObjectType", Bkr.ScopedObjectType.DesktopGroup);
            int totalRecords = 0;
            // At most 1000 scoped objects are read for the group.
            Bkr.ScopedObject[] scopedObject = this.client.GetBrokerObjects<Bkr.ScopedObject>(args, null, null, 0, BrokerClientWrapper.MaxBrokerResultCount, false, out totalRecords);
            foreach (var result in scopedObject)
            {
                // The HashSet drops repeated scope names, so each name is returned once.
                scopeNameCollection.Add(result.ScopeName);
            }

            return scopeNameCollection;
        }

        /// <summary>
        /// Returns session Keys associated with machine sids. For every session 
        /// now we also have a new session key which is the unique identifier besides session Uid
        /// </summary>
        /// <param name="machineSids">machine sids</param>
        /// <returns>list of session keys</returns>
        public string[] GetSessionsKeysFromMachineSids(string[] machineSids)
        {
            int totalRecords = 0;
            // Sessions are matched by machine SID with -in. One page of up to 1000 sessions is
            // read, and only SessionKey is requested.
            Bkr.Session[] sessions =
                this.client.GetBrokerObjects<Bkr.Session>(
                    new Dictionary<string, object> { { "filter", "{ DesktopSID -in $0 }" } },
                    new Dictionary<string, object> { { "$0", machineSids } },
                    new string[] { "SessionKey" },
                    0,
                    BrokerClientWrapper.MaxBrokerResultCount,
                    false,
                    out totalRecords);
            return sessions.Select(session => session.SessionKey.ToString()).ToArray();
        }

        /// <summary>
        /// Searches for unique endpoint names within the broker database for the specified search string
        /// </summary>
        /// <param name="endpointId"> search string. Can include standard broker wildcard characters
        /// for searching based on the end of the string (--Hij[kl]*) and for
        /// searching for partial results within the string (*Hij[kl]*)</param>
        /// <param name="limit">the maximum number of unique endpoint names returned</param>
        /// <returns>unique endpoint names found</returns>
        public ICollection<string> SearchEndpointNames(string endpointId, int limit)
        {
            Utilities.Log.TraceEntryExit("SearchEndpointNames called endpointId={0} Limit={1}", endpointId, limit);
            // endpointId must not be null, since Trim is called on it. Unlike SearchMachines, the
            // text is not checked, so wildcards from the caller reach the broker as written: "
            // PC[12] " becomes "*PC[12]*".
            var filter = ConvertToWildcardFilter(endpointId.Trim());

            ICollection<string> endpointNames = null;
            // We have two different code paths to cater to multiple brokers.
            // We differentiate based on version number. In prod we can have
            // either CloudPortal or back end or xenapp or sandbox environment.
            // all of these have a no of versions- XA/XD 7.0, FB, Rambo in CloudPortal and other environments.
            // so a broker can be at any of these versions.
            // to cater to these different environments we need different code path.
            // check in terms of broker version
            if (Utilities.VersionUtil.IsVersionBelowArthur(this.ServiceAddress.Version))
            {
                var args = new Dictionary<string, object>() 
                    {
                        { "ClientName", filter }, 
                        { "SortBy", "+ClientName" }
                    };

                var attributes = new string[] { "ClientName" };
                // limit caps sessions on this path, not names, so fewer names than limit can come
                // back.
                Bkr.Session[] sessionList = this.client.GetBrokerObjects<Bkr.Session>(
                                                args, 
                                                attributes, 
                                                limit);

                /* The broker will with ("limit") (i.e. 10000) sessions first then the client will be created from that list the result could be slightly smaller with duplicated names. */
                endpointNames = new Collection<string>(sessionList.Where(session => !string.IsNullOrEmpty(session.ClientName)).Select(session => session.ClientName).ToArray());
            }
            else
            {
               //// grouping is introduced for better performance.
               //// The earlier API get session and group the results now is obsolete for this AP and we have new 
               //// API to get the unique endpoints directly via the group API.
               //// All the Broker APIs have been checked for performance.
                var args = new Dictionary<string, object>() 
                    {
                        { "ClientName", filter },
                        { "SortBy", "+Name" }
                    };
                int totalRecords = 0;
                // Grouping by ClientName yields each endpoint name once, and limit caps the number
                // of groups.
                Bkr.GroupInfo[] result = this.client.GroupBrokerObjectsByProperty<Bkr.Session>(
                         "ClientName",
                         args,
                         null,
                         limit,
                         out totalRecords);

                endpointNames = new Collection<string>(result.Where(session => !string.IsNullOrEmpty(session.Name)).Select(session => session.Name).ToArray());
            }

            Utilities.Log.TraceEntryExit("SearchEndpointNames returning.. endpointId={0}", endpointId);
            return endpointNames;
        }

        /// <summary>
        /// Returns icon uid for the specified application name
        /// </summary>
        /// <param name="applicationName"> application name of the application whose icon uid is needed </param>
        /// <returns>icon uid for the specified application name</returns>
        public int GetIconUidByApplicationName(string applicationName)
        {
            int iconUid;
            string[] attributes = new string[] { "IconUid" };
            var application = this.client.GetApplicationByName(applicationName, attributes);
            // Same fallback as in GetResources: with no IconUid on the application, the site's
            // delivery group icon is used.
            if (application.IconUid.HasValue)
            {
                iconUid = application.IconUid.Value;
            }
            else
            {
                var site = this.client.GetSite();
                iconUid = site.DesktopGroupIconUid;
            }

            return iconUid;
        }

        /// <summary>
        /// Gets hosted application instances for a session
        /// </summary>
        /// <param name="sessionKey">Session UID to return information for</param>
        /// <returns>Collection of application instance</returns>
        public Collection<ApplicationInstance> GetHostedApplications(string sessionKey)
        {
            // Only Produce This Data For Arthur and above
            if (Utilities.VersionUtil.IsVersionBelowArthur(this.ServiceAddress.Version))
            {
                // Brokers below Arthur get null rather than an empty collection, so callers must
                // test for null.
                return null;
            }

            string[] instanceAttributes = new string[] { "ApplicationUid" };
            Bkr.ApplicationInstance[] appInstances = this.client.GetRunningHostedApplicationsBySessionKey(sessionKey, instanceAttributes);

            Collection<ApplicationInstance> instances = new Collection<ApplicationInstance>();
            string[] appAttributes = new string[] 
                                         { 
                                             "Uid", 
                                             "PublishedName",
                                             "ApplicationName",
                                             "AdminFolderName",
                                             "BrowserName",
                                             "Name"
                                         };
            foreach (Bkr.ApplicationInstance appInstance in appInstances)
            {
                // This makes one broker call per running instance to fetch the application's
                // display fields.
                Bkr.Application app = this.client.GetHostedApplicationByApplicationId(appInstance.ApplicationUid.ToString(CultureInfo.InvariantCulture), appAttributes);
                // The display name falls back to Name when PublishedName is empty. The admin name
                // falls back to BrowserName when ApplicationName is empty.
                var instance = new ApplicationInstance()
                {
                    Id = app.Uid.ToString(CultureInfo.InvariantCulture),
                    Name = !string.IsNullOrEmpty(app.PublishedName) ? app.PublishedName : app.Name,
                    AdminName = !string.IsNullOrEmpty(app.ApplicationName) ? app.ApplicationName : app.BrowserName,
                    FolderPath = app.AdminFolderName 
                };
                instances.Add(instance);
            }

            return instances;
        }

        /// <summary>
        /// Gets the sessions using the endpoint connector.
        /// </summary>
        /// <param name="endpointId">endpoint ID</param>
        /// <returns>sessions on the endpoint selected</returns>
        public ICollection<Session> GetEndpointSessions(string endpointId)
        {
            Utilities.Log.TraceEntryExit("GetEndpointSessions called.");
            ICollection<Session> sessionsList = new Collection<Session>();
            Bkr.Session[] sessions = this.client.GetSessionsByClientName(endpointId);
            foreach (Bkr.Session session in sessions)
            {
                sessionsList.Add(new Session(session, this.ServiceAddress.Version));
            }

            Utilities.Log.TraceEntryExit("GetEndpointSessions returning");
            return sessionsList;
        }

        /// <summary>
        /// Gets the count of sessions using the endpoint connector.
        /// </summary>
        /// <param name="endpointId">endpoint ID</param>
        /// <returns>count of sessions on the endpoint selected</returns>
        public int GetEndpointSessionsCount(string endpointId)
        {
            Utilities.Log.TraceEntryExit("GetEndpointSessionsCount called endpointId = {0}", endpointId);

            int sessionCount = 0;
            // The ClientName value is used as given, with no wildcard added, so only an exact name
            // matches.
            var args = new Dictionary<string, object>() 
                    {
                        { "ClientName", endpointId }, 
                    };

            if (Utilities.VersionUtil.IsVersionBelowArthur(this.ServiceAddress.Version))
            {
                var attributes = new string[] { "SessionState" };
                // on the broker side since we are not sorting and grouping we also need ot specify proper attributes.
                Bkr.Session[] sessions = this.client.GetBrokerObjects<Bkr.Session>(
                    args,
                    attributes,
                    false);

                // Every matching session is returned and counted. Only SessionState is requested
                // for each one.
                sessionCount = sessions.Length;
            }
            else
            {
                //// directly group it by client name so that we get  count
                //// earlier we used to get all results and iterate and count. The same is now obsoleted its a 
                //// lot expensive operation.
                int totalRecords = 0;
                Bkr.GroupInfo[] result = this.client.GroupBrokerObjectsByProperty<Bkr.Session>(
                         "ClientName",
                         args,
                         null,
                         1,
                         out totalRecords);

                // Grouping on one exact ClientName with a limit of 1 gives at most one group, and
                // its Count is the session count. With no group the count stays 0.
                if (result != null && result.Count() != 0 && result[0] != null)
                {
                    sessionCount = result[0].Count;
                }
            }

            Utilities.Log.TraceEntryExit("GetEndpointSessionsCount returning...");
            return sessionCount;
        }

        /// <summary>
        /// Converts selected values of DeliveryGroupProperty into its corresponding string attribute
        /// </summary>
        /// <param name="deliveryGroupProperties">the delivery group properties</param>
        /// <returns>string attribute</returns>
        private static string[] ConvertDeliveryGroupPropertiesToString(DeliveryGroupProperty[] deliveryGroupProperties)
        {
            Collection<string> properties = new Collection<string>();
            foreach (DeliveryGroupProperty property in deliveryGroupProperties)
            {
                // Each property is mapped through Converters.DeliveryGroupPropertyEnum, and the
                // output keeps the input order.
                properties.Add(Converters.DeliveryGroupPropertyEnum[property]);
            }

            return properties.ToArray<string>();
        }

        /// <summary>
        /// Retrieve a given machine property value for list of machines
        /// </summary>
        /// <param name="propertyName">machine property to retrieve</param>
        /// <param name="machineIds">list of machine ids to retrieve machine attributes from</param>
        /// <returns>values presented as GroupInfo</returns>
        private Bkr.GroupInfo[] GetMachinePropertyValues(string propertyName, string[] machineIds)
        {
            Utilities.Log.TraceEntryExit("GetMachinePropertyValues called");
            int totalRecords;
            var args = new Dictionary<string, object>();
            var resultArgs = new Dictionary<string, object>();

            string filter = string.Empty;
            ////// filter= "{  ( ( SID -in $SIDs ) ) }"
            filter = string.Format(
                                CultureInfo.InvariantCulture,
                                    "{{ {0} ( ( SID -in $SIDs ) ) }}",
                                        filter);
            ////// args = { {"Filter", filter } }
            args["Filter"] = filter;
            ////// resultArgs = { {"$SIDs", {id1, id2, id3} } }
            resultArgs["$SIDs"] = machineIds;

            // Results are grouped by propertyName, so each GroupInfo.Name is one distinct value of
            // that property among the machines whose SID is in machineIds. At most 1000 groups
            // come back, which is why SetMaintenanceMode and InitiatePowerAction split their input
            // into batches of 1000 SIDs.
            Bkr.GroupInfo[] result = this.client.GroupBrokerObjectsByProperty<Bkr.Machine>(
                                                         propertyName,
                                                         args,
                                                         resultArgs,
                                                         BrokerClientWrapper.MaxBrokerResultCount,
                                                         out totalRecords);
            Utilities.Log.TraceEntryExit("GetMachinePropertyValues returning");
            return result;
        }

        /// <summary>
        /// Returns the Hypervisors alert based on the triggertime of the alert
        /// </summary>
        /// <param name="alertList">hypervisor alert list</param>
        /// <returns>Collection of Hypervisor alert object</returns>
        private static ICollection<HypervisorAlert> ValidateHypervisorAlerts(Bkr.HypervisorAlert[] alertList)
        {
            Utilities.Log.TraceEntryExit("ValidateHypervisorAlerts called");
            ICollection<HypervisorAlert> alertCollection = new Collection<HypervisorAlert>();

            foreach (Bkr.HypervisorAlert alert in alertList)
            {
                // Trigger Interval is the time taken for an alert to expire
                // If the sum of alert time and trigger interval is less than the current time then
                // that alert has expired and we shouldnt get that in DMC. 
                if (alert.TriggerInterval != null)
                {
                    DateTime timestamp = alert.Time;
                    // An alert is dropped once Time plus TriggerInterval is earlier than now.
                    // Example: Time 10:00 with a 30-minute interval is dropped at 10:31 and kept
                    // at 10:29. An alert with no interval is always kept. DateTime comparison
                    // ignores Kind, so Time is read as UTC here.
                    if (timestamp.Add(alert.TriggerInterval.Value).CompareTo(DateTime.UtcNow) < 0)
                    {
                        continue;
                    }
                }

                alertCollection.Add(new HypervisorAlert(alert));
            }

            Utilities.Log.TraceEntryExit("ValidateHypervisorAlerts returning");
            return alertCollection;
        }

        /// <summary>
        /// Convert a string parameter to int
        /// </summary>
        /// <param name="id">string ID</param>
        /// <param name="parameterName">parameter name(used in exception message)</param>
        /// <returns>converted value</returns>
        private static int ConvertParameterToInt(string id, string parameterName)
        {
            if (id == null)
            {
                throw new ArgumentNullException(parameterName);
            }

            int result;
            // int.TryParse uses NumberStyles.Integer with the current culture, so " 42 " and "-42"
            // are accepted. "4.2" and values beyond Int32 give ArgumentException naming
            // parameterName. A null id gets ArgumentNullException before this.
            if (!int.TryParse(id, out result))
            {
                string errorString = string.Format(CultureInfo.CurrentCulture, Obrotro.Dmc.Resources.Connector.Broker.ErrorMessages.ParameterShouldBeInteger, parameterName);
                throw new ArgumentException(errorString, parameterName);
            }

            return result;
        }

        /// <summary>
        /// Return search string with wild card character
        /// </summary>
        /// <param name="filter">filter to be converted to wildcardFiter</param>
        /// <returns>converted wild card filter</returns>
        private static string ConvertToWildcardFilter(string filter)
        {
            // Wraps the text for a contains match: "abc" becomes "*abc*".
            return '*' + filter + '*';
        }

        /// <summary>
        /// Converts DMC power action into broker power management action.
        /// </summary>
        /// <param name="action">power action</param>
        /// <returns>power management action</returns>
        private static Bkr.PowerManagementAction ConvertToPowerManagementAction(PowerAction action)
        {
            // ForcedRestart maps to Reset, ForcedShutdown to TurnOff and Start to TurnOn. The
            // other actions map by the same name, and any value not listed throws
            // ArgumentException.
            switch (action)
            {
                case PowerAction.ForcedRestart:
                    return Bkr.PowerManagementAction.Reset;
                case PowerAction.ForcedShutdown:
                    return Bkr.PowerManagementAction.TurnOff;
                case PowerAction.Restart:
                    return Bkr.PowerManagementAction.Restart;
                case PowerAction.Resume:
                    return Bkr.PowerManagementAction.Resume;
                case PowerAction.Shutdown:
                    return Bkr.PowerManagementAction.Shutdown;
                case PowerAction.Start:
                    return Bkr.PowerManagementAction.TurnOn;
                case PowerAction.Suspend:
                    return Bkr.PowerManagementAction.Suspend;
                default:
                    string errorMsg = string.Format(CultureInfo.CurrentCulture, Obrotro.Dmc.Resources.Connector.Broker.ErrorMessages.InvalidPowerAction, action);
                    throw new ArgumentException(errorMsg, "action");
            }
        }

        #region IDisposable

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // A subclass that overrides Dispose(bool) should call the base method, so that the
            // client is still disposed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs application-defined tasks associated with 
        /// freeing, releasing, or resetting unmanaged/managed resources.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The client is disposed only on the disposing path, where touching other managed
                // objects is allowed.
                client.Dispose();
            }
        }

        #endregion
    }
}
