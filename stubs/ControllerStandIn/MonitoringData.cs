// Stands in for the monitoring service's database and its queries: the entities of its data
// endpoint (sets of the monitoring connector's DatabaseContext) built from the site model and its
// history, and the answers of the data and methods endpoints' service operations (trends, failures,
// log-on breakdowns, load, application usage, historical searches) computed from them.
namespace ControllerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.Services.Client;
    using System.Globalization;
    using System.Linq;
    using Obrotro.Dmc.Connector.MonitoringService;
    using Obrotro.Monitoring.Repository;
    using Data = Obrotro.Monitoring.Repository.Data;
    using Enums = Obrotro.Monitoring.Repository.Enums;

    /// <summary>
    /// One session as the monitoring service knows it: current (from the site's sessions) or past
    /// (from the history), with its log-on steps and its connection failure.
    /// </summary>
    internal sealed class SessionRecord
    {
        public Guid Key { get; set; }
        public Machine Machine { get; set; }
        public DeliveryGroup Group { get; set; }
        public User User { get; set; }
        public string UserSid { get; set; }
        public DateTime Start { get; set; }
        public DateTime? End { get; set; }
        /// <summary>When a current session became disconnected (null while connected).</summary>
        public DateTime? DisconnectedAt { get; set; }
        public string ClientName { get; set; }
        public string ClientAddress { get; set; }
        public string ClientVersion { get; set; }
        public string LaunchedVia { get; set; }
        public string ConnectedVia { get; set; }
        public bool SecureIca { get; set; }
        public bool IsApplication { get; set; }
        public List<int> ApplicationUids { get; set; }
        /// <summary>The monitoring ConnectionFailureType (0 when the session ran).</summary>
        public int FailureType { get; set; }
        public string FailureReason { get; set; }
        public LogOnRecord LogOn { get; set; }

        public bool Failed
        {
            get { return this.FailureType != 0; }
        }

        /// <summary>The log-on steps in milliseconds, in order (Brokering to Interactive).</summary>
        public double[] Steps
        {
            get
            {
                var l = this.LogOn;
                return l == null ? null : new[] { l.Brokering, l.VMStart, l.Hdx, l.Authentication, l.Gpos, l.LogOnScripts, l.ProfileLoad, l.Interactive }.Select(s => s * 1000).ToArray();
            }
        }

        public double? LogOnDuration
        {
            get { return this.Steps == null ? (double?)null : this.Steps.Sum(); }
        }

        public int SessionSupport
        {
            get { return this.Group != null && this.Group.SessionSupport == "MultiSession" ? 2 : 1; }
        }

        /// <summary>Whether the session ran at the time (connected or not).</summary>
        public bool RunsAt(DateTime time)
        {
            return !this.Failed && this.Start <= time && (this.End == null || this.End > time);
        }

        /// <summary>The monitoring ConnectionState at a time the session runs.</summary>
        public int StateAt(DateTime time)
        {
            return this.DisconnectedAt.HasValue && time >= this.DisconnectedAt.Value ? (int)Enums.ConnectionState.Disconnected : (int)Enums.ConnectionState.Connected;
        }
    }

    /// <summary>
    /// The monitoring service's view of the site at one moment: every entity of its data endpoint,
    /// linked as the navigation properties say.
    /// </summary>
    internal sealed class MonitoringSnapshot
    {
        /// <summary>The logon steps, in the order of <see cref="SessionRecord.Steps"/>.</summary>
        public static readonly Enums.LogOnStep[] StepOrder =
        {
            Enums.LogOnStep.Brokering, Enums.LogOnStep.VMStart, Enums.LogOnStep.Hdx, Enums.LogOnStep.Authentication,
            Enums.LogOnStep.Gpos, Enums.LogOnStep.LogOnScripts, Enums.LogOnStep.ProfileLoad, Enums.LogOnStep.Interactive,
        };

        /// <summary>The console's names of connection failure types, by monitoring ConnectionFailureType.</summary>
        private static readonly string[] FailureTypeNames = { "None", "ClientConnectionFailures", "MachineFailures", "UnavailableCapacity", "NoLicenseAvailable", "ConfigurationErrors" };

        /// <summary>The console's connection failure reasons, by broker failure code.</summary>
        private static readonly string[] FailureReasons =
        {
            "None", "SessionPreparation", "RegistrationTimeout", "ConnectionTimeout", "Licensing", "Ticketing", "Other", "GeneralFail", "MaintenanceMode",
            "ApplicationDisabled", "LicenseFeatureRefused", "SessionLimitReached", "DisallowedProtocol", "ResourceUnavailable", "ActiveSessionReconnectDisabled",
            "NoSessionToReconnect", "SpinUpFailed", "Refused", "ConfigurationSetFailure", "NoMachineAvailable", "MachineNotFunctional",
        };

        private readonly SiteModel model;
        private readonly DateTime created;

        public MonitoringSnapshot(SiteModel model)
        {
            this.model = model;
            this.Now = DateTime.UtcNow;
            this.created = model.MinutesAgo(60 * 24 * 30);
            this.Build();
        }

        public DateTime Now { get; private set; }

        public List<SessionRecord> Records { get; private set; }

        public Dictionary<string, List<object>> Sets { get; private set; }

        public List<Data.DesktopGroup> DesktopGroups { get; private set; }

        public List<Data.Machine> Machines { get; private set; }

        public List<Data.MachineFailureLog> MachineFailures { get; private set; }

        public List<Data.LoadIndex> LoadIndexes { get; private set; }

        public List<Data.Application> Applications { get; private set; }

        public List<Data.ApplicationInstance> ApplicationInstances { get; private set; }

        public static string FailureTypeName(int type)
        {
            return type >= 0 && type < FailureTypeNames.Length ? FailureTypeNames[type] : null;
        }

        public Data.Machine MachineOf(Machine machine)
        {
            return machine == null ? null : this.Machines.FirstOrDefault(m => m.Id == machine.Uuid);
        }

        private static T Parse<T>(string name, T otherwise) where T : struct
        {
            T value;
            return name != null && Enum.TryParse(name, true, out value) ? value : otherwise;
        }

        private static DataServiceCollection<T> Collection<T>(IEnumerable<T> items)
        {
            var collection = new DataServiceCollection<T>(null, TrackingMode.None);
            foreach (var item in items)
            {
                collection.Add(item);
            }

            return collection;
        }

        private void Build()
        {
            var model = this.model;
            this.Records = this.ReadSessions();

            var hypervisors = model.HypervisorConnections.Select(h => new Data.Hypervisor { Id = h.HypUid, Name = h.Name, CreatedDate = this.created, ModifiedDate = this.created }).ToList();
            var catalogs = model.Catalogs.Select(c => new Data.Catalog
            {
                Id = c.Uuid,
                Name = c.Name,
                AllocationType = (int)Parse(c.AllocationType, Enums.AllocationType.Unknown),
                PersistentUserChanges = (int)Parse(c.PersistUserChanges, Enums.PersistentUserChangesType.Unknown),
                ProvisioningType = c.ProvisioningType == "MCS" ? 1 : c.ProvisioningType == "PVS" ? 2 : 0,
                SessionSupport = c.SessionSupport == "MultiSession" ? 2 : 1,
                IsMachinePhysical = c.MachinesArePhysical,
                CreatedDate = this.created,
                ModifiedDate = this.created,
            }).ToList();
            this.DesktopGroups = model.DeliveryGroups.Select(g => new Data.DesktopGroup
            {
                Id = g.Uuid,
                Name = g.Name,
                DeliveryType = (int)Parse(g.DeliveryType, Enums.DeliveryType.DesktopsOnly),
                DesktopKind = (int)Parse(g.DesktopKind, Enums.DesktopKind.Shared),
                SessionSupport = g.SessionSupport == "MultiSession" ? 2 : 1,
                IsRemotePC = g.IsRemotePC,
                CreatedDate = this.created,
                ModifiedDate = this.created,
            }).ToList();
            var users = model.Users.Select((u, i) => new Data.User
            {
                Id = i + 1,
                Sid = u.Sid,
                UserName = u.Name.Split('\\').Last(),
                Domain = u.Name.Contains("\\") ? u.Name.Split('\\')[0] : model.Domain,
                FullName = u.FullName,
                Upn = u.Upn,
                CreatedDate = this.created,
                ModifiedDate = this.created,
            }).ToList();

            this.LoadIndexes = model.History.LoadIndexes.OrderBy(l => -l.MinutesAgo).Select((l, i) => new Data.LoadIndex
            {
                Id = i + 1,
                MachineId = model.FindMachine(l.MachineUid).Uuid,
                EffectiveLoadIndex = l.Effective,
                Cpu = l.Cpu,
                Memory = l.Memory,
                Disk = l.Disk,
                Network = l.Network,
                SessionCount = l.SessionCount,
                CreatedDate = model.MinutesAgo(l.MinutesAgo),
            }).ToList();
            this.MachineFailures = model.History.MachineFailures.OrderBy(f => -f.StartedMinutesAgo).Select((f, i) => new Data.MachineFailureLog
            {
                Id = i + 1,
                MachineId = model.FindMachine(f.MachineUid).Uuid,
                FailureStartDate = model.MinutesAgo(f.StartedMinutesAgo),
                FailureEndDate = f.EndedMinutesAgo < 0 ? (DateTime?)null : model.MinutesAgo(f.EndedMinutesAgo),
                FaultState = (int)Parse(f.FaultState, Enums.MachineFaultStateCode.Unknown),
                LastDeregisteredCode = (int)Parse(f.DeregistrationReason, Enums.DeregistrationReasonCode.Unknown),
                CreatedDate = model.MinutesAgo(f.StartedMinutesAgo),
                ModifiedDate = model.MinutesAgo(Math.Max(0, f.EndedMinutesAgo)),
            }).ToList();
            var hotfixes = model.History.Hotfixes.Select(h => new Data.Hotfix
            {
                Id = h.Id, Name = h.Name, Article = h.Article, ArticleName = h.ArticleName, ComponentName = h.ComponentName, ComponentVersion = h.ComponentVersion,
                FileName = h.FileName, FileFormat = h.FileFormat, Version = h.Version, CreatedDate = this.created, ModifiedDate = this.created,
            }).ToList();
            var hotfixLogs = model.History.HotfixLog.OrderBy(c => -c.MinutesAgo).Select((c, i) => new Data.MachineHotfixLog
            {
                Id = i + 1,
                MachineId = model.FindMachine(c.MachineUid).Uuid,
                HotfixId = c.HotfixId,
                Hotfix = hotfixes.FirstOrDefault(h => h.Id == c.HotfixId),
                ChangeType = (int)Parse(c.ChangeType, Enums.HotfixChangeType.Add),
                CreatedDate = model.MinutesAgo(c.MinutesAgo),
                ModifiedDate = model.MinutesAgo(c.MinutesAgo),
            }).ToList();
            foreach (var log in hotfixLogs)
            {
                // The current state: the latest change of that hotfix on that machine is an Add.
                log.CurrentState = log.ChangeType == (int)Enums.HotfixChangeType.Add && log == hotfixLogs.Last(l => l.MachineId == log.MachineId && l.HotfixId == log.HotfixId);
            }

            this.Machines = new List<Data.Machine>();
            foreach (var m in model.Machines)
            {
                var group = this.DesktopGroups.FirstOrDefault(g => model.FindDeliveryGroup(m.DeliveryGroupUid) != null && g.Id == model.FindDeliveryGroup(m.DeliveryGroupUid).Uuid);
                var catalog = model.FindCatalog(m.CatalogUid);
                var hypervisor = catalog == null ? null : model.FindHypervisorConnection(catalog.HypervisorConnectionUid);
                var assigned = m.AssignedUserSids.Select(model.FindUser).Where(u => u != null).ToList();
                var openFailure = this.MachineFailures.LastOrDefault(f => f.MachineId == m.Uuid && f.FailureEndDate == null);
                var loads = this.LoadIndexes.Where(l => l.MachineId == m.Uuid).ToList();
                // Every machine here is Active and Vda-only, and one that is on shows as powered
                // on a fixed three days ago, while the monitoring service keeps machines that were
                // removed, with the Deleted lifecycle state.
                var machine = new Data.Machine
                {
                    Id = m.Uuid,
                    Sid = m.Sid,
                    Name = m.Name,
                    DnsName = m.DnsName,
                    IPAddress = m.IPAddress,
                    AgentVersion = m.AgentVersion,
                    OSType = m.OSType,
                    HostedMachineId = m.HostedMachineName,
                    HostedMachineName = m.HostedMachineName,
                    HostingServerName = m.HostingServerName,
                    ControllerDnsName = model.Controller == null ? null : model.Controller.DnsName,
                    DesktopGroup = group,
                    DesktopGroupId = group == null ? (Guid?)null : group.Id,
                    Catalog = catalog == null ? null : catalogs.First(c => c.Id == catalog.Uuid),
                    CatalogId = catalog == null ? (Guid?)null : catalog.Uuid,
                    Hypervisor = hypervisor == null ? null : hypervisors.First(h => h.Id == hypervisor.HypUid),
                    HypervisorId = hypervisor == null ? (Guid?)null : hypervisor.HypUid,
                    CurrentPowerState = PowerState(m.PowerState),
                    CurrentRegistrationState = m.RegistrationState == "Registered" ? 1 : m.RegistrationState == "Unregistered" ? 2 : 0,
                    IsInMaintenanceMode = m.InMaintenanceMode,
                    FaultState = openFailure != null ? openFailure.FaultState : (int)Enums.MachineFaultStateCode.None,
                    FailureDate = openFailure == null ? (DateTime?)null : openFailure.FailureStartDate,
                    LastDeregisteredCode = (int)Parse(m.LastDeregistrationReason, Enums.DeregistrationReasonCode.None),
                    LastDeregisteredDate = m.LastDeregistrationReason == null ? (DateTime?)null : model.MinutesAgo(m.LastDeregistrationMinutesAgo),
                    FunctionalLevel = (int)Parse(m.FunctionalLevel, Enums.FunctionalLevelCode.Unknown),
                    LifecycleState = (int)Enums.LifecycleState.Active,
                    MachineRole = (int)Enums.MachineRole.Vda,
                    CurrentSessionCount = model.Sessions.Count(s => s.MachineUid == m.Uid),
                    AssociatedUserNames = string.Join(",", assigned.Select(u => u.Name)),
                    AssociatedUserFullNames = string.Join(",", assigned.Select(u => u.FullName)),
                    AssociatedUserUPNs = string.Join(",", assigned.Select(u => u.Upn)),
                    IsAssigned = assigned.Count > 0,
                    CurrentLoadIndex = loads.LastOrDefault(),
                    CurrentLoadIndexId = loads.Count == 0 ? (long?)null : loads.Last().Id,
                    PoweredOnDate = m.PowerState == "On" ? model.MinutesAgo(60 * 24 * 3) : (DateTime?)null,
                    RegistrationStateChangeDate = model.MinutesAgo(m.LastDeregistrationReason == null ? 60 * 24 * 3 : m.LastDeregistrationMinutesAgo),
                    CreatedDate = this.created,
                    ModifiedDate = this.created,
                    LoadIndex = Collection(loads),
                    MachineFailures = Collection(this.MachineFailures.Where(f => f.MachineId == m.Uuid)),
                    MachineHotfixLogs = Collection(hotfixLogs.Where(h => h.MachineId == m.Uuid)),
                };
                this.Machines.Add(machine);
            }

            foreach (var load in this.LoadIndexes)
            {
                load.Machine = this.Machines.First(m => m.Id == load.MachineId);
            }

            foreach (var failure in this.MachineFailures)
            {
                failure.Machine = this.Machines.First(m => m.Id == failure.MachineId);
            }

            foreach (var log in hotfixLogs)
            {
                log.Machine = this.Machines.First(m => m.Id == log.MachineId);
            }

            foreach (var hotfix in hotfixes)
            {
                hotfix.MachineHotfixLogs = Collection(hotfixLogs.Where(l => l.HotfixId == hotfix.Id));
            }

            this.Applications = model.Applications.Select(a => new Data.Application
            {
                Id = a.Uuid,
                Name = a.Name,
                PublishedName = a.PublishedName,
                AdminFolder = a.AdminFolderName,
                ApplicationType = (int)Enums.ApplicationType.HostedOnDesktop,
                Enabled = a.Enabled,
                CreatedDate = this.created,
                ModifiedDate = this.created,
            }).ToList();

            // Sessions, their connections, failures and application instances.
            var sessions = new List<Data.Session>();
            var connections = new List<Data.Connection>();
            var categories = new List<Data.ConnectionFailureCategory>();
            var failureLogs = new List<Data.ConnectionFailureLog>();
            this.ApplicationInstances = new List<Data.ApplicationInstance>();
            foreach (var r in this.Records.OrderBy(r => r.Start))
            {
                var machine = this.MachineOf(r.Machine);
                var session = new Data.Session
                {
                    SessionKey = r.Key,
                    StartDate = r.Failed ? (DateTime?)null : r.Start,
                    EndDate = r.End,
                    ConnectionState = r.Failed ? (int)Enums.ConnectionState.Failed : r.End.HasValue ? (int)Enums.ConnectionState.Terminated : r.StateAt(this.Now),
                    ConnectionStateChangeDate = r.End ?? r.DisconnectedAt ?? r.Start,
                    ExitCode = r.Failed ? Math.Max(0, Array.IndexOf(FailureReasons, r.FailureReason)) : 0,
                    FailureDate = r.Failed ? r.Start : (DateTime?)null,
                    LifecycleState = (int)(!r.Failed && r.End.HasValue ? Enums.LifecycleState.Deleted : Enums.LifecycleState.Active),
                    LogOnDuration = r.LogOnDuration.HasValue ? (int?)(int)r.LogOnDuration.Value : null,
                    Machine = machine,
                    MachineId = machine == null ? (Guid?)null : machine.Id,
                    User = users.FirstOrDefault(u => string.Equals(u.Sid, r.UserSid, StringComparison.OrdinalIgnoreCase)),
                    SessionType = r.IsApplication ? 1 : 0,
                    CreatedDate = r.Start,
                    ModifiedDate = r.End ?? r.DisconnectedAt ?? r.Start,
                };
                session.UserId = session.User == null ? (long?)null : session.User.Id;
                if (r.Failed)
                {
                    session.Failure = new Data.ConnectionFailureCategory { Id = categories.Count + 1, ConnectionFailureEnumValue = session.ExitCode, Category = r.FailureType, CreatedDate = r.Start, ModifiedDate = r.Start };
                    categories.Add(session.Failure);
                    failureLogs.Add(new Data.ConnectionFailureLog { Id = failureLogs.Count + 1, SessionKey = r.Key, Session = session, FailureDate = r.Start, ConnectionFailureEnumValue = session.ExitCode, CreatedDate = r.Start, ModifiedDate = r.Start });
                }

                // Each session here gets exactly one connection, so a reconnect never shows, while
                // the monitoring service records a connection for each connect or reconnect of a
                // session.
                var connection = this.ConnectionOf(r, connections.Count + 1);
                connection.Session = session;
                connections.Add(connection);
                session.Connections = Collection(new[] { connection });
                session.CurrentConnection = connection;
                session.CurrentConnectionId = connection.Id;
                var instances = r.ApplicationUids.Select(uid => model.Applications.FirstOrDefault(a => a.Uid == uid))
                    .Where(a => a != null && !r.Failed)
                    .Select(a => new Data.ApplicationInstance
                    {
                        ApplicationId = a.Uuid,
                        Application = this.Applications.First(x => x.Id == a.Uuid),
                        SessionKey = r.Key,
                        Session = session,
                        StartDate = r.LogOnDuration.HasValue ? r.Start.AddMilliseconds(r.LogOnDuration.Value) : r.Start,
                        EndDate = r.End,
                        CreatedDate = r.Start,
                        ModifiedDate = r.End ?? r.Start,
                    });
                foreach (var instance in instances)
                {
                    instance.Id = this.ApplicationInstances.Count + 1;
                    this.ApplicationInstances.Add(instance);
                }

                session.ApplicationInstances = Collection(this.ApplicationInstances.Where(i => i.SessionKey == r.Key));
                sessions.Add(session);
            }

            foreach (var machine in this.Machines)
            {
                machine.Sessions = Collection(sessions.Where(s => s.MachineId == machine.Id));
            }

            foreach (var user in users)
            {
                user.Sessions = Collection(sessions.Where(s => s.UserId == user.Id));
            }

            foreach (var group in this.DesktopGroups)
            {
                group.Machines = Collection(this.Machines.Where(m => m.DesktopGroupId == group.Id));
                var uids = model.DeliveryGroups.First(g => g.Uuid == group.Id).Uid;
                group.Applications = Collection(this.Applications.Where(a => model.Applications.First(x => x.Uuid == a.Id).DeliveryGroupUids.Contains(uids)));
            }

            foreach (var application in this.Applications)
            {
                var uids = model.Applications.First(a => a.Uuid == application.Id).DeliveryGroupUids;
                application.DesktopGroups = Collection(this.DesktopGroups.Where(g => uids.Contains(model.DeliveryGroups.First(x => x.Uuid == g.Id).Uid)));
                application.ApplicationInstances = Collection(this.ApplicationInstances.Where(i => i.ApplicationId == application.Id));
            }

            foreach (var catalog in catalogs)
            {
                catalog.Machines = Collection(this.Machines.Where(m => m.CatalogId == catalog.Id));
            }

            foreach (var hypervisor in hypervisors)
            {
                hypervisor.Machines = Collection(this.Machines.Where(m => m.HypervisorId == hypervisor.Id));
            }

            this.Sets = new Dictionary<string, List<object>>
            {
                { "Applications", this.Applications.Cast<object>().ToList() },
                { "ApplicationInstances", this.ApplicationInstances.Cast<object>().ToList() },
                { "Sessions", sessions.Cast<object>().ToList() },
                { "Connections", connections.Cast<object>().ToList() },
                { "ConnectionFailureCategories", categories.Cast<object>().ToList() },
                { "Machines", this.Machines.Cast<object>().ToList() },
                { "Catalogs", catalogs.Cast<object>().ToList() },
                { "LoadIndexes", this.LoadIndexes.Cast<object>().ToList() },
                { "DesktopGroups", this.DesktopGroups.Cast<object>().ToList() },
                { "Hypervisors", hypervisors.Cast<object>().ToList() },
                { "MachineFailureLogs", this.MachineFailures.Cast<object>().ToList() },
                { "MachineHotfixLogs", hotfixLogs.Cast<object>().ToList() },
                { "Hotfixes", hotfixes.Cast<object>().ToList() },
                { "Users", users.Cast<object>().ToList() },
                { "ConnectionFailureLogs", failureLogs.Cast<object>().ToList() },
            };
        }

        private static int PowerState(string state)
        {
            // The monitoring service's power states: Unknown, Unavailable, Off, On, Suspended,
            // TurningOn, TurningOff, Suspending, Resuming.
            string[] names = { "Unknown", "Unavailable", "Off", "On", "Suspended", "TurningOn", "TurningOff", "Suspending", "Resuming" };
            int index = Array.FindIndex(names, n => string.Equals(n, state, StringComparison.OrdinalIgnoreCase));
            return Math.Max(0, index);
        }

        private List<SessionRecord> ReadSessions()
        {
            var model = this.model;
            var logOns = model.History.LogOns.ToDictionary(l => l.SessionKey);
            Func<Guid, LogOnRecord> logOn = key =>
            {
                LogOnRecord record;
                return logOns.TryGetValue(key, out record) ? record : null;
            };
            Func<int, DeliveryGroup> groupOf = uid =>
            {
                var machine = model.FindMachine(uid);
                return machine == null ? null : model.FindDeliveryGroup(machine.DeliveryGroupUid);
            };

            var records = model.History.Sessions.Select(p => new SessionRecord
            {
                Key = p.SessionKey,
                Machine = model.FindMachine(p.MachineUid),
                Group = groupOf(p.MachineUid),
                User = model.FindUser(p.UserSid),
                UserSid = p.UserSid,
                Start = model.MinutesAgo(p.StartedMinutesAgo),
                End = model.MinutesAgo(p.EndedMinutesAgo),
                ClientName = p.ClientName,
                ClientAddress = p.ClientAddress,
                ClientVersion = p.ClientVersion,
                IsApplication = p.SessionType == "Application",
                ApplicationUids = p.ApplicationUids,
                FailureType = (int)Parse(p.FailureType, Enums.ConnectionFailureType.None),
                FailureReason = p.FailureReason,
                LogOn = logOn(p.SessionKey),
            }).ToList();

            records.AddRange(model.Sessions.Select(s => new SessionRecord
            {
                Key = s.SessionKey,
                Machine = model.FindMachine(s.MachineUid),
                Group = groupOf(s.MachineUid),
                User = model.FindUser(s.UserSid),
                UserSid = s.UserSid,
                Start = model.MinutesAgo(s.StartedMinutesAgo),
                DisconnectedAt = s.State == "Disconnected" ? s.StateChangeTime ?? model.MinutesAgo(s.StateChangedMinutesAgo) : (DateTime?)null,
                ClientName = s.ClientName,
                ClientAddress = s.ClientAddress,
                ClientVersion = s.ClientVersion,
                LaunchedVia = s.LaunchedViaHostName,
                ConnectedVia = s.ConnectedViaHostName,
                SecureIca = s.SecureIcaActive,
                IsApplication = s.SessionType == "Application",
                ApplicationUids = s.ApplicationUids,
                LogOn = logOn(s.SessionKey),
            }));
            return records;
        }

        /// <summary>The session's connection: its client and the times of its log-on steps, one after the other.</summary>
        private Data.Connection ConnectionOf(SessionRecord r, long id)
        {
            var connection = new Data.Connection
            {
                Id = id,
                SessionKey = r.Key,
                ClientName = r.ClientName,
                ClientAddress = r.ClientAddress,
                ClientVersion = r.ClientVersion,
                Protocol = "HDX",
                LaunchedViaHostName = r.LaunchedVia ?? "sf01." + this.model.Domain.ToLowerInvariant() + ".local",
                ConnectedViaHostName = r.ConnectedVia ?? r.LaunchedVia ?? "sf01." + this.model.Domain.ToLowerInvariant() + ".local",
                IsSecureIca = r.SecureIca,
                LogOnStartDate = r.Start,
                BrokeringDate = r.Start,
                CreatedDate = r.Start,
                ModifiedDate = r.End ?? r.Start,
                DisconnectDate = r.End ?? r.DisconnectedAt,
            };
            var steps = r.Steps;
            if (steps == null)
            {
                return connection;
            }

            DateTime at = r.Start;
            Func<double, DateTime[]> next = ms =>
            {
                var span = new[] { at, at.AddMilliseconds(ms) };
                at = span[1];
                return span;
            };
            connection.BrokeringDuration = (long)steps[0];
            next(steps[0]);
            var vmStart = next(steps[1]);
            connection.VMStartStartDate = steps[1] > 0 ? vmStart[0] : (DateTime?)null;
            connection.VMStartEndDate = steps[1] > 0 ? vmStart[1] : (DateTime?)null;
            var hdx = next(steps[2]);
            connection.HdxStartDate = hdx[0];
            connection.HdxEndDate = hdx[1];
            connection.AuthenticationDuration = (int)steps[3];
            next(steps[3]);
            var gpo = next(steps[4]);
            connection.GpoStartDate = gpo[0];
            connection.GpoEndDate = gpo[1];
            var scripts = next(steps[5]);
            connection.LogOnScriptsStartDate = scripts[0];
            connection.LogOnScriptsEndDate = scripts[1];
            var profile = next(steps[6]);
            connection.ProfileLoadStartDate = profile[0];
            connection.ProfileLoadEndDate = profile[1];
            var interactive = next(steps[7]);
            connection.InteractiveStartDate = interactive[0];
            connection.InteractiveEndDate = interactive[1];
            connection.LogOnEndDate = at;
            connection.EstablishmentDate = hdx[1];
            connection.ClientSessionValidateDate = hdx[0];
            connection.ServerSessionValidateDate = hdx[0];
            return connection;
        }
    }
}
