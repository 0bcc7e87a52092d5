namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.Connector.ConfigLogging.Wcf;
    using Obrotro.Dmc.Connector.MonitoringService;
    using Obrotro.Dmc.DirectorVdaPlugin;
    using Obrotro.Dmc.Resources.Service;
    using Obrotro.Dmc.Vda.Command;
    using Obrotro.Dmc.WebService.Utilities;
    using Obrotro.Dmc.WebService.Wmi;
    using Obrotro.Monitoring.Repository;
    using Repository = Obrotro.Monitoring.Repository.Enums;

    /// <summary>
    /// Director Console Data Access Object for delivery-controller sites: the start-up data, users,
    /// a session's details, its task manager and its control, and the client endpoints.
    /// </summary>
    public partial class XDConsoleDao
    {
        /// <summary>
        /// The number of search results returned to the console (one more is asked to tell whether there are more).
        /// </summary>
        private static readonly int NumberOfSearchResults = ConfigStore.GetIntValue("UI.GlobalSearchMaxResults", 20);

        /// <summary>
        /// How far back the user's and the delivery group's average logon durations are taken, in
        /// days: the time range a site allows without the extended time range licence.
        /// </summary>
        private const int AverageLogOnDurationDays = 7;

        /// <summary>
        /// The directory attributes read for a user's details: the phone, the mail and the others shown as they are.
        /// </summary>
        private static readonly string[] UserDetailsAttributes = { "telephoneNumber", "mail", "displayName", "title", "department", "physicalDeliveryOfficeName" };

        #region Initialization and users

        /// <summary>
        /// Gets the data the dashboard needs at start-up: the sites the administrator may use.
        /// </summary>
        /// <returns>Initialization data holding one entry per site of the session</returns>
        public InitializationData GetInitializationData()
        {
            Log.TraceEntryExit("XDConsoleDao GetInitializationData() called");

            InitializationData returnData = new InitializationData();
            if (this.sessionData.SitesById != null)
            {
                foreach (SiteInfo site in this.sessionData.SitesById.Values)
                {
                    returnData.Sites.Add(new SiteData(site));
                }
            }

            Log.TraceEntryExit("XDConsoleDao GetInitializationData() returning {0} sites", returnData.Sites.Count);
            return returnData;
        }

        /// <summary>
        /// Gets a user from the directory.
        /// </summary>
        /// <param name="userId">The user SID</param>
        /// <returns>The user's account name, full name and SID</returns>
        public UserData GetUser(string userId)
        {
            Log.TraceEntryExit("XDConsoleDao GetUser(string userId) called");
            CheckArgument("userId", userId);

            UserEntry user = this.connectorFactory.GetADConnectorForSid(userId).Invoke(i => i.GetUserData(userId));
            if (user == null)
            {
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "User not found: {0}", userId));
            }

            UserData returnData = new UserData
            {
                Name = AccountName(user.DomainName, user.SamAccountName),
                FullName = user.DisplayName,
                Sid = user.SidString
            };

            Log.TraceEntryExit("XDConsoleDao GetUser(string userId) returning");
            return returnData;
        }

        /// <summary>
        /// Gets a user's details from the directory.
        /// </summary>
        /// <param name="userId">The user SID</param>
        /// <returns>The user's account name, phone, mail and other directory properties</returns>
        public UserADDetailsData GetUserDetails(string userId)
        {
            Log.TraceEntryExit("XDConsoleDao GetUserDetails(string userId) called");
            CheckArgument("userId", userId);

            ConnectorWrapper<IADConnector> adConnector = this.connectorFactory.GetADConnectorForSid(userId);
            UserEntry user = adConnector.Invoke(i => i.GetUserData(userId));
            if (user == null)
            {
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "User not found: {0}", userId));
            }

            Collection<NameValueData> properties = adConnector.Invoke(i => i.GetUserDetails(userId, UserDetailsAttributes));

            UserADDetailsData returnData = new UserADDetailsData(userId);
            returnData.Username = AccountName(user.DomainName, user.SamAccountName);
            foreach (NameValueData property in properties)
            {
                if (string.Equals(property.Name, "telephoneNumber", StringComparison.OrdinalIgnoreCase))
                {
                    returnData.Phone = property.Value;
                }
                else if (string.Equals(property.Name, "mail", StringComparison.OrdinalIgnoreCase))
                {
                    returnData.Email = property.Value;
                }
                else
                {
                    returnData.ADProperties.Add(property);
                }
            }

            Log.TraceEntryExit("XDConsoleDao GetUserDetails(string userId) returning");
            return returnData;
        }

        #endregion

        #region A user's resources

        /// <summary>
        /// Gets one of the user's resources on a site: the session's machine, the machine assigned
        /// to the user or the delivery group.
        /// </summary>
        /// <param name="userId">The user SID</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="deliveryGroupId">Delivery group Id</param>
        /// <param name="machineId">The machine SID, or none</param>
        /// <param name="sessionId">The session key, or none</param>
        /// <returns>The user's resource</returns>
        public UserFMAVirtualResourceData GetUserFMAVirtualResource(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("XDConsoleDao GetUserFMAVirtualResource(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId) called");
            CheckArgument("userId", userId);
            CheckArgument("siteId", siteId);
            CheckArgument("deliveryGroupId", deliveryGroupId);

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            DeliveryGroup deliveryGroup = broker.Invoke(i => i.GetDeliveryGroupByUid(deliveryGroupId));

            Session session;
            if (!string.IsNullOrEmpty(sessionId))
            {
                session = broker.Invoke(i => i.GetSessionBySessionKey(sessionId));
            }
            else
            {
                session = broker.Invoke(i => i.GetSession(userId, deliveryGroupId, string.IsNullOrEmpty(machineId) ? null : machineId));
            }

            UserFMAVirtualResourceData returnData = new UserFMAVirtualResourceData(userId);
            if (session != null)
            {
                Machine machine = broker.Invoke(i => i.GetMachine(session.MachineSid));
                returnData.VirtualResource = CreateSessionResource(siteId, broker, session, machine, deliveryGroup);
            }
            else if (!string.IsNullOrEmpty(machineId))
            {
                Machine machine = broker.Invoke(i => i.GetMachine(machineId));
                returnData.VirtualResource = CreateMachineResource(siteId, machine, deliveryGroup);
            }
            else
            {
                returnData.VirtualResource = new DeliveryGroupData(siteId, deliveryGroup);
            }

            Log.TraceEntryExit("XDConsoleDao GetUserFMAVirtualResource(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the user's resources on a site: the machines and applications of the user's
        /// sessions, the machines assigned to the user and the delivery groups the user may use
        /// without a session in them. The result is left in the search object.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="userId">The user SID</param>
        /// <param name="sessionData">session data</param>
        /// <param name="asyncObjectSearch">async search object</param>
        /// <param name="connectorFactory">The connector factory to use when creating connectors</param>
        /// <param name="cancellationToken">Cancellation token for this particular operation</param>
        public static void GetUserVirtualResources(string siteId, string userId, LogOnSession sessionData, AsyncObjectSearch asyncObjectSearch, SessionConnectorFactory connectorFactory, CancellationToken cancellationToken)
        {
            Log.TraceEntryExit("XDConsoleDao GetUserVirtualResources called");

            if (cancellationToken.IsCancellationRequested)
            {
                Log.TraceMsg("Cancellation has been requested so cancelling this operation");
                return;
            }

            UserVirtualResourcesData returnData = new UserVirtualResourcesData(userId);
            try
            {
                ConnectorWrapper<IBrokerConnector> broker = connectorFactory.GetBroker(siteId);
                Dictionary<string, DeliveryGroup> deliveryGroups = new Dictionary<string, DeliveryGroup>();
                HashSet<string> machinesInSession = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                HashSet<string> groupsInSession = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                Session[] sessions = broker.Invoke(i => i.GetSessionsByUserSid(userId)) ?? new Session[0];
                foreach (Session session in sessions)
                {
                    Machine machine = broker.Invoke(i => i.GetMachine(session.MachineSid));
                    DeliveryGroup deliveryGroup = GetDeliveryGroup(broker, deliveryGroups, session.DeliveryGroupId);
                    AddResource(returnData.VDIMachines, returnData.ConnectedRDSMachines, returnData.VDIPublishedAppsSessions, returnData.RDSPublishedAppsSessions,
                        CreateSessionResource(siteId, broker, session, machine, deliveryGroup));
                    machinesInSession.Add(machine.Id);
                    groupsInSession.Add(session.DeliveryGroupId);
                }

                // The user's entitlements count the groups the user is a member of.
                Collection<string> userRoleSids = connectorFactory.GetADConnectorForSid(userId).Invoke(i => i.GetSecurityGroupMembershipForUser(userId));
                Collection<object> resources = broker.Invoke(i => i.GetResources(userId, userRoleSids));
                HashSet<string> groupsListed = new HashSet<string>(groupsInSession, StringComparer.OrdinalIgnoreCase);
                foreach (object resource in resources)
                {
                    PrivateDesktop desktop = resource as PrivateDesktop;
                    string deliveryGroupId = desktop != null ? desktop.DeliveryGroupId
                        : resource is EntitlementPolicyRule ? ((EntitlementPolicyRule)resource).DeliveryGroupId
                        : resource is AssignmentPolicyRule ? ((AssignmentPolicyRule)resource).DeliveryGroupId
                        : null;
                    if (desktop != null)
                    {
                        // A machine assigned to the user is listed once, with its session if it has one.
                        if (!machinesInSession.Contains(desktop.MachineUid.ToString(CultureInfo.InvariantCulture)))
                        {
                            Machine machine = broker.Invoke(i => i.GetMachineByMachineUid(desktop.MachineUid));
                            DeliveryGroup deliveryGroup = GetDeliveryGroup(broker, deliveryGroups, desktop.DeliveryGroupId);
                            if (machine != null)
                            {
                                AddResource(returnData.VDIMachines, returnData.ConnectedRDSMachines, returnData.VDIPublishedAppsSessions, returnData.RDSPublishedAppsSessions,
                                    CreateMachineResource(siteId, machine, deliveryGroup));
                            }
                        }

                        groupsListed.Add(desktop.DeliveryGroupId);
                    }
                    else if (deliveryGroupId != null && groupsListed.Add(deliveryGroupId))
                    {
                        returnData.NotConnectedDeliveryGroups.Add(new DeliveryGroupData(siteId, GetDeliveryGroup(broker, deliveryGroups, deliveryGroupId)));
                    }
                }

                returnData.LoadInProgress = false;
            }
            catch (Exception e)
            {
                // Failures in this site are logged and swallowed so that a search across several
                // sites and farms can continue.
                Log.TraceErr("exception while retrieving sessions infomration from Site : {0} @ Exception : {1}", siteId, e.ToString());
            }

            asyncObjectSearch.XDUserVirtualResourcesData = returnData;
            Log.TraceEntryExit("XDConsoleDao GetUserVirtualResources returning");
        }

        /// <summary>
        /// Gets the user's last connection to a delivery group (and machine) from the monitoring service.
        /// </summary>
        /// <param name="userId">The user SID</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID, or none for any machine of the group</param>
        /// <param name="deliveryGroupId">Delivery group Id, or none for the machine's group</param>
        /// <returns>The last connection, or null when the user never connected</returns>
        public ConnectionData GetUserLastConnectionData(string userId, string siteId, string machineId, string deliveryGroupId)
        {
            Log.TraceEntryExit("XDConsoleDao GetUserLastConnectionData(string userId, string siteId, string machineId, string deliveryGroupId) called");
            CheckArgument("userId", userId);
            CheckArgument("siteId", siteId);

            // Either a machine or a delivery group is named; without a group it is the machine's.
            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            string deliveryGroupName;
            if (string.IsNullOrEmpty(deliveryGroupId))
            {
                CheckArgument("machineId", machineId);
                Machine machine = broker.Invoke(i => i.GetMachine(machineId));
                deliveryGroupId = machine.DeliveryGroupId;
                deliveryGroupName = machine.DeliveryGroupName;
            }
            else
            {
                deliveryGroupName = broker.Invoke(i => i.GetDeliveryGroupName(deliveryGroupId));
            }

            object lastConnection = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetLatestSessionInfo(userId, machineId, deliveryGroupName));

            ConnectionData returnData = null;
            if (lastConnection != null)
            {
                returnData = new ConnectionData
                {
                    UserId = userId,
                    SiteId = siteId,
                    MachineId = machineId,
                    DeliveryGroupId = deliveryGroupId,
                    ClientIPAddress = (string)ReadProperty(lastConnection, "ClientAddress")
                };

                object exitCode = ReadProperty(lastConnection, "ExitCode");
                if (exitCode != null)
                {
                    returnData.ConnectionFailureReason = SliceAndDice.Converters.ConnectionFailureReasonEnumRev[(Repository.SessionFailureCode)Convert.ToInt32(exitCode, CultureInfo.InvariantCulture)];
                }

                returnData.ConnectionTime = DateTimeHelper.ConvertToEpochMilliseconds(DateTimeHelper.GetUtcDateTime((DateTime?)ReadProperty(lastConnection, "LogOnStartDate"))) ?? 0;
            }
            else
            {
                Log.TraceMsg("No connection of user {0} to delivery group {1}", userId, deliveryGroupId);
            }

            Log.TraceEntryExit("XDConsoleDao GetUserLastConnectionData(string userId, string siteId, string machineId, string deliveryGroupId) returning");
            return returnData;
        }

        #endregion

        #region Session details

        /// <summary>
        /// Gets the session data
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="sessionKey">The session key</param>
        /// <returns>Session data</returns>
        public FMASessionData GetSessionData(string siteId, string sessionKey)
        {
            Log.TraceEntryExit("XDConsoleDao GetSessionData(string siteId, string sessionKey) called");
            CheckArgument("siteId", siteId);
            CheckArgument("sessionKey", sessionKey);

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            Session session = broker.Invoke(i => i.GetSessionBySessionKey(sessionKey));
            Machine machine = broker.Invoke(i => i.GetMachine(session.MachineSid));

            FMASessionData returnData = new FMASessionData(
                siteId,
                sessionKey,
                session,
                this.IsAuthorized(siteId, AuthorizableAction.SessionControl),
                this.IsAuthorized(siteId, AuthorizableAction.SendingMessage),
                this.IsAuthorized(siteId, AuthorizableAction.Shadowing),
                machine);

            // Brokers below Arthur report no hosted applications (null).
            Collection<ApplicationInstance> hostedApps = broker.Invoke(i => i.GetHostedApplications(sessionKey));
            if (hostedApps != null)
            {
                foreach (ApplicationInstance app in hostedApps)
                {
                    returnData.RunningHostedApps.Add(new HostedAppData { Id = app.Id, Name = app.Name, AdminName = app.AdminName, FolderPath = app.FolderPath });
                }
            }

            Log.TraceEntryExit("XDConsoleDao GetSessionData(string siteId, string sessionKey) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the policies applied to a session, read from its machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="sessionKey">The session key</param>
        /// <returns>The user and computer policies</returns>
        public PoliciesData GetPolicies(string siteId, string sessionKey)
        {
            Log.TraceEntryExit("XDConsoleDao GetPolicies(string siteId, string sessionKey) called");
            CheckArgument("siteId", siteId);
            CheckArgument("sessionKey", sessionKey);

            Session session = this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetSessionBySessionKey(sessionKey));
            CacheMachineData machine = this.GetCacheMachineData(siteId, session.MachineSid);
            IVDAMachineDao vdaMachine = new VDAMachineDao(siteId, machine, this.connectorFactory);
            ObrotroPolicyData policies = vdaMachine.GetPolicies(session.UserName, this.GetWindowsSessionId(siteId, machine, session));

            PoliciesData returnData = new PoliciesData(sessionKey, siteId, policies);

            Log.TraceEntryExit("XDConsoleDao GetPolicies(string siteId, string sessionKey) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the ICA latency of a session, read from its machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="sessionKey">The session key</param>
        /// <returns>LatencyData</returns>
        public LatencyData GetLatency(string siteId, string sessionKey)
        {
            Log.TraceEntryExit("XDConsoleDao GetLatency(string siteId, string sessionKey) called");
            CheckArgument("siteId", siteId);
            CheckArgument("sessionKey", sessionKey);

            Session session = this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetSessionBySessionKey(sessionKey));
            IVDAMachineDao vdaMachine = this.GetVDAMachineDao(siteId, session.MachineSid);

            // On a multi-session machine the user's ICA session is picked out by the user name.
            int latency = (int)vdaMachine.GetIcaLatency(session.SessionSupport == SessionSupport.MultiSession, session.UserName);

            LatencyData returnData = new LatencyData(sessionKey, siteId, latency);

            Log.TraceEntryExit("XDConsoleDao GetLatency(string siteId, string sessionKey) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the round trip time of a session, read from its machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="sessionKey">The session key</param>
        /// <returns>RoundTripData</returns>
        public RoundTripData GetRoundtripTime(string siteId, string sessionKey)
        {
            Log.TraceEntryExit("XDConsoleDao GetRoundtripTime(string siteId, string sessionKey) called");
            CheckArgument("siteId", siteId);
            CheckArgument("sessionKey", sessionKey);

            Session session = this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetSessionBySessionKey(sessionKey));
            CacheMachineData machine = this.GetCacheMachineData(siteId, session.MachineSid);
            IVDAMachineDao vdaMachine = new VDAMachineDao(siteId, machine, this.connectorFactory);
            int time = (int)vdaMachine.GetRoundtripTime(this.GetWindowsSessionId(siteId, machine, session));

            RoundTripData returnData = new RoundTripData(sessionKey, siteId, time);

            Log.TraceEntryExit("XDConsoleDao GetRoundtripTime(string siteId, string sessionKey) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the logon duration of a session with its steps, and the user's and the delivery
        /// group's averages, from the monitoring service.
        /// </summary>
        /// <param name="userId">The user SID</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="sessionId">The session key</param>
        /// <returns>UserLogonDurationData</returns>
        public UserLogonDurationData GetUserLogOnDurationData(string userId, string siteId, string sessionId)
        {
            Log.TraceEntryExit("XDConsoleDao GetUserLogOnDurationData(string userId, string siteId, string sessionId) called");
            CheckArgument("siteId", siteId);
            CheckArgument("sessionId", sessionId);

            Guid deliveryGroupUid;
            string userSid;
            LogOnBreakdown breakdown = this.GetSessionLogOnBreakdown(siteId, sessionId, userId, out deliveryGroupUid, out userSid);

            IEnumerable<LogOnBreakdown> averages = null;
            DateTime endTime = DateTime.UtcNow;
            this.connectorFactory.GetMonitoringService(siteId).Invoke(i =>
            {
                i.GetAverageLogOnBreakdown(userSid, deliveryGroupUid, endTime.AddDays(-AverageLogOnDurationDays), endTime, out averages);
                return averages;
            });

            UserLogonDurationData returnData = new UserLogonDurationData { UserId = userId, SiteId = siteId, SessionId = sessionId };
            int duration;
            Map<LogonStep, int> steps;

            ReadLogOnBreakdown(breakdown, out duration, out steps);
            returnData.LogonTime = breakdown == null ? 0 : (DateTimeHelper.ConvertToEpochMilliseconds(DateTimeHelper.GetUtcDateTime(breakdown.LogOnDate)) ?? 0);
            returnData.LogonDurationInMS = duration;
            returnData.LogonDurationBreakdownInMS = steps;

            LogOnBreakdown[] averageList = (averages ?? Enumerable.Empty<LogOnBreakdown>()).ToArray();
            ReadLogOnBreakdown(averageList.FirstOrDefault(b => b.BreakdownType == (int)Repository.LogOnBreakdownType.UsersSessionAverage), out duration, out steps);
            returnData.AverageLogonDurationForUserInMS = duration;
            returnData.AverageLogonDurationForUserBreakdownInMS = steps;

            ReadLogOnBreakdown(averageList.FirstOrDefault(b => b.BreakdownType == (int)Repository.LogOnBreakdownType.DesktopGroupAverage), out duration, out steps);
            returnData.AverageLogonDurationForDeliveryGroupInMS = duration;
            returnData.AverageLogonDurationForDeliveryGroupBreakdownInMS = steps;

            Log.TraceEntryExit("XDConsoleDao GetUserLogOnDurationData(string userId, string siteId, string sessionId) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the profile and personal vDisk data of a session's desktop, read from its machine.
        /// </summary>
        /// <param name="userId">The user SID</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="sessionKey">The session key</param>
        /// <returns>DesktopPersonalizationData</returns>
        public DesktopPersonalizationData GetDesktopPersonalizationData(string userId, string siteId, string machineId, string sessionKey)
        {
            Log.TraceEntryExit("XDConsoleDao GetDesktopPersonalizationData(string userId, string siteId, string machineId, string sessionKey) called");
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);
            CheckArgument("sessionKey", sessionKey);

            DesktopPersonalizationData returnData = new DesktopPersonalizationData
            {
                UserId = userId,
                SiteId = siteId,
                MachineId = machineId,
                SessionId = sessionKey,
                ResetProfileAuthorized = this.IsAuthorized(siteId, AuthorizableAction.ProfileReset)
            };

            CacheMachineData machine = this.GetCacheMachineData(siteId, machineId);
            IVDAMachineDao vdaMachine = new VDAMachineDao(siteId, machine, this.connectorFactory);
            vdaMachine.GetDesktopPersonalizationData(machine, sessionKey, machine.IsPvd, this.IsAuthorized(siteId, AuthorizableAction.VDiskReset), returnData);

            Log.TraceEntryExit("XDConsoleDao GetDesktopPersonalizationData(string userId, string siteId, string machineId, string sessionKey) returning");
            return returnData;
        }

        /// <summary>
        /// Gets which actions a machine and its session allow.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="deliveryGroupId">Delivery group Id</param>
        /// <param name="sessionId">The session key, or none</param>
        /// <returns>FMAResourceActionAvailabilityData</returns>
        public FMAResourceActionAvailabilityData GetFMAResourceActionAvailabilityData(string siteId, string machineId, string deliveryGroupId, string sessionId)
        {
            Log.TraceEntryExit("XDConsoleDao GetFMAResourceActionAvailabilityData called");
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);

            Session session;
            Machine machine;
            this.GetSessionAndMachine(siteId, machineId, sessionId, out session, out machine);
            ProfileType profileType = this.GetProfileType(siteId, machineId, sessionId);

            FMAResourceActionAvailabilityData returnData = new FMAResourceActionAvailabilityData(
                siteId, machineId, deliveryGroupId, sessionId, session, machine,
                IsResetVDiskEnabled(session, machine),
                this.IsAuthorized(siteId, AuthorizableAction.Shadowing),
                IsResettableProfile(profileType) && this.IsAuthorized(siteId, AuthorizableAction.ProfileReset));

            Log.TraceEntryExit("XDConsoleDao GetFMAResourceActionAvailabilityData returning");
            return returnData;
        }

        /// <summary>
        /// Gets which actions a machine and its session allow, with the actions the administrator may take.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="deliveryGroupId">Delivery group Id</param>
        /// <param name="sessionId">The session key, or none</param>
        /// <returns>FMAResourceActionAuthorizationAndAvailabilityData</returns>
        public FMAResourceActionAuthorizationAndAvailabilityData GetFMAResourceActionAuthorizationAndAvailabilityData(string siteId, string machineId, string deliveryGroupId, string sessionId)
        {
            Log.TraceEntryExit("XDConsoleDao GetFMAResourceActionAuthorizationAndAvailabilityData called");
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);

            Session session;
            Machine machine;
            this.GetSessionAndMachine(siteId, machineId, sessionId, out session, out machine);
            ProfileType profileType = this.GetProfileType(siteId, machineId, sessionId);

            bool vDiskInUse = false;
            if (machine.IsPvd)
            {
                ObrotroPvDPoolData pool = this.GetVDAMachineDao(siteId, machineId).GetVDiskStatistics(true);
                vDiskInUse = new VDiskData(pool, this.IsAuthorized(siteId, AuthorizableAction.VDiskReset)).State != VDiskState.Unavailable;
            }

            FMAResourceActionAuthorizationAndAvailabilityData returnData = new FMAResourceActionAuthorizationAndAvailabilityData(
                siteId, machineId, deliveryGroupId, sessionId, session, machine,
                IsResetVDiskEnabled(session, machine),
                this.sessionData.SitesById[siteId].AuthorizationData,
                vDiskInUse,
                machine.IsPvd,
                profileType);

            Log.TraceEntryExit("XDConsoleDao GetFMAResourceActionAuthorizationAndAvailabilityData returning");
            return returnData;
        }

        /// <summary>
        /// Gets whether the administrator may end applications and processes on a machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <returns>FMAResourceTaskManagerActionAuthorizationData</returns>
        public FMAResourceTaskManagerActionAuthorizationData GetFMAResourceTaskManagerActionAuthorizationData(string siteId, string machineId)
        {
            Log.TraceEntryExit("XDConsoleDao GetFMAResourceTaskManagerActionAuthorizationData(string siteId, string machineId) called");
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);

            FMAResourceTaskManagerActionAuthorizationData returnData = new FMAResourceTaskManagerActionAuthorizationData
            {
                SiteId = siteId,
                MachineId = machineId,
                EndApplicationAuthorized = this.IsAuthorized(siteId, AuthorizableAction.EndingApplication),
                EndProcessAuthorized = this.IsAuthorized(siteId, AuthorizableAction.EndingProcess)
            };

            Log.TraceEntryExit("XDConsoleDao GetFMAResourceTaskManagerActionAuthorizationData(string siteId, string machineId) returning");
            return returnData;
        }

        #endregion

        #region Task manager

        /// <summary>
        /// Gets the list of running applications
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="sessionKey">The session key</param>
        /// <param name="detailed">true if the request needs all the dynamic data</param>
        /// <returns>Running applications data</returns>
        public RunningApplicationsData GetRunningApplicationsData(string siteId, string machineId, string sessionKey, bool detailed)
        {
            Log.TraceEntryExit("XDConsoleDao GetRunningApplicationsData(string siteId, string machineId, string sessionKey, bool detailed) called");
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);
            CheckArgument("sessionKey", sessionKey);

            Collection<RunningApplication> applicationData = this.GetVDAMachineDao(siteId, machineId).GetRunningApplicationsData(sessionKey);

            // The window handle serves as both the application id and the icon key.
            List<RunningApplicationData> runningApps = applicationData.Select(app => new RunningApplicationData
            {
                IconUrl = "/Director/IconService.aspx?siteId=" + siteId + "&machineId=" + machineId + "&sessionId=" + sessionKey + "&applicationId=" + app.WindowHandle.ToString(),
                Id = app.WindowHandle.ToString(),
                Name = app.Title,
                Status = app.Status ? RunningApplicationStatus.Running : RunningApplicationStatus.NotResponding,
                Type = Wmi.Converters.RunningApplicationTypeEnum[app.ApplicationType]
            }).ToList();

            RunningApplicationsData returnData = new RunningApplicationsData
            {
                SiteId = siteId,
                MachineId = machineId,
                SessionId = sessionKey,
                Applications = new Collection<RunningApplicationData>(runningApps)
            };

            Log.TraceEntryExit("XDConsoleDao GetRunningApplicationsData(string siteId, string machineId, string sessionKey, bool detailed) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the list of running processes
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="sessionKey">The session key</param>
        /// <returns>Running processes data</returns>
        public RunningProcessesData GetRunningProcessesData(string siteId, string machineId, string sessionKey)
        {
            Log.TraceEntryExit("XDConsoleDao GetRunningProcessesData(string siteId, string machineId, string sessionKey) called");
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);
            CheckArgument("sessionKey", sessionKey);

            Collection<RunningProcess> processData = this.GetVDAMachineDao(siteId, machineId).GetRunningProcessesData(sessionKey);
            List<RunningProcessData> runningProcs = processData.Select(proc => new RunningProcessData
            {
                Id = proc.ProcessId.ToString(CultureInfo.InvariantCulture),
                ImageName = proc.ProcessName,
                CPUUsage = proc.CpuUsagePercent,
                MemoryUsageInKB = proc.MemoryPrivateInKB,
                Username = proc.UserName
            }).ToList();

            RunningProcessesData returnData = new RunningProcessesData
            {
                SiteId = siteId,
                MachineId = machineId,
                SessionId = sessionKey,
                Processes = new Collection<RunningProcessData>(runningProcs)
            };

            Log.TraceEntryExit("XDConsoleDao GetRunningProcessesData(string siteId, string machineId, string sessionKey) returning");
            return returnData;
        }

        /// <summary>
        /// Ends the application
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="sessionKey">The session key</param>
        /// <param name="applicationId">The application id (its window handle)</param>
        /// <param name="applicationName">The application name</param>
        public void EndApplication(string siteId, string machineId, string sessionKey, string applicationId, string applicationName)
        {
            Log.TraceEntryExit("XDConsoleDao EndApplication(string siteId, string machineId, string sessionKey, string applicationId, string applicationName) called");
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);
            CheckArgument("applicationId", applicationId);

            this.AssertAdminAccess(siteId, DAOperationConstants.KillApplication);
            IVDAMachineDao vdaMachine = this.GetVDAMachineDao(siteId, machineId);
            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, "logEndApplication", new[] { "Application" }, applicationName))
            {
                int endAppResult = vdaMachine.EndApplication(applicationId, sessionKey);

                // A non-zero result is only logged, as on a farm.
                if (endAppResult != 0)
                {
                    Log.TraceErr("EndApplication failed with an error={0}", endAppResult);
                }

                tracker.IsSuccessful = endAppResult == 0;
            }

            Log.TraceEntryExit("XDConsoleDao EndApplication(string siteId, string machineId, string sessionKey, string applicationId, string applicationName) returning");
        }

        /// <summary>
        /// Ends the process
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="sessionKey">The session key</param>
        /// <param name="processId">The process id</param>
        /// <param name="processName">The process name</param>
        public void EndProcess(string siteId, string machineId, string sessionKey, string processId, string processName)
        {
            Log.TraceEntryExit("XDConsoleDao EndProcess(string siteId, string machineId, string sessionKey, string processId, string processName) called");
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);
            CheckArgument("processId", processId);

            this.AssertAdminAccess(siteId, DAOperationConstants.KillProcess);
            IVDAMachineDao vdaMachine = this.GetVDAMachineDao(siteId, machineId);
            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, "logEndProcess", new[] { "Process" }, processName))
            {
                int endProcessResult = vdaMachine.EndProcess(processId);

                // As with EndApplication, a non-zero result is logged but not raised.
                if (endProcessResult != 0)
                {
                    Log.TraceErr("EndProcess failed with an error={0}", endProcessResult);
                }

                tracker.IsSuccessful = endProcessResult == 0;
            }

            Log.TraceEntryExit("XDConsoleDao EndProcess(string siteId, string machineId, string sessionKey, string processId, string processName) returning");
        }

        /// <summary>
        /// Returns an icon for the requested application window
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="sessionKey">The session key</param>
        /// <param name="applicationId">applicationId</param>
        /// <returns>icon in bytes</returns>
        public byte[] GetApplicationIcon(string siteId, string machineId, string sessionKey, string applicationId)
        {
            Log.TraceEntryExit("XDConsoleDao GetApplicationIcon(string siteId, string machineId, string sessionKey, string applicationId) called...");
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);
            CheckArgument("applicationId", applicationId);

            byte[] result = this.GetVDAMachineDao(siteId, machineId).GetApplicationIcon(applicationId, sessionKey);

            // A null icon is logged and returned as is. Callers must handle a missing icon.
            if (result == null)
            {
                Log.TraceErr("ApplicationIcon returned null for siteId:{0}, sessionId:{1}, applicationId:{2}", siteId, sessionKey, applicationId);
            }

            Log.TraceEntryExit("XDConsoleDao GetApplicationIcon(string siteId, string machineId, string sessionKey, string applicationId) returning...");
            return result;
        }

        /// <summary>
        /// Returns the broker's icon of a published application
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="iconId">The broker's icon uid</param>
        /// <returns>icon in bytes</returns>
        public byte[] GetRdsApplicationIcon(string siteId, int iconId)
        {
            Log.TraceEntryExit("XDConsoleDao GetRdsApplicationIcon(string siteId, int iconId) called...");
            CheckArgument("siteId", siteId);

            byte[] result = this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetBrokerIcon(iconId));

            Log.TraceEntryExit("XDConsoleDao GetRdsApplicationIcon(string siteId, int iconId) returning...");
            return result;
        }

        #endregion

        #region Session control

        /// <summary>
        /// Logs off or disconnects sessions of a site.
        /// </summary>
        /// <param name="unqualifiedSessionIds">The session keys</param>
        /// <param name="operation">Log off or disconnect</param>
        /// <param name="siteId">Site Id</param>
        public void PerformSessionControlOperationOnSessions(string[] unqualifiedSessionIds, SessionControlOperation operation, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao PerformSessionControlOperationOnSessions(string[] unqualifiedSessionIds, SessionControlOperation operation, string siteId) called");
            CheckArgument("siteId", siteId);

            if (unqualifiedSessionIds == null || unqualifiedSessionIds.Length == 0)
            {
                Log.TraceMsg("No sessions to act on");
                return;
            }

            bool logOff = operation == SessionControlOperation.LogOff;
            if (!logOff && operation != SessionControlOperation.Disconnect)
            {
                throw new ArgumentException(ErrorMessages.InvalidSessionOperationInput, "operation");
            }

            this.AssertAdminAccess(siteId, logOff ? DAOperationConstants.StopSession : DAOperationConstants.DisconnectSession);

            // Brokers below Arthur take the sessions' uids instead of their keys.
            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            Session[] sessions = ReadSessions(broker, unqualifiedSessionIds);
            long[] uids = sessions.Select(s => s.Uid).ToArray();
            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, logOff ? "logLogOffUsersForSessions" : "logDisconnectUsersForSessions", new[] { "Session" }, UserNames(sessions)))
            {
                if (logOff)
                {
                    broker.Invoke(i => i.LogOffSessions(unqualifiedSessionIds, uids, tracker.HighLevelOperation));
                }
                else
                {
                    broker.Invoke(i => i.DisconnectSessions(unqualifiedSessionIds, uids, tracker.HighLevelOperation));
                }

                tracker.IsSuccessful = true;
            }

            Log.TraceEntryExit("XDConsoleDao PerformSessionControlOperationOnSessions(string[] unqualifiedSessionIds, SessionControlOperation operation, string siteId) returning");
        }

        /// <summary>
        /// Sends a message to sessions of a site.
        /// </summary>
        /// <param name="unqualifiedSessionKeys">The session keys</param>
        /// <param name="subject">The message title</param>
        /// <param name="message">The message text</param>
        /// <param name="siteId">Site Id</param>
        public void SendMessageToSessions(string[] unqualifiedSessionKeys, string subject, string message, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao SendMessageToSessions(string[] unqualifiedSessionKeys, string subject, string message, string siteId) called");
            CheckArgument("siteId", siteId);

            if (unqualifiedSessionKeys == null || unqualifiedSessionKeys.Length == 0)
            {
                Log.TraceMsg("No sessions to send the message to");
                return;
            }

            this.AssertAdminAccess(siteId, DAOperationConstants.SendSessionMessage);

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, "logSendMessageToSessions", new[] { "Session" }, UserNames(ReadSessions(broker, unqualifiedSessionKeys))))
            {
                broker.Invoke(i => i.SendMessageToSessions(unqualifiedSessionKeys, subject, message, tracker.HighLevelOperation));
                tracker.IsSuccessful = true;
            }

            Log.TraceEntryExit("XDConsoleDao SendMessageToSessions(string[] unqualifiedSessionKeys, string subject, string message, string siteId) returning");
        }

        /// <summary>
        /// Shadows the session: the session's machine gives a remote-assistance connection string,
        /// the ticket made from it is cached and handed out by the download page.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="sessionKey">The session key</param>
        /// <returns>A string representing launchapp URL.</returns>
        public string ShadowSession(string siteId, string sessionKey)
        {
            Log.TraceEntryExit("XDConsoleDao ShadowSession(string siteId, string sessionKey) called");
            CheckArgument("siteId", siteId);
            CheckArgument("sessionKey", sessionKey);

            this.AssertAdminAccess(siteId, DAOperationConstants.ShadowSession);

            string hostDNS = string.Empty;
            string launchAppUrl = string.Empty;

            Session session = this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetSessionBySessionKey(sessionKey));
            CacheMachineData machine = this.GetCacheMachineData(siteId, session.MachineSid);
            IVDAMachineDao vdaMachine = new VDAMachineDao(siteId, machine, this.connectorFactory);
            ConnectorWrapper<IRAConnector> raConnector = this.connectorFactory.GetRA();

            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, "logShadowUser", new[] { "Session" }, session.UserName))
            {
                try
                {
                    Guid guid = Guid.NewGuid();
                    hostDNS = machine.DnsName;
                    Log.TraceMsg("Trying to get Remote Assistance connectionstring for session : {0} On machine {1}", sessionKey, hostDNS);
                    string connectionString = vdaMachine.GetRAConnectionString(sessionKey);
                    Log.TraceMsg("Successfully got RA Connection String");

                    string raTicket = raConnector.Invoke(i => i.GenerateTicketFromRAConnectionString(session.UserName, connectionString, hostDNS));
                    Log.TraceMsg("Successfully generated RA Ticket");

                    // The export page resolves the id in the URL back to this host and ticket.
                    this.sessionData.RATicketCache.Add(guid, hostDNS, raTicket);
                    launchAppUrl = launchAppUrlBase + guid.ToString();
                    tracker.IsSuccessful = true;
                }
                catch (CommunicationException)
                {
                    // The most recent cached ticket is handed out again when it was issued for the same host.
                    if (this.sessionData.RATicketCache.Count > 0)
                    {
                        if (string.CompareOrdinal(hostDNS, this.sessionData.RATicketCache[this.sessionData.RATicketCache.LastTicketGuid].Host) == 0)
                        {
                            launchAppUrl = launchAppUrlBase + this.sessionData.RATicketCache.LastTicketGuid.ToString();
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
                catch (ConnectorException ex)
                {
                    if ((ex.InnerException != null) && ex.InnerException.GetType().Equals(typeof(CommunicationException)))
                    {
                        // There is a shadow session already; NotFoundException brings up the right message on the UI.
                        Log.TraceErr("Shadow session already running, so rethrowing exception as NotFoundException to match UI expected error code", ex.Message);
                        throw new NotFoundException();
                    }

                    throw;
                }
            }

            Log.TraceEntryExit("XDConsoleDao ShadowSession(string siteId, string sessionKey) returning");
            return launchAppUrl;
        }

        /// <summary>
        /// Queues a reset of the user's roaming profile, done at the user's next logon.
        /// </summary>
        /// <param name="userId">The user SID</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID of the user's session</param>
        /// <param name="profileType">The profile kind</param>
        public void ResetUserProfile(string userId, string siteId, string machineId, ProfileType profileType)
        {
            Log.TraceEntryExit("XDConsoleDao ResetUserProfile(string userId, string siteId, string machineId, ProfileType profileType) called");
            CheckArgument("userId", userId);
            CheckArgument("siteId", siteId);
            CheckArgument("machineId", machineId);

            bool microsoftProfile = profileType == ProfileType.MicrosoftRoamingProfile;
            if (!microsoftProfile && profileType != ProfileType.ObrotroRoamingProfile)
            {
                throw new ArgumentException(ErrorMessages.InvalidProfileType, "profileType");
            }

            this.AssertAdminAccess(siteId, microsoftProfile ? DAOperationConstants.ResetRoamingProfile : DAOperationConstants.ResetUPMProfile);

            // The command names the user's account as the broker knows it from the session on the machine.
            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            Session session = (broker.Invoke(i => i.GetSessionsByUserSid(userId)) ?? new Session[0])
                .FirstOrDefault(s => string.Equals(s.MachineSid, machineId, StringComparison.OrdinalIgnoreCase));
            if (session == null)
            {
                throw new NotFoundException(ErrorMessages.ActiveDesktopSessionNotFound);
            }

            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, microsoftProfile ? "logResetMSProfile" : "logResetUPMProfile", new[] { "User" }, session.UserName))
            {
                broker.Invoke(i => i.QueueResetUserProfile(userId, session.UserName, microsoftProfile ? "ResetRoamingProfile" : "ResetUpmProfile", tracker.HighLevelOperation));
                tracker.IsSuccessful = true;
            }

            Log.TraceEntryExit("XDConsoleDao ResetUserProfile(string userId, string siteId, string machineId, ProfileType profileType) returning");
        }

        #endregion

        #region Endpoints

        /// <summary>
        /// Searches the client endpoints (client names of sessions) of every site.
        /// </summary>
        /// <param name="tenantId">Tenant Id (not used by a delivery-controller site)</param>
        /// <param name="token">The text the endpoint name contains</param>
        /// <returns>The endpoints found, sorted by name, at most the configured number</returns>
        public Collection<SearchResultData> SearchEndpoints(string tenantId, string token)
        {
            Log.TraceEntryExit("XDConsoleDao SearchEndpoints(string tenantId, string token) called");

            Collection<SearchResultData> results = new Collection<SearchResultData>();
            token = (token ?? string.Empty).Trim();
            if (string.IsNullOrEmpty(token))
            {
                return results;
            }

            SortedSet<string> names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            int errors = 0;
            foreach (string siteId in this.sessionData.SitesById.Keys)
            {
                try
                {
                    ICollection<string> siteNames = this.connectorFactory.GetBroker(siteId).Invoke(i => i.SearchEndpointNames(token, NumberOfSearchResults + 1));
                    foreach (string name in siteNames)
                    {
                        names.Add(name);
                    }
                }
                catch (Exception ex)
                {
                    Log.TraceErr("DAO Search for endpoints error on site {0}: {1}", siteId, ex);
                    errors++;
                }
            }

            if (names.Count > 0)
            {
                foreach (string name in names.Take(NumberOfSearchResults))
                {
                    results.Add(new SearchResultData { Id = name, Name = name });
                }

                results[results.Count - 1].LastAndMoreAvailable = names.Count > NumberOfSearchResults;
            }
            else if (errors > 0)
            {
                results.Add(new SearchResultData { SearchError = true });
            }

            Log.TraceEntryExit("XDConsoleDao SearchEndpoints(string tenantId, string token) returning {0} results", results.Count);
            return results;
        }

        /// <summary>
        /// Returns the endpoint's sessions found so far. The first call starts one search per site;
        /// each call returns the results of the searches completed since the previous call, and
        /// LoadInProgress stays true until every search has been handed out.
        /// </summary>
        /// <param name="endpointId">The endpoint (client) name</param>
        /// <returns>The sessions found since the previous call</returns>
        public EndpointSessionsData GetEndpointSessions(string endpointId)
        {
            Log.TraceEntryExit("XDConsoleDao GetEndpointSessions(string endpointId) called");
            CheckArgument("endpointId", endpointId);

            List<AsyncEndpointSessionsSearch> searches = this.sessionData.EndpointSessionsSearchCache.GetOrAdd(endpointId, id => this.StartEndpointSearches(id));

            EndpointSessionsData returnData = new EndpointSessionsData(endpointId);
            lock (searches)
            {
                foreach (AsyncEndpointSessionsSearch search in searches.Where(s => !s.Sent && s.Task.IsCompleted))
                {
                    if (search.Task.IsFaulted)
                    {
                        Log.TraceErr("Endpoint sessions search failed: {0}", search.Task.Exception);
                    }
                    else if (search.EndpointSessionsData != null)
                    {
                        AddAll(returnData.VDIMachines, search.EndpointSessionsData.VDIMachines);
                        AddAll(returnData.ConnectedRDSMachines, search.EndpointSessionsData.ConnectedRDSMachines);
                        AddAll(returnData.RDSPublishedAppsSessions, search.EndpointSessionsData.RDSPublishedAppsSessions);
                        AddAll(returnData.VDIPublishedAppsSessions, search.EndpointSessionsData.VDIPublishedAppsSessions);
                    }

                    search.Sent = true;
                }

                returnData.LoadInProgress = searches.Any(s => !s.Sent);
            }

            if (!returnData.LoadInProgress)
            {
                List<AsyncEndpointSessionsSearch> done;
                this.sessionData.EndpointSessionsSearchCache.TryRemove(endpointId, out done);
            }

            Log.TraceEntryExit("XDConsoleDao GetEndpointSessions(string endpointId) returning. LoadInProgress = {0}", returnData.LoadInProgress);
            return returnData;
        }

        /// <summary>
        /// Cancels the endpoint's running searches and forgets them.
        /// </summary>
        /// <param name="endpointId">The endpoint (client) name</param>
        public void AbortEndpointSessionsRetrieval(string endpointId)
        {
            Log.TraceEntryExit("XDConsoleDao AbortEndpointSessionsRetrieval(string endpointId) called");

            List<AsyncEndpointSessionsSearch> searches;
            if (this.sessionData.EndpointSessionsSearchCache.TryRemove(endpointId, out searches))
            {
                foreach (AsyncEndpointSessionsSearch search in searches)
                {
                    search.CancellationTokenSource.Cancel();
                }
            }

            Log.TraceEntryExit("XDConsoleDao AbortEndpointSessionsRetrieval(string endpointId) returning");
        }

        /// <summary>
        /// Gets one session of an endpoint.
        /// </summary>
        /// <param name="endpointId">The endpoint (client) name</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="sessionId">The session key</param>
        /// <returns>EndpointSessionData</returns>
        public EndpointSessionData GetEndpointSession(string endpointId, string siteId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("XDConsoleDao GetEndpointSession(string endpointId, string siteId, string machineId, string sessionId) called");
            CheckArgument("siteId", siteId);
            CheckArgument("sessionId", sessionId);

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            Session session = broker.Invoke(i => i.GetSessionBySessionKey(sessionId));
            Machine machine = broker.Invoke(i => i.GetMachine(session.MachineSid));
            DeliveryGroup deliveryGroup = broker.Invoke(i => i.GetDeliveryGroupByUid(session.DeliveryGroupId));

            EndpointSessionData returnData = new EndpointSessionData(endpointId);
            returnData.Session = CreateSessionResource(siteId, broker, session, machine, deliveryGroup);

            Log.TraceEntryExit("XDConsoleDao GetEndpointSession(string endpointId, string siteId, string machineId, string sessionId) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the logon duration of an endpoint's session with its steps, from the monitoring service.
        /// </summary>
        /// <param name="endpointId">The endpoint (client) name</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="sessionId">The session key</param>
        /// <returns>EndpointLogonDurationData</returns>
        public EndpointLogonDurationData GetEndpointLogOnDurationData(string endpointId, string siteId, string sessionId)
        {
            Log.TraceEntryExit("XDConsoleDao GetEndpointLogOnDurationData(string endpointId, string siteId, string sessionId) called");
            CheckArgument("siteId", siteId);
            CheckArgument("sessionId", sessionId);

            Guid deliveryGroupUid;
            string userSid;
            LogOnBreakdown breakdown = this.GetSessionLogOnBreakdown(siteId, sessionId, null, out deliveryGroupUid, out userSid);

            int duration;
            Map<LogonStep, int> steps;
            ReadLogOnBreakdown(breakdown, out duration, out steps);

            EndpointLogonDurationData returnData = new EndpointLogonDurationData
            {
                EndpointId = endpointId,
                SiteId = siteId,
                SessionId = sessionId,
                LogonTime = breakdown == null ? 0 : (DateTimeHelper.ConvertToEpochMilliseconds(DateTimeHelper.GetUtcDateTime(breakdown.LogOnDate)) ?? 0),
                LogonDurationInMS = duration,
                LogonDurationBreakdownInMS = steps
            };

            Log.TraceEntryExit("XDConsoleDao GetEndpointLogOnDurationData(string endpointId, string siteId, string sessionId) returning");
            return returnData;
        }

        /// <summary>
        /// Tells whether the endpoint has sessions other than the given one, on any site.
        /// </summary>
        /// <param name="endpointId">The endpoint (client) name</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">The machine SID</param>
        /// <param name="sessionId">The session key</param>
        /// <returns>EndpointAdditionalSessionsAvailability</returns>
        public EndpointAdditionalSessionsAvailability GetEndpointAdditionalSessionsAvailability(string endpointId, string siteId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("XDConsoleDao GetEndpointAdditionalSessionsAvailability called");
            CheckArgument("endpointId", endpointId);

            int count = 0;
            foreach (string site in this.sessionData.SitesById.Keys)
            {
                try
                {
                    count += this.connectorFactory.GetBroker(site).Invoke(i => i.GetEndpointSessionsCount(endpointId));
                }
                catch (Exception ex)
                {
                    // A site that cannot be reached adds no sessions.
                    Log.TraceErr("Endpoint sessions count failed on site {0}: {1}", site, ex);
                }
            }

            EndpointAdditionalSessionsAvailability returnData = new EndpointAdditionalSessionsAvailability(endpointId, siteId, machineId, sessionId, count > 1);

            Log.TraceEntryExit("XDConsoleDao GetEndpointAdditionalSessionsAvailability returning {0}", count);
            return returnData;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Starts the searches of the endpoint's sessions on every site of the session.
        /// </summary>
        private List<AsyncEndpointSessionsSearch> StartEndpointSearches(string endpointId)
        {
            List<AsyncEndpointSessionsSearch> searches = new List<AsyncEndpointSessionsSearch>();
            SessionConnectorFactory factory = this.connectorFactory;
            foreach (string siteId in this.sessionData.SitesById.Keys)
            {
                AsyncEndpointSessionsSearch search = new AsyncEndpointSessionsSearch();
                CancellationToken token = search.CancellationTokenSource.Token;
                search.Task = Task.Factory.StartNew(() => GetEndpointSessions(siteId, endpointId, search, factory, token), token);
                searches.Add(search);
            }

            return searches;
        }

        /// <summary>
        /// Gets the endpoint's sessions on one site into the search object.
        /// </summary>
        private static void GetEndpointSessions(string siteId, string endpointId, AsyncEndpointSessionsSearch search, SessionConnectorFactory factory, CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                Log.TraceMsg("Cancellation has been requested so cancelling this operation");
                return;
            }

            EndpointSessionsData data = new EndpointSessionsData(endpointId);
            ConnectorWrapper<IBrokerConnector> broker = factory.GetBroker(siteId);
            Dictionary<string, DeliveryGroup> deliveryGroups = new Dictionary<string, DeliveryGroup>();
            foreach (Session session in broker.Invoke(i => i.GetEndpointSessions(endpointId)))
            {
                Machine machine = broker.Invoke(i => i.GetMachine(session.MachineSid));
                AddResource(data.VDIMachines, data.ConnectedRDSMachines, data.VDIPublishedAppsSessions, data.RDSPublishedAppsSessions,
                    CreateSessionResource(siteId, broker, session, machine, GetDeliveryGroup(broker, deliveryGroups, session.DeliveryGroupId)));
            }

            data.LoadInProgress = false;
            search.EndpointSessionsData = data;
        }

        /// <summary>
        /// Builds the console's record of a session on its machine: a desktop or the published
        /// applications of a single-session (VDI) or multi-session (RDS) machine.
        /// </summary>
        private static MachinePrimaryData CreateSessionResource(string siteId, ConnectorWrapper<IBrokerConnector> broker, Session session, Machine machine, DeliveryGroup deliveryGroup)
        {
            bool multiSession = session.SessionSupport == SessionSupport.MultiSession;
            string sessionDisplayId = session.Uid.ToString(CultureInfo.InvariantCulture);
            if (session.SessionType == SessionType.Application)
            {
                Collection<VirtualApplicationData> runningApps = new Collection<VirtualApplicationData>();
                foreach (string application in session.ApplicationsInUse ?? new string[0])
                {
                    runningApps.Add(new VirtualApplicationData(siteId, application, broker.Invoke(i => i.GetIconUidByApplicationName(application))));
                }

                return multiSession
                    ? (MachinePrimaryData)new RDSPublishedAppsSessionData(siteId, session, machine, deliveryGroup, runningApps, sessionDisplayId)
                    : new VDIPublishedAppsSessionData(siteId, session, machine, deliveryGroup, runningApps);
            }

            return multiSession
                ? (MachinePrimaryData)new RDSMachineData(siteId, session, machine, deliveryGroup, sessionDisplayId)
                : new VDIMachineData(siteId, session, machine, deliveryGroup);
        }

        /// <summary>
        /// Builds the console's record of a machine without a session.
        /// </summary>
        private static MachinePrimaryData CreateMachineResource(string siteId, Machine machine, DeliveryGroup deliveryGroup)
        {
            return machine.SessionSupport == SessionSupport.MultiSession
                ? (MachinePrimaryData)new RDSMachineData(siteId, null, machine, deliveryGroup, null)
                : new VDIMachineData(siteId, null, machine, deliveryGroup);
        }

        /// <summary>
        /// Files a session or machine record in the list of its kind.
        /// </summary>
        private static void AddResource(Collection<VDIMachineData> vdiMachines, Collection<RDSMachineData> rdsMachines, Collection<VDIPublishedAppsSessionData> vdiApps, Collection<RDSPublishedAppsSessionData> rdsApps, MachinePrimaryData resource)
        {
            if (resource is VDIPublishedAppsSessionData)
            {
                vdiApps.Add((VDIPublishedAppsSessionData)resource);
            }
            else if (resource is RDSPublishedAppsSessionData)
            {
                rdsApps.Add((RDSPublishedAppsSessionData)resource);
            }
            else if (resource is RDSMachineData)
            {
                rdsMachines.Add((RDSMachineData)resource);
            }
            else
            {
                vdiMachines.Add((VDIMachineData)resource);
            }
        }

        private static void AddAll<T>(Collection<T> target, IEnumerable<T> items)
        {
            if (items != null)
            {
                foreach (T item in items)
                {
                    target.Add(item);
                }
            }
        }

        /// <summary>
        /// Gets a delivery group from the broker once per call of the caller.
        /// </summary>
        private static DeliveryGroup GetDeliveryGroup(ConnectorWrapper<IBrokerConnector> broker, Dictionary<string, DeliveryGroup> deliveryGroups, string deliveryGroupId)
        {
            DeliveryGroup deliveryGroup;
            if (!deliveryGroups.TryGetValue(deliveryGroupId, out deliveryGroup))
            {
                deliveryGroup = broker.Invoke(i => i.GetDeliveryGroupByUid(deliveryGroupId));
                deliveryGroups.Add(deliveryGroupId, deliveryGroup);
            }

            return deliveryGroup;
        }

        /// <summary>
        /// Reads the session, when one is named, and the machine.
        /// </summary>
        private void GetSessionAndMachine(string siteId, string machineId, string sessionId, out Session session, out Machine machine)
        {
            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            session = string.IsNullOrEmpty(sessionId) ? null : broker.Invoke(i => i.GetSessionBySessionKey(sessionId));
            machine = broker.Invoke(i => i.GetMachine(machineId));
        }

        /// <summary>
        /// Reads the kind of the session's profile from its machine; a machine or session without
        /// profile data reads as Other.
        /// </summary>
        private ProfileType GetProfileType(string siteId, string machineId, string sessionId)
        {
            if (string.IsNullOrEmpty(sessionId))
            {
                return ProfileType.Other;
            }

            DesktopPersonalizationData personalization = new DesktopPersonalizationData();
            CacheMachineData machine = this.GetCacheMachineData(siteId, machineId);
            new VDAMachineDao(siteId, machine, this.connectorFactory).GetDesktopPersonalizationData(machine, sessionId, false, false, personalization);
            return personalization.ProfileType;
        }

        private static bool IsResettableProfile(ProfileType profileType)
        {
            return profileType == ProfileType.MicrosoftRoamingProfile || profileType == ProfileType.ObrotroRoamingProfile;
        }

        /// <summary>
        /// A personal vDisk can be reset on a machine that keeps user changes on one.
        /// </summary>
        private static bool IsResetVDiskEnabled(Session session, Machine machine)
        {
            return session != null ? session.VDiskAvailable : machine.IsPvd;
        }

        /// <summary>
        /// Gets the Windows session id of a broker session, asked from the machine's plug-in.
        /// </summary>
        private int GetWindowsSessionId(string siteId, CacheMachineData machine, Session session)
        {
            if (machine.FunctionalLevel > VdaFunctionalLevel.Level5)
            {
                IDirectorVdaPluginDao plugin = new DirectorVdaPluginDao(int.Parse(machine.MachineId, CultureInfo.InvariantCulture), this.connectorFactory.GetBroker(siteId));
                return (int)plugin.GetWindowsSessionId(session.SessionKey);
            }

            // An agent without broker plug-ins cannot map a broker session to its Windows session.
            throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "The Windows session of session {0} is not known on machine {1}", session.SessionKey, machine.DnsName));
        }

        /// <summary>
        /// Reads the logon breakdown of a session from the monitoring service; the user is the
        /// one given or else the session's brokering user.
        /// </summary>
        private LogOnBreakdown GetSessionLogOnBreakdown(string siteId, string sessionKey, string userId, out Guid deliveryGroupUid, out string userSid)
        {
            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            Session session = broker.Invoke(i => i.GetSessionBySessionKey(sessionKey));
            Guid groupUid = broker.Invoke(i => i.GetDeliveryGroupByUid(session.DeliveryGroupId)).Uuid;
            string sid = string.IsNullOrEmpty(userId) ? session.BrokeringUserSid : userId;

            LogOnBreakdown breakdown = null;
            this.connectorFactory.GetMonitoringService(siteId).Invoke(i =>
            {
                i.GetSessionLogOnBreakdown(sessionKey, sid, groupUid, session.MachineSid, out breakdown);
                return breakdown;
            });

            deliveryGroupUid = groupUid;
            userSid = sid;
            return breakdown;
        }

        /// <summary>
        /// Reads the total and the steps of a logon breakdown in milliseconds; a missing breakdown reads as 0 and no steps.
        /// </summary>
        private static void ReadLogOnBreakdown(LogOnBreakdown breakdown, out int duration, out Map<LogonStep, int> steps)
        {
            duration = 0;
            steps = new Map<LogonStep, int>();
            if (breakdown == null || breakdown.LogOnStepItems == null)
            {
                return;
            }

            foreach (LogOnStepItem item in breakdown.LogOnStepItems)
            {
                int stepDuration = (int)Math.Round(item.Duration ?? 0);
                Repository.LogOnStep step = (Repository.LogOnStep)item.LogOnStep;
                LogonStep consoleStep;
                if (step == Repository.LogOnStep.Total)
                {
                    duration = stepDuration;
                }
                else if (EnumConverter.LogOnStepReverseMapping.Mapping.TryGetValue(step, out consoleStep))
                {
                    steps.Add(consoleStep, stepDuration);
                }
            }
        }

        /// <summary>
        /// Reads the uids and user names of sessions from the broker.
        /// </summary>
        private static Session[] ReadSessions(ConnectorWrapper<IBrokerConnector> broker, string[] sessionKeys)
        {
            return broker.Invoke(i => i.GetSessionsBySessionKeys(sessionKeys, new[] { "Uid", "UserName" })) ?? new Session[0];
        }

        /// <summary>
        /// Gets the user names of sessions, for the configuration log.
        /// </summary>
        private static string UserNames(IEnumerable<Session> sessions)
        {
            return string.Join(", ", sessions.Select(s => s.UserName).Where(name => !string.IsNullOrEmpty(name)).Distinct().ToArray());
        }

        /// <summary>
        /// Starts the configuration log entry of an administrator's action on a site.
        /// </summary>
        private ConfigLoggingHighLevelOperationTracker StartOperation(string siteId, string resourceKey, string[] targetTypes, params object[] args)
        {
            ConfigLoggingHighLevelOperationTracker tracker = new ConfigLoggingHighLevelOperationTracker(this.connectorFactory.GetConfigLogging(siteId), resourceKey, OperationType.AdminActivity, targetTypes, null, args);
            if (!tracker.ContinueOperation)
            {
                // Logging is mandatory on the site and could not be started: the action is not taken.
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The configuration log of site {0} could not be started.", siteId));
            }

            return tracker;
        }

        /// <summary>
        /// Tells whether the administrator may take an action on a site (the rights read at logon).
        /// </summary>
        private bool IsAuthorized(string siteId, AuthorizableAction action)
        {
            bool authorized;
            Map<AuthorizableAction, bool> authorization = this.sessionData.SitesById[siteId].AuthorizationData;
            return authorization != null && authorization.TryGetValue(action, out authorized) && authorized;
        }

        /// <summary>
        /// Reads a property of a projected (dynamic query) record.
        /// </summary>
        private static object ReadProperty(object record, string name)
        {
            System.Reflection.PropertyInfo property = record.GetType().GetProperty(name);
            return property == null ? null : property.GetValue(record, null);
        }

        private static string AccountName(string domainName, string accountName)
        {
            return string.IsNullOrEmpty(domainName) ? accountName : domainName + "\\" + accountName;
        }

        private static void CheckArgument(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ErrorMessages.NullOrEmptyParam, name), name);
            }
        }

        #endregion
    }
}
