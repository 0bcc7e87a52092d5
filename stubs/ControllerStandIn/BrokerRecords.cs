// Stands in for the broker's object model: builds the broker SDK records (the connector's own Wcf
// data contracts: Machine, Session, DesktopGroup, Desktop, Catalog, Application, ApplicationInstance,
// Icon, HypervisorConnection, HypervisorAlert, Controller, Site, User, ScopedObject and the
// resource records) from the site model, each time they are asked for.
namespace ControllerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;

    /// <summary>
    /// The broker records of the site model, by record name (the name after "Get" / "Group").
    /// </summary>
    internal sealed class BrokerRecords
    {
        private readonly SiteModel model;
        private readonly Uri licenceServer;

        public BrokerRecords(SiteModel model, Uri licenceServer)
        {
            this.model = model;
            this.licenceServer = licenceServer;
        }

        /// <summary>
        /// All records of a type, or null when the broker has no such record type.
        /// </summary>
        public IEnumerable<object> All(string recordName)
        {
            switch (recordName)
            {
                case "Machine":
                    return this.model.Machines.Select(this.Machine);
                case "Session":
                    return this.model.Sessions.Select(this.Session);
                case "DesktopGroup":
                    return this.model.DeliveryGroups.Select(this.DesktopGroup);
                case "Desktop":
                    return this.model.Machines.Where(m => m.DeliveryGroupUid != 0).Select(this.Desktop);
                case "Catalog":
                    return this.model.Catalogs.Select(this.Catalog);
                case "Application":
                    return this.model.Applications.Select(this.Application);
                case "ApplicationInstance":
                    return this.model.Sessions.SelectMany(s => s.ApplicationUids.Select(a => this.ApplicationInstance(s, a)));
                case "Icon":
                    return this.model.Icons.Select(i => new Bkr.Icon { Uid = i.Uid, EncodedIconData = i.Data.Trim() });
                case "HypervisorConnection":
                    return this.model.HypervisorConnections.Select(this.HypervisorConnection);
                case "HypervisorAlert":
                    return this.model.HypervisorAlerts.Select(this.HypervisorAlert);
                case "Controller":
                    // The site model holds a single controller, so this stub always returns
                    // exactly one controller record, whereas a real broker returns one record for
                    // each controller of the site.
                    return new object[] { this.Controller() };
                case "Site":
                    return new object[] { this.Site() };
                case "User":
                    return this.model.Users.Select(u => new Bkr.User { SID = u.Sid, Name = u.Name, FullName = u.FullName });
                case "ScopedObject":
                    return this.ScopedObjects();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The users assigned to a machine (Get-BrokerUser -MachineUid).
        /// </summary>
        public IEnumerable<object> UsersOfMachine(int machineUid)
        {
            var machine = this.model.FindMachine(machineUid);
            return machine == null
                ? Enumerable.Empty<object>()
                : machine.AssignedUserSids.Select(sid => this.model.FindUser(sid))
                    .Where(u => u != null)
                    .Select(u => new Bkr.User { SID = u.Sid, Name = u.Name, FullName = u.FullName });
        }

        /// <summary>
        /// The resources a user (with its groups) may launch: its assigned machines, the shared
        /// desktops and applications of the groups it is entitled to, and the private groups it may
        /// still be assigned a machine in.
        /// </summary>
        public object[] Resources(string userSid, IEnumerable<string> groupSids)
        {
            var identities = new HashSet<string>(new[] { userSid }.Concat(groupSids ?? Enumerable.Empty<string>()), StringComparer.OrdinalIgnoreCase);
            var entitled = this.model.DeliveryGroups.Where(g => g.Enabled && g.EntitledSids.Any(identities.Contains)).ToList();
            var resources = new List<object>();

            foreach (var machine in this.model.Machines.Where(m => m.DeliveryGroupUid != 0 && m.AssignedUserSids.Any(identities.Contains)))
            {
                var group = this.model.FindDeliveryGroup(machine.DeliveryGroupUid);
                resources.Add(new Bkr.PrivateDesktop
                {
                    Uid = machine.Uid,
                    DesktopGroupUid = machine.DeliveryGroupUid,
                    MachineName = machine.Name,
                    DNSName = machine.DnsName,
                    SID = machine.Sid,
                    IPAddress = machine.IPAddress,
                    PublishedName = group == null ? null : group.PublishedName,
                    IconUid = group == null ? (int?)null : group.IconUid,
                    HostedMachineName = machine.HostedMachineName,
                    HostingServerName = machine.HostingServerName,
                    InMaintenanceMode = machine.InMaintenanceMode,
                    IsAssigned = true,
                    OSType = machine.OSType,
                    OSVersion = machine.OSVersion,
                    AgentVersion = machine.AgentVersion,
                    PowerState = Enum<Bkr.PowerState>(machine.PowerState),
                    RegistrationState = Enum<Bkr.RegistrationState>(machine.RegistrationState),
                    ControllerDNSName = this.model.Controller.DnsName,
                });
            }

            foreach (var group in entitled.Where(g => g.DeliveryType != "AppsOnly"))
            {
                if (group.DesktopKind == "Shared")
                {
                    resources.Add(new Bkr.EntitlementPolicyRule
                    {
                        Uid = group.Uid,
                        Name = group.Name + "_1",
                        DesktopGroupUid = group.Uid,
                        Enabled = true,
                        PublishedName = group.PublishedName,
                        IconUid = group.IconUid,
                        UUID = group.Uuid,
                        IncludedUserFilterEnabled = true,
                        IncludedUsers = this.UsersOf(group.EntitledSids),
                        ExcludedUsers = new Bkr.User[0],
                    });
                }
                else
                {
                    resources.Add(new Bkr.AssignmentPolicyRule
                    {
                        Uid = group.Uid,
                        Name = group.Name + "_AssignmentRule",
                        DesktopGroupUid = group.Uid,
                        Enabled = true,
                        PublishedName = group.PublishedName,
                        IconUid = group.IconUid,
                        UUID = group.Uuid,
                        MaxDesktops = 1,
                        IncludedUserFilterEnabled = true,
                        IncludedUsers = this.UsersOf(group.EntitledSids),
                        ExcludedUsers = new Bkr.User[0],
                    });
                }
            }

            resources.AddRange(this.model.Applications
                .Where(a => a.Enabled && a.DeliveryGroupUids.Any(uid => entitled.Any(g => g.Uid == uid)))
                .Select(this.Application));
            return resources.ToArray();
        }

        private Bkr.User[] UsersOf(IEnumerable<string> sids)
        {
            return sids.Select(sid =>
            {
                var user = this.model.FindUser(sid);
                var group = this.model.Groups.FirstOrDefault(g => g.Sid == sid);
                return new Bkr.User { SID = sid, Name = user != null ? user.Name : group != null ? group.Name : sid, FullName = user != null ? user.FullName : null };
            }).ToArray();
        }

        public static T Enum<T>(string name) where T : struct
        {
            return (T)System.Enum.Parse(typeof(T), name, true);
        }

        private IEnumerable<Session> SessionsOn(Machine machine)
        {
            return this.model.Sessions.Where(s => s.MachineUid == machine.Uid);
        }

        private DateTime StateChangeTime(Session session)
        {
            return session.StateChangeTime ?? this.model.MinutesAgo(session.StateChangedMinutesAgo);
        }

        /// <summary>
        /// The summary state of a desktop: off, unregistered, in use, disconnected or available.
        /// </summary>
        private Bkr.DesktopSummaryState SummaryState(Machine machine)
        {
            if (machine.PowerState == "Off" || machine.PowerState == "Suspended")
            {
                return Bkr.DesktopSummaryState.Off;
            }

            if (machine.RegistrationState != "Registered")
            {
                return Bkr.DesktopSummaryState.Unregistered;
            }

            var sessions = this.SessionsOn(machine).ToList();
            if (sessions.Any(s => s.State == "Active" || s.State == "Connected" || s.State == "Reconnecting"))
            {
                return Bkr.DesktopSummaryState.InUse;
            }

            if (sessions.Any(s => s.State == "PreparingSession"))
            {
                return Bkr.DesktopSummaryState.Preparing;
            }

            return sessions.Count > 0 ? Bkr.DesktopSummaryState.Disconnected : Bkr.DesktopSummaryState.Available;
        }

        private string[] SupportedPowerActions(Machine machine)
        {
            if (machine.IsPhysical || this.model.FindCatalog(machine.CatalogUid)?.HypervisorConnectionUid == 0)
            {
                return new string[0];
            }

            return machine.PowerState == "Off"
                ? new[] { "TurnOn" }
                : machine.PowerState == "Suspended" ? new[] { "Resume", "TurnOff" } : new[] { "TurnOff", "Shutdown", "Reset", "Restart", "Suspend" };
        }

        public Bkr.Machine Machine(Machine machine)
        {
            var catalog = this.model.FindCatalog(machine.CatalogUid);
            var group = this.model.FindDeliveryGroup(machine.DeliveryGroupUid);
            var hypervisor = catalog == null ? null : this.model.FindHypervisorConnection(catalog.HypervisorConnectionUid);
            var sessions = this.SessionsOn(machine).ToList();
            var single = catalog != null && catalog.SessionSupport == "SingleSession";
            var session = single ? sessions.FirstOrDefault() : null;
            var sessionUser = session == null ? null : this.model.FindUser(session.UserSid);
            var assigned = machine.AssignedUserSids.Select(sid => this.model.FindUser(sid)).Where(u => u != null).ToList();
            return new Bkr.Machine
            {
                Uid = machine.Uid,
                UUID = machine.Uuid,
                SID = machine.Sid,
                MachineName = machine.Name,
                DNSName = machine.DnsName,
                IPAddress = machine.IPAddress,
                AgentVersion = machine.AgentVersion,
                OSType = machine.OSType,
                OSVersion = machine.OSVersion,
                CatalogUid = machine.CatalogUid,
                CatalogName = catalog == null ? null : catalog.Name,
                CatalogUUID = catalog == null ? Guid.Empty : catalog.Uuid,
                AllocationType = catalog == null ? Bkr.AllocationType.Random : Enum<Bkr.AllocationType>(catalog.AllocationType),
                ProvisioningType = catalog == null ? Bkr.ProvisioningType.Manual : Enum<Bkr.ProvisioningType>(catalog.ProvisioningType),
                PersistUserChanges = catalog == null ? Bkr.PersistUserChanges.OnLocal : Enum<Bkr.PersistUserChanges>(catalog.PersistUserChanges),
                SessionSupport = catalog == null ? Bkr.SessionSupport.SingleSession : Enum<Bkr.SessionSupport>(catalog.SessionSupport),
                DesktopGroupUid = group == null ? (int?)null : group.Uid,
                DesktopGroupName = group == null ? null : group.Name,
                DesktopGroupUUID = group == null ? (Guid?)null : group.Uuid,
                DesktopKind = group == null ? (Bkr.DesktopKind?)null : Enum<Bkr.DesktopKind>(group.DesktopKind),
                DeliveryType = group == null ? (Bkr.DeliveryType?)null : Enum<Bkr.DeliveryType>(group.DeliveryType),
                DesktopUid = group == null ? (int?)null : machine.Uid,
                PublishedName = group == null ? null : group.PublishedName,
                IconUid = group == null ? (int?)null : group.IconUid,
                PublishedApplications = group == null ? new string[0] : this.model.Applications.Where(a => a.DeliveryGroupUids.Contains(group.Uid)).Select(a => a.Name).ToArray(),
                ControllerDNSName = machine.RegistrationState == "Registered" ? this.model.Controller.DnsName : null,
                HostedMachineName = machine.HostedMachineName,
                HostedMachineId = machine.Uuid.ToString(),
                HostingServerName = machine.HostingServerName,
                HypervisorConnectionUid = hypervisor == null ? (int?)null : hypervisor.Uid,
                HypervisorConnectionName = hypervisor == null ? null : hypervisor.Name,
                HypHypervisorConnectionUid = hypervisor == null ? (Guid?)null : hypervisor.HypUid,
                InMaintenanceMode = machine.InMaintenanceMode,
                IsPhysical = machine.IsPhysical,
                IsAssigned = assigned.Count > 0,
                AssociatedUserSIDs = assigned.Select(u => u.Sid).ToArray(),
                AssociatedUserNames = assigned.Select(u => u.Name).ToArray(),
                AssociatedUserFullNames = assigned.Select(u => u.FullName).ToArray(),
                AssociatedUserUPNs = assigned.Select(u => u.Upn).ToArray(),
                FunctionalLevel = string.IsNullOrEmpty(machine.FunctionalLevel) ? (Bkr.FunctionalLevel?)null : Enum<Bkr.FunctionalLevel>(machine.FunctionalLevel),
                LoadIndex = single ? (int?)null : machine.LoadIndex,
                LoadIndexes = single ? new string[0] : new[] { "CPU:" + (machine.CpuPercent * 100).ToString(CultureInfo.InvariantCulture), "Memory:" + (machine.MemoryPercent * 100).ToString(CultureInfo.InvariantCulture), "SessionCount:" + (sessions.Count * 500).ToString(CultureInfo.InvariantCulture) },
                PowerState = Enum<Bkr.PowerState>(machine.PowerState),
                RegistrationState = Enum<Bkr.RegistrationState>(machine.RegistrationState),
                LastDeregistrationReason = string.IsNullOrEmpty(machine.LastDeregistrationReason) ? (Bkr.DeregistrationReason?)null : Enum<Bkr.DeregistrationReason>(machine.LastDeregistrationReason),
                LastDeregistrationTime = string.IsNullOrEmpty(machine.LastDeregistrationReason) ? (DateTime?)null : this.model.MinutesAgo(machine.LastDeregistrationMinutesAgo),
                SummaryState = this.SummaryState(machine),
                SupportedPowerActions = this.SupportedPowerActions(machine),
                SessionCount = sessions.Count,
                SessionsEstablished = sessions.Count,
                WindowsConnectionSetting = Bkr.WindowsConnectionSetting.LogonEnabled,
                ApplicationsInUse = sessions.SelectMany(s => s.ApplicationUids).Distinct().Select(a => this.ApplicationName(a)).ToArray(),
                SessionKey = session == null ? (Guid?)null : session.SessionKey,
                SessionUid = session == null ? (long?)null : session.Uid,
                SessionState = session == null ? (Bkr.SessionState?)null : Enum<Bkr.SessionState>(session.State),
                SessionStartTime = session == null ? (DateTime?)null : this.model.MinutesAgo(session.StartedMinutesAgo),
                SessionStateChangeTime = session == null ? (DateTime?)null : this.StateChangeTime(session),
                SessionUserName = sessionUser == null ? null : sessionUser.Name,
                SessionUserSID = session == null ? null : session.UserSid,
                SessionClientName = session == null ? null : session.ClientName,
                SessionClientAddress = session == null ? null : session.ClientAddress,
                SessionClientVersion = session == null ? null : session.ClientVersion,
                SessionProtocol = session == null ? null : session.Protocol,
                SessionType = session == null ? (Bkr.SessionType?)null : Enum<Bkr.SessionType>(session.SessionType),
                SessionLaunchedViaHostName = session == null ? null : session.LaunchedViaHostName,
                SessionConnectedViaHostName = session == null ? null : session.ConnectedViaHostName,
                SessionSecureIcaActive = session == null ? (bool?)null : session.SecureIcaActive,
                SessionSmartAccessTags = new string[0],
                Tags = new string[0],
                Capabilities = new string[0],
                DesktopConditions = new string[0],
                MetadataMap = new Dictionary<string, string>(),
            };
        }

        private string ApplicationName(int applicationUid)
        {
            var application = this.model.Applications.FirstOrDefault(a => a.Uid == applicationUid);
            return application == null ? applicationUid.ToString(CultureInfo.InvariantCulture) : application.Name;
        }

        public Bkr.Session Session(Session session)
        {
            var machine = this.model.FindMachine(session.MachineUid);
            var catalog = machine == null ? null : this.model.FindCatalog(machine.CatalogUid);
            var group = machine == null ? null : this.model.FindDeliveryGroup(machine.DeliveryGroupUid);
            var user = this.model.FindUser(session.UserSid);
            var hypervisor = catalog == null ? null : this.model.FindHypervisorConnection(catalog.HypervisorConnectionUid);
            var running = session.ApplicationUids.Count > 0;
            return new Bkr.Session
            {
                Uid = session.Uid,
                SessionKey = session.SessionKey,
                SessionId = session.WindowsSessionId,
                SessionState = Enum<Bkr.SessionState>(session.State),
                SessionStateChangeTime = this.StateChangeTime(session),
                StartTime = this.model.MinutesAgo(session.StartedMinutesAgo),
                EstablishmentTime = this.model.MinutesAgo(session.StartedMinutesAgo),
                BrokeringTime = this.model.MinutesAgo(session.StartedMinutesAgo),
                SessionType = Enum<Bkr.SessionType>(session.SessionType),
                SessionSupport = catalog == null ? Bkr.SessionSupport.SingleSession : Enum<Bkr.SessionSupport>(catalog.SessionSupport),
                AppState = running ? Bkr.SessionAppState.Active : Bkr.SessionAppState.Desktop,
                ApplicationsInUse = session.ApplicationUids.Select(this.ApplicationName).ToArray(),
                UserSID = session.UserSid,
                UserName = user == null ? null : user.Name,
                UserFullName = user == null ? null : user.FullName,
                UserUPN = user == null ? null : user.Upn,
                BrokeringUserSID = session.UserSid,
                BrokeringUserName = user == null ? null : user.Name,
                ClientName = session.ClientName,
                ClientAddress = session.ClientAddress,
                ClientVersion = session.ClientVersion,
                Protocol = session.Protocol,
                LaunchedViaHostName = session.LaunchedViaHostName,
                ConnectedViaHostName = session.ConnectedViaHostName,
                SecureIcaActive = session.SecureIcaActive,
                SmartAccessTags = new string[0],
                MachineUid = session.MachineUid,
                MachineName = machine == null ? null : machine.Name,
                DNSName = machine == null ? null : machine.DnsName,
                IPAddress = machine == null ? null : machine.IPAddress,
                DesktopSID = machine == null ? null : machine.Sid,
                DesktopUid = session.MachineUid,
                AgentVersion = machine == null ? null : machine.AgentVersion,
                OSType = machine == null ? null : machine.OSType,
                HostedMachineName = machine == null ? null : machine.HostedMachineName,
                HostingServerName = machine == null ? null : machine.HostingServerName,
                HypervisorConnectionName = hypervisor == null ? null : hypervisor.Name,
                InMaintenanceMode = machine != null && machine.InMaintenanceMode,
                IsPhysical = machine != null && machine.IsPhysical,
                PowerState = machine == null ? Bkr.PowerState.Unknown : Enum<Bkr.PowerState>(machine.PowerState),
                MachineSummaryState = machine == null ? Bkr.DesktopSummaryState.Unregistered : this.SummaryState(machine),
                CatalogName = catalog == null ? null : catalog.Name,
                ProvisioningType = catalog == null ? Bkr.ProvisioningType.Manual : Enum<Bkr.ProvisioningType>(catalog.ProvisioningType),
                PersistUserChanges = catalog == null ? Bkr.PersistUserChanges.OnLocal : Enum<Bkr.PersistUserChanges>(catalog.PersistUserChanges),
                DesktopGroupUid = group == null ? 0 : group.Uid,
                DesktopGroupName = group == null ? null : group.Name,
                DesktopKind = group == null ? Bkr.DesktopKind.Shared : Enum<Bkr.DesktopKind>(group.DesktopKind),
                ControllerDNSName = this.model.Controller.DnsName,
                MetadataMap = new Dictionary<string, string>(),
            };
        }

        public Bkr.DesktopGroup DesktopGroup(DeliveryGroup group)
        {
            var machines = this.model.Machines.Where(m => m.DeliveryGroupUid == group.Uid).ToList();
            var states = machines.Select(this.SummaryState).ToList();
            return new Bkr.DesktopGroup
            {
                Uid = group.Uid,
                UUID = group.Uuid,
                Name = group.Name,
                PublishedName = group.PublishedName,
                Description = group.Description,
                SessionSupport = Enum<Bkr.SessionSupport>(group.SessionSupport),
                DesktopKind = Enum<Bkr.DesktopKind>(group.DesktopKind),
                DeliveryType = Enum<Bkr.DeliveryType>(group.DeliveryType),
                IconUid = group.IconUid,
                Enabled = group.Enabled,
                InMaintenanceMode = group.InMaintenanceMode,
                IsRemotePC = group.IsRemotePC,
                TimeZone = group.TimeZone,
                TotalDesktops = machines.Count,
                DesktopsAvailable = states.Count(s => s == Bkr.DesktopSummaryState.Available),
                DesktopsInUse = states.Count(s => s == Bkr.DesktopSummaryState.InUse),
                DesktopsDisconnected = states.Count(s => s == Bkr.DesktopSummaryState.Disconnected),
                DesktopsPreparing = states.Count(s => s == Bkr.DesktopSummaryState.Preparing),
                DesktopsUnregistered = machines.Count(m => m.RegistrationState != "Registered"),
                DesktopsNeverRegistered = 0,
                Sessions = this.model.Sessions.Count(s => machines.Any(m => m.Uid == s.MachineUid)),
                TotalApplications = this.model.Applications.Count(a => a.DeliveryGroupUids.Contains(group.Uid)),
                Scopes = this.model.Scopes.Where(s => s.Name == group.Scope).Select(s => new Bkr.ScopeReference()).ToArray(),
                Tags = new string[0],
                ProtocolPriority = new[] { "HDX", "RDP" },
                MetadataMap = new Dictionary<string, string>(),
            };
        }

        public Bkr.Desktop Desktop(Machine machine)
        {
            var wcfMachine = this.Machine(machine);
            return new Bkr.Desktop
            {
                Uid = machine.Uid,
                MachineUid = machine.Uid,
                MachineName = machine.Name,
                DNSName = machine.DnsName,
                SID = machine.Sid,
                DesktopGroupUid = machine.DeliveryGroupUid,
                DesktopGroupName = wcfMachine.DesktopGroupName,
                CatalogUid = machine.CatalogUid,
                CatalogName = wcfMachine.CatalogName,
                PowerState = wcfMachine.PowerState,
                RegistrationState = wcfMachine.RegistrationState,
                SummaryState = wcfMachine.SummaryState,
                InMaintenanceMode = machine.InMaintenanceMode,
                IsAssigned = wcfMachine.IsAssigned,
                PublishedName = wcfMachine.PublishedName,
                SessionUid = wcfMachine.SessionUid,
                SessionState = wcfMachine.SessionState,
                SessionUserName = wcfMachine.SessionUserName,
                SessionUserSID = wcfMachine.SessionUserSID,
            };
        }

        public Bkr.Catalog Catalog(Catalog catalog)
        {
            var machines = this.model.Machines.Where(m => m.CatalogUid == catalog.Uid).ToList();
            return new Bkr.Catalog
            {
                Uid = catalog.Uid,
                UUID = catalog.Uuid,
                Name = catalog.Name,
                AllocationType = Enum<Bkr.AllocationType>(catalog.AllocationType),
                ProvisioningType = Enum<Bkr.ProvisioningType>(catalog.ProvisioningType),
                PersistUserChanges = Enum<Bkr.PersistUserChanges>(catalog.PersistUserChanges),
                SessionSupport = Enum<Bkr.SessionSupport>(catalog.SessionSupport),
                IsRemotePC = catalog.IsRemotePC,
                MachinesArePhysical = catalog.MachinesArePhysical,
                HypervisorConnectionUid = catalog.HypervisorConnectionUid == 0 ? (int?)null : catalog.HypervisorConnectionUid,
                AssignedCount = machines.Count(m => m.AssignedUserSids.Count > 0),
                UnassignedCount = machines.Count(m => m.AssignedUserSids.Count == 0),
                UsedCount = machines.Count(m => m.DeliveryGroupUid != 0),
                AvailableCount = machines.Count(m => m.DeliveryGroupUid == 0),
                MetadataMap = new Dictionary<string, string>(),
            };
        }

        public Bkr.Application Application(Application application)
        {
            return new Bkr.Application
            {
                Uid = application.Uid,
                UUID = application.Uuid,
                Name = application.Name,
                ApplicationName = application.ApplicationName,
                PublishedName = application.PublishedName,
                AdminFolderName = application.AdminFolderName,
                BrowserName = application.BrowserName,
                CommandLineExecutable = application.CommandLineExecutable,
                Description = application.Description,
                Enabled = application.Enabled,
                Visible = true,
                IconUid = application.IconUid == 0 ? (int?)null : application.IconUid,
                AssociatedDesktopGroupUids = application.DeliveryGroupUids.ToArray(),
                AssociatedDesktopGroupUUIDs = application.DeliveryGroupUids.Select(uid => this.model.FindDeliveryGroup(uid)).Where(g => g != null).Select(g => g.Uuid).ToArray(),
                AssociatedDesktopGroupPriorities = application.DeliveryGroupUids.Select(uid => 0).ToArray(),
                MetadataMap = new Dictionary<string, string>(),
            };
        }

        private Bkr.ApplicationInstance ApplicationInstance(Session session, int applicationUid)
        {
            var application = this.model.Applications.FirstOrDefault(a => a.Uid == applicationUid);
            var machine = this.model.FindMachine(session.MachineUid);
            var user = this.model.FindUser(session.UserSid);
            return new Bkr.ApplicationInstance
            {
                Uid = session.Uid * 1000 + applicationUid,
                ApplicationUid = applicationUid,
                ApplicationUUID = application == null ? Guid.Empty : application.Uuid,
                ApplicationName = application == null ? null : application.Name,
                Instances = 1,
                SessionKey = session.SessionKey,
                SessionUid = session.Uid,
                MachineUid = session.MachineUid,
                MachineName = machine == null ? null : machine.Name,
                UserName = user == null ? null : user.Name,
            };
        }

        private Bkr.HypervisorConnection HypervisorConnection(HypervisorConnection connection)
        {
            return new Bkr.HypervisorConnection
            {
                Uid = connection.Uid,
                HypHypervisorConnectionUid = connection.HypUid,
                Name = connection.Name,
                State = Enum<Bkr.HypervisorConnectionState>(connection.State),
                IsReady = connection.IsReady,
                Capabilities = connection.Capabilities.ToArray(),
                MachineCount = this.model.Machines.Count(m => this.model.FindCatalog(m.CatalogUid)?.HypervisorConnectionUid == connection.Uid),
                PreferredController = this.model.Controller.MachineName,
                MetadataMap = new Dictionary<string, string>(),
            };
        }

        private Bkr.HypervisorAlert HypervisorAlert(HypervisorAlert alert)
        {
            return new Bkr.HypervisorAlert
            {
                Uid = alert.Uid,
                HypervisorConnectionUid = alert.HypervisorConnectionUid,
                HostingServerName = alert.HostingServerName,
                Metric = Enum<Bkr.AlertMetric>(alert.Metric),
                Severity = Enum<Bkr.AlertSeverity>(alert.Severity),
                Time = this.model.MinutesAgo(alert.MinutesAgo),
                TriggerLevel = alert.TriggerLevel,
                TriggerValue = alert.TriggerValue,
                TriggerInterval = TimeSpan.FromSeconds(alert.TriggerIntervalSeconds),
                TriggerPeriod = TimeSpan.FromSeconds(alert.TriggerPeriodSeconds),
                MetadataMap = new Dictionary<string, string>(),
            };
        }

        private Bkr.Controller Controller()
        {
            var controller = this.model.Controller;
            return new Bkr.Controller
            {
                Uid = controller.Uid,
                DNSName = controller.DnsName,
                MachineName = controller.MachineName,
                SID = controller.Sid,
                ControllerVersion = controller.Version,
                OSType = controller.OSType,
                OSVersion = controller.OSVersion,
                State = Enum<Bkr.ControllerState>(controller.State),
                DesktopsRegistered = this.model.Machines.Count(m => m.RegistrationState == "Registered"),
                LastStartTime = this.model.MinutesAgo(controller.StartedMinutesAgo),
                LastActivityTime = this.model.LoadedAt,
                // Unlicensed, as the licence server that refuses every request: its state is not OK
                // and no grace period runs.
                LicensingServerState = Bkr.LicensingServerState.Failed,
                LicensingGraceState = Bkr.LicensingGraceState.NotActive,
                LicensingGracePeriodReasons = new[] { Bkr.LicensingGracePeriodReason.Unknown },
                LicensingGracePeriodTimesRemaining = new[] { TimeSpan.Zero },
                LastLicensingServerEventDetails = new string[0],
                ActiveSiteServices = this.model.Services.Select(s => s.Type).ToArray(),
                AssociatedHypervisorConnectionUids = this.model.HypervisorConnections.Select(h => h.Uid).ToArray(),
                MetadataMap = new Dictionary<string, string>(),
            };
        }

        private Bkr.Site Site()
        {
            return new Bkr.Site
            {
                Name = this.model.Name,
                BrokerServiceGroupUid = this.model.BrokerServiceGroupGuid,
                ConfigurationServiceGroupUid = this.model.SiteGuid,
                DesktopGroupIconUid = this.model.DesktopGroupIconUid,
                LicenseEdition = string.Empty,
                LicenseModel = this.model.LicensingModel == "UserDevice" ? Bkr.LicenseModel.UserDevice : Bkr.LicenseModel.Concurrent,
                LicensingBurnIn = this.model.LicensingBurnIn,
                LicenseServerName = this.licenceServer.Host,
                LicenseServerPort = this.licenceServer.Port,
                LicensedSessionsActive = this.model.Sessions.Select(s => s.UserSid).Distinct().Count(),
                LicensingGracePeriodActive = false,
                LicensingOutOfBoxGracePeriodActive = false,
                DnsResolutionEnabled = false,
                MetadataMap = new Dictionary<string, string>(),
            };
        }

        /// <summary>
        /// The delivery groups and catalogs (ObjectId = their Uid), each with its scope.
        /// </summary>
        private IEnumerable<object> ScopedObjects()
        {
            var groups = this.model.DeliveryGroups.Select(g => new { Id = g.Uid.ToString(CultureInfo.InvariantCulture), g.Name, g.Description, g.Scope, Type = Bkr.ScopedObjectType.DesktopGroup });
            var catalogs = this.model.Catalogs.Select(c => new { Id = c.Uid.ToString(CultureInfo.InvariantCulture), c.Name, Description = (string)null, c.Scope, Type = Bkr.ScopedObjectType.Catalog });
            foreach (var item in groups.Concat(catalogs))
            {
                foreach (var scope in this.model.Scopes.Where(s => s.Name == item.Scope))
                {
                    yield return new Bkr.ScopedObject { ObjectId = item.Id, ObjectName = item.Name, Description = item.Description, ObjectType = item.Type, ScopeId = scope.Id, ScopeName = scope.Name };
                }
            }
        }
    }
}
