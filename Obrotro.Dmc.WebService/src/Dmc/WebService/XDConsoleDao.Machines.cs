namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector;
    using Obrotro.Dmc.Connector.MonitoringService;
    using Obrotro.Dmc.Vda.Command;
    using Obrotro.Dmc.WebService.Wmi;
    using BrokerDTO = Obrotro.Dmc.Connector.Broker;
    using ConfigLoggingHighLevelOperationTracker = Obrotro.Dmc.WebService.Utilities.ConfigLoggingHighLevelOperationTracker;
    using EnumConverter = Obrotro.Dmc.WebService.Utilities.EnumConverter;
    using ErrorMessages = Obrotro.Dmc.Resources.Service.ErrorMessages;

    /// <summary>
    /// Director Console Data Access Object for delivery-controller sites: machine search, machine
    /// details and machine actions.
    /// </summary>
    public partial class XDConsoleDao
    {
        /// <summary>
        /// The max number of machines a search returns (the same setting as the user search).
        /// </summary>
        private static int MachineSearchMaxResults = ConfigStore.GetIntValue("UI.GlobalSearchMaxResults", 20);

        /// <summary>
        /// Target type of the machine actions in the configuration log.
        /// </summary>
        private static readonly string[] MachineTargetTypes = new string[] { "Machine" };

        /// <summary>
        /// Target types of the user assignment actions in the configuration log.
        /// </summary>
        private static readonly string[] UserMachineTargetTypes = new string[] { "User", "Machine" };

        /// <summary>
        /// Configuration log message of each power operation (ConfigLoggingEventMessages keys).
        /// </summary>
        private static readonly Dictionary<PowerControlOperation, string> PowerControlLogKeys = new Dictionary<PowerControlOperation, string>
        {
            { PowerControlOperation.Start, "logStartDesktop" },
            { PowerControlOperation.Shutdown, "logShutdownDesktop" },
            { PowerControlOperation.ForcedShutdown, "logForceShutdownDesktop" },
            { PowerControlOperation.Restart, "logResetDesktop" },
            { PowerControlOperation.ForcedRestart, "logForceRestartDesktop" },
            { PowerControlOperation.Suspend, "logSuspendDesktop" },
            { PowerControlOperation.Resume, "logResumeDesktop" },
        };

        #region Search

        /// <summary>
        /// Searches the brokers of every site of the session for machines whose name matches the token.
        /// </summary>
        /// <param name="tenantId">Tenant id (sites are not split by tenant here)</param>
        /// <param name="token">The search token</param>
        /// <returns>Machines found, sorted by name; an error record when every site failed</returns>
        public Collection<MachineSearchResultData> SearchMachines(string tenantId, string token)
        {
            Log.TraceEntryExit("XDConsoleDao SearchMachines(tenantId, token) called");
            Collection<MachineSearchResultData> results = new Collection<MachineSearchResultData>();

            token = token == null ? null : token.Trim();
            if (string.IsNullOrEmpty(token))
            {
                return results;
            }

            List<MachineSearchResultData> list = new List<MachineSearchResultData>();
            int errors = 0;
            foreach (SiteInfo site in this.sessionData.SitesById.Values)
            {
                try
                {
                    // One more machine than the limit is asked for, to tell that more exist.
                    ConnectorWrapper<BrokerDTO.IBrokerConnector> broker = this.connectorFactory.GetBroker(site.Id);
                    foreach (BrokerDTO.Machine machine in broker.Invoke(i => i.SearchMachines(token, MachineSearchMaxResults + 1)))
                    {
                        list.Add(new MachineSearchResultData { Id = machine.Sid, Name = machine.MachineName, SiteId = site.Id, SiteName = site.Name });
                    }
                }
                catch (Exception ex)
                {
                    Log.TraceErr("XDConsoleDao search for machines on site {0} error: {1}", site.Id, ex);
                    errors++;
                }
            }

            if (list.Count > 0)
            {
                list.Sort((x, y) => string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase));
                foreach (MachineSearchResultData data in list.Take(MachineSearchMaxResults))
                {
                    results.Add(data);
                }

                results[results.Count - 1].LastAndMoreAvailable = list.Count > MachineSearchMaxResults;
            }
            else if (errors > 0)
            {
                results.Add(MachineSearchResultData.CreateErrorRecord());
            }

            Log.TraceEntryExit("XDConsoleDao SearchMachines(tenantId, token) returning");
            return results;
        }

        /// <summary>
        /// Searches the machines of one site known to its monitoring service.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineType">VDI, RDS or All</param>
        /// <param name="token">The search token</param>
        /// <returns>Machines found (Id is the machine SID)</returns>
        public Collection<SearchResultData> SearchSiteMachines(string siteId, MachineType machineType, string token)
        {
            Log.TraceEntryExit("XDConsoleDao SearchSiteMachines(siteId, machineType, token) called");
            Collection<SearchResultData> results = new Collection<SearchResultData>();

            int sessionSupport = (int)EnumConverter.MachineTypeMapping[machineType];
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            Collection<HistoricalMachine> machines = monitoring.Invoke(i => i.SearchSiteMachines(sessionSupport, token.Trim(), MachineSearchMaxResults + 1));

            foreach (HistoricalMachine machine in machines.Take(MachineSearchMaxResults))
            {
                results.Add(new SearchResultData { Id = machine.Sid, Name = machine.MachineName });
            }

            if (results.Count > 0)
            {
                results[results.Count - 1].LastAndMoreAvailable = machines.Count > MachineSearchMaxResults;
            }

            Log.TraceEntryExit("XDConsoleDao SearchSiteMachines(siteId, machineType, token) returning");
            return results;
        }

        #endregion

        #region Machine details

        /// <summary>
        /// Gets the complete data of a desktop OS machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <returns>Machine complete data</returns>
        public MachineCompleteData GetMachineCompleteData(string siteId, string machineId)
        {
            Log.TraceEntryExit("XDConsoleDao GetMachineCompleteData(siteId, machineId) called");

            BrokerDTO.Machine machine = this.GetBrokerMachine(siteId, machineId);
            bool canAssign, canUnassign;
            this.GetUserManagementAuthorization(siteId, out canAssign, out canUnassign);

            MachineCompleteData data = new MachineCompleteData(machineId, siteId, machine, this.GetMachineHypervisorConnection(siteId, machine), this.GetMachineOU(machineId),
                this.IsAuthorized(siteId, AuthorizableAction.PowerControl), this.IsAuthorized(siteId, AuthorizableAction.MaintenanceMode), this.GetMachineHotfixNames(siteId, machineId),
                this.IsRemotePCMachine(siteId, machine), canAssign, canUnassign);

            Log.TraceEntryExit("XDConsoleDao GetMachineCompleteData(siteId, machineId) returning");
            return data;
        }

        /// <summary>
        /// Gets the dynamic data of a desktop OS machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <returns>Machine dynamic data</returns>
        public MachineDynamicData GetMachineDynamicData(string siteId, string machineId)
        {
            Log.TraceEntryExit("XDConsoleDao GetMachineDynamicData(siteId, machineId) called");

            BrokerDTO.Machine machine = this.GetBrokerMachine(siteId, machineId);
            MachineDynamicData data = new MachineDynamicData(machineId, siteId, machine, this.GetMachineHypervisorConnection(siteId, machine));

            Log.TraceEntryExit("XDConsoleDao GetMachineDynamicData(siteId, machineId) returning");
            return data;
        }

        /// <summary>
        /// Gets the complete data of a server OS machine, with its load evaluator figures.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <returns>RDS machine complete data</returns>
        public RDSMachineCompleteData GetRDSMachineCompleteData(string siteId, string machineId)
        {
            Log.TraceEntryExit("XDConsoleDao GetRDSMachineCompleteData(siteId, machineId) called");

            BrokerDTO.Machine machine = this.GetBrokerMachine(siteId, machineId);
            bool canAssign, canUnassign;
            this.GetUserManagementAuthorization(siteId, out canAssign, out canUnassign);

            RDSMachineCompleteData data = new RDSMachineCompleteData(machineId, siteId, machine, this.GetMachineHypervisorConnection(siteId, machine), this.GetMachineOU(machineId),
                this.IsAuthorized(siteId, AuthorizableAction.PowerControl), this.IsAuthorized(siteId, AuthorizableAction.MaintenanceMode), this.GetMachineHotfixNames(siteId, machineId),
                this.IsRemotePCMachine(siteId, machine), canAssign, canUnassign);

            Log.TraceEntryExit("XDConsoleDao GetRDSMachineCompleteData(siteId, machineId) returning");
            return data;
        }

        /// <summary>
        /// Gets the dynamic data of a server OS machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <returns>RDS machine dynamic data</returns>
        public RDSMachineDynamicData GetRDSMachineDynamicData(string siteId, string machineId)
        {
            Log.TraceEntryExit("XDConsoleDao GetRDSMachineDynamicData(siteId, machineId) called");

            BrokerDTO.Machine machine = this.GetBrokerMachine(siteId, machineId);
            RDSMachineDynamicData data = new RDSMachineDynamicData(machineId, siteId, machine, this.GetMachineHypervisorConnection(siteId, machine));

            Log.TraceEntryExit("XDConsoleDao GetRDSMachineDynamicData(siteId, machineId) returning");
            return data;
        }

        /// <summary>
        /// Gets the hardware of a machine, read from the machine itself.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <returns>Machine hardware data</returns>
        public FMAMachineHardwareData GetMachineHardwareData(string siteId, string machineId)
        {
            Log.TraceEntryExit("XDConsoleDao GetMachineHardwareData(siteId, machineId) called");

            IVDAMachineDao machineDao = this.GetVDAMachineDao(siteId, machineId);
            HardwareSpec hardwareSpec = machineDao.GetHardwareSpec(true);
            DiskOperationSpec diskOperations = machineDao.GetDiskOperationSpec();

            FMAMachineHardwareData data = new FMAMachineHardwareData(siteId, machineId, hardwareSpec, diskOperations.AverageDiskTransfersPerSecond, diskOperations.DiskQueueLength);

            Log.TraceEntryExit("XDConsoleDao GetMachineHardwareData(siteId, machineId) returning");
            return data;
        }

        /// <summary>
        /// Gets the disk activity of a machine, read from the machine itself.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <returns>Machine hardware dynamic data</returns>
        public FMAMachineHardwareDynamicData GetMachineHardwareDynamicData(string siteId, string machineId)
        {
            Log.TraceEntryExit("XDConsoleDao GetMachineHardwareDynamicData(siteId, machineId) called");

            DiskOperationSpec diskOperations = this.GetVDAMachineDao(siteId, machineId).GetDiskOperationSpec();
            FMAMachineHardwareDynamicData data = new FMAMachineHardwareDynamicData(siteId, machineId, diskOperations);

            Log.TraceEntryExit("XDConsoleDao GetMachineHardwareDynamicData(siteId, machineId) returning");
            return data;
        }

        /// <summary>
        /// Gets the summary of a machine and which of its detail panels can be shown.
        /// </summary>
        /// <param name="machineId">Machine SID</param>
        /// <param name="siteId">Site Id</param>
        /// <returns>Machine details primary data</returns>
        public MachineDetailsPrimaryData GetMachineDetailsPrimaryData(string machineId, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetMachineDetailsPrimaryData(machineId, siteId) called");

            BrokerDTO.Machine machine = this.GetBrokerMachine(siteId, machineId);
            MachineDetailsPrimaryData data = new MachineDetailsPrimaryData(machine, siteId);
            data.DisplayName = machine.DisplayName;
            data.HotfixesDataAvailable = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.IsHotfixFeatureSupported());

            Log.TraceEntryExit("XDConsoleDao GetMachineDetailsPrimaryData(machineId, siteId) returning");
            return data;
        }

        /// <summary>
        /// Gets the CPU and memory use of a machine, read from the machine itself.
        /// </summary>
        /// <param name="machineId">Machine SID</param>
        /// <param name="siteId">Site Id</param>
        /// <returns>Machine utilization data</returns>
        public MachineUtilizationData GetMachineUtilizationData(string machineId, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetMachineUtilizationData(machineId, siteId) called");

            IVDAMachineDao machineDao = this.GetVDAMachineDao(siteId, machineId);
            MachineUtilizationData data = new MachineUtilizationData
            {
                MachineId = machineId,
                SiteId = siteId,
                CpuUsage = (int)machineDao.GetMetricValue(Metric.CpuUsageAsPercentage),
                MemoryUsage = (int)machineDao.GetMetricValue(Metric.MemoryUsageAsPercentage)
            };

            Log.TraceEntryExit("XDConsoleDao GetMachineUtilizationData(machineId, siteId) returning");
            return data;
        }

        /// <summary>
        /// Gets the number of sessions on a machine, by state.
        /// </summary>
        /// <param name="machineId">Machine SID</param>
        /// <param name="siteId">Site Id</param>
        /// <returns>Machine sessions count data</returns>
        public MachineSessionsCountData GetMachineSessionsCountData(string machineId, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetMachineSessionsCountData(machineId, siteId) called");

            int connected = 0, disconnected = 0, total = 0;
            this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetSessionCountByMachine(machineId, ref connected, ref disconnected, ref total));
            MachineSessionsCountData data = new MachineSessionsCountData(machineId, siteId)
            {
                ConnectedSessions = connected,
                DisconnectedSessions = disconnected,
                TotalSessions = total
            };

            Log.TraceEntryExit("XDConsoleDao GetMachineSessionsCountData(machineId, siteId) returning");
            return data;
        }

        /// <summary>
        /// Gets the state of the hypervisor connection and of the controller a machine depends on.
        /// </summary>
        /// <param name="machineId">Machine SID</param>
        /// <param name="siteId">Site Id</param>
        /// <returns>Machine infrastructure data</returns>
        public MachineInfrastructureData GetMachineInfrastructureData(string machineId, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetMachineInfrastructureData(machineId, siteId) called");

            ConnectorWrapper<BrokerDTO.IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            BrokerDTO.Machine machine = broker.Invoke(i => i.GetMachine(machineId));
            MachineInfrastructureData data = new MachineInfrastructureData(machineId) { SiteId = siteId };

            // A machine with no hypervisor connection (a physical machine) has no hypervisor status.
            BrokerDTO.HypervisorConnection connection = this.GetMachineHypervisorConnection(siteId, machine);
            if (connection != null)
            {
                Collection<HypervisorAlertData> alerts = new Collection<HypervisorAlertData>();
                if (connection.IsAlertsCapabilitySupported() && !string.IsNullOrEmpty(machine.HostingServerName))
                {
                    foreach (BrokerDTO.HypervisorAlert alert in broker.Invoke(i => i.GetHypervisorAlertsByServerName(connection.Id, machine.HostingServerName)))
                    {
                        alerts.Add(new HypervisorAlertData
                        {
                            Time = DateTimeHelper.ConvertToEpochMilliseconds(alert.TimeUtc).Value,
                            Title = ErrorMessages.HypervisorAlert,
                            Description = GetHypervisorAlertDescription(alert.Metric)
                        });
                    }
                }

                data.HypervisorStatus = new HypervisorStatusData(connection.Id, connection.Name, alerts);
            }

            BrokerDTO.ServiceStatus status = broker.Invoke(i => i.GetServiceStatus());
            data.BrokerStatus = new BrokerStatusData
            {
                Id = machine.ControllerDnsName,
                Name = machine.ControllerDnsName,
                OnlineStatus = status == BrokerDTO.ServiceStatus.Ok ? BrokerStatus.Ok : BrokerStatus.Failed
            };

            Log.TraceEntryExit("XDConsoleDao GetMachineInfrastructureData(machineId, siteId) returning");
            return data;
        }

        /// <summary>
        /// Gets the hotfixes installed on a machine, as the monitoring service recorded them.
        /// </summary>
        /// <param name="machineId">Machine SID</param>
        /// <param name="siteId">Site Id</param>
        /// <returns>Machine hotfixes data</returns>
        public MachineHotfixesData GetMachineHotfixesData(string machineId, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetMachineHotfixesData(machineId, siteId) called");

            MachineHotfixesData data = new MachineHotfixesData(machineId, siteId);
            foreach (object hotfix in this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetMachineHotfixesData(machineId)))
            {
                object effectiveDate = ReadProperty(hotfix, "EffectiveDate");
                data.Hotfixes.Add(new HotfixData
                {
                    HotfixId = Convert.ToString(ReadProperty(hotfix, "HotfixId"), CultureInfo.InvariantCulture),
                    ComponentName = (string)ReadProperty(hotfix, "ComponentName"),
                    ComponentVersion = (string)ReadProperty(hotfix, "ComponentVersion"),
                    HotfixName = (string)ReadProperty(hotfix, "HotfixName"),
                    HotfixFileName = (string)ReadProperty(hotfix, "HotfixFileName"),
                    KBArticleName = (string)ReadProperty(hotfix, "KBArticleName"),
                    KBArticleUrl = (string)ReadProperty(hotfix, "KBArticleURL"),
                    EffectiveDate = effectiveDate == null ? 0 : DateTimeHelper.ConvertToEpochMilliseconds((DateTime)effectiveDate).Value
                });
            }

            Log.TraceEntryExit("XDConsoleDao GetMachineHotfixesData(machineId, siteId) returning");
            return data;
        }

        /// <summary>
        /// Gets the users assigned to a machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <returns>Users assigned to the machine</returns>
        public UsersAssignedToDesktopData GetUsersAssignedToDesktop(string siteId, string machineId)
        {
            Log.TraceEntryExit("XDConsoleDao GetUsersAssignedToDesktop(siteId, machineId) called");

            ConnectorWrapper<BrokerDTO.IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            BrokerDTO.Machine machine = broker.Invoke(i => i.GetMachine(machineId));
            Collection<UserData> users = new Collection<UserData>();
            foreach (BrokerDTO.User user in broker.Invoke(i => i.GetUsersByMachineUid(machine.Id)))
            {
                users.Add(new UserData { Name = user.UserName, FullName = user.FullName, Sid = user.Sid });
            }

            Log.TraceEntryExit("XDConsoleDao GetUsersAssignedToDesktop(siteId, machineId) returning");
            return new UsersAssignedToDesktopData(siteId, machineId, users);
        }

        #endregion

        #region Machine actions

        /// <summary>
        /// Starts, stops, restarts, suspends or resumes machines.
        /// </summary>
        /// <param name="unqualifiedMachineIds">Machine SIDs</param>
        /// <param name="operation">Power operation</param>
        /// <param name="siteId">Site Id</param>
        public void PerformPowerControlOperationOnMachines(string[] unqualifiedMachineIds, PowerControlOperation operation, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao PerformPowerControlOperationOnMachines(machineIds, operation, siteId) called");
            CheckMachineIds(unqualifiedMachineIds);

            // The ids do not say whether the machines are desktop or server OS machines: either
            // power right admits the action, and the broker checks the scope of each machine.
            try
            {
                this.AssertAdminAccess(siteId, DAOperationConstants.PowerControlVDI);
            }
            catch (UnauthorizedAccessException)
            {
                this.AssertAdminAccess(siteId, DAOperationConstants.PowerControlRDS);
            }

            // The console operations and the broker power actions have the same names.
            BrokerDTO.PowerAction action = (BrokerDTO.PowerAction)Enum.Parse(typeof(BrokerDTO.PowerAction), operation.ToString());
            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, PowerControlLogKeys[operation], MachineTargetTypes, string.Join(", ", unqualifiedMachineIds)))
            {
                this.connectorFactory.GetBroker(siteId).Invoke(i => i.InitiatePowerAction(unqualifiedMachineIds, action, tracker.HighLevelOperation));
                tracker.IsSuccessful = true;
            }

            Log.TraceEntryExit("XDConsoleDao PerformPowerControlOperationOnMachines(machineIds, operation, siteId) returning");
        }

        /// <summary>
        /// Puts machines in maintenance mode or takes them out of it.
        /// </summary>
        /// <param name="inMaintenanceMode">True to turn maintenance mode on</param>
        /// <param name="unqualifiedMachineIds">Machine SIDs</param>
        /// <param name="siteId">Site Id</param>
        public void SetMaintenanceModeOnMachines(bool inMaintenanceMode, string[] unqualifiedMachineIds, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao SetMaintenanceModeOnMachines(inMaintenanceMode, machineIds, siteId) called");
            CheckMachineIds(unqualifiedMachineIds);
            this.AssertAdminAccess(siteId, DAOperationConstants.MaintenanceMode);

            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, inMaintenanceMode ? "logEnableMaintenanceModeOnDesktops" : "logDisableMaintenanceModeOnDesktops", MachineTargetTypes, string.Join(", ", unqualifiedMachineIds)))
            {
                this.connectorFactory.GetBroker(siteId).Invoke(i => i.SetMaintenanceMode(unqualifiedMachineIds, inMaintenanceMode, tracker.HighLevelOperation));
                tracker.IsSuccessful = true;
            }

            Log.TraceEntryExit("XDConsoleDao SetMaintenanceModeOnMachines(inMaintenanceMode, machineIds, siteId) returning");
        }

        /// <summary>
        /// Resets the personal vDisk of a machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <exception cref="DataSourceException">The machine reports that the reset failed.</exception>
        public void ResetVDisk(string siteId, string machineId)
        {
            Log.TraceEntryExit("XDConsoleDao ResetVDisk(siteId, machineId) called");
            this.AssertAdminAccess(siteId, DAOperationConstants.ResetVDisk);

            IVDAMachineDao machineDao = this.GetVDAMachineDao(siteId, machineId);
            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, "logResetPersonalvDiskForDesktop", MachineTargetTypes, machineId))
            {
                // The machine answers the WMI Reset method's return value; anything but 0 is a failure.
                int result = machineDao.ResetVDisk();
                if (result != 0)
                {
                    Log.TraceErr("Reset vDisk on machine {0} returned {1}", machineId, result);
                    throw new DataSourceException(ErrorMessages.ResetVDiskFailed);
                }

                tracker.IsSuccessful = true;
            }

            Log.TraceEntryExit("XDConsoleDao ResetVDisk(siteId, machineId) returning");
        }

        /// <summary>
        /// Assigns a user to a machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <param name="userId">User SID</param>
        public void AssignUserToDesktop(string siteId, string machineId, string userId)
        {
            Log.TraceEntryExit("XDConsoleDao AssignUserToDesktop(siteId, machineId, userId) called");
            foreach (string operation in DAOperationConstants.AssignUserToMachine)
            {
                this.AssertAdminAccess(siteId, operation);
            }

            ConnectorWrapper<BrokerDTO.IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            BrokerDTO.Machine machine = broker.Invoke(i => i.GetMachine(machineId));
            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, "logAssignUserToDesktop", UserMachineTargetTypes, userId, machine.MachineName))
            {
                broker.Invoke(i => i.AssignUserToDesktop(machine.Id, userId, tracker.HighLevelOperation));
                tracker.IsSuccessful = true;
            }

            Log.TraceEntryExit("XDConsoleDao AssignUserToDesktop(siteId, machineId, userId) returning");
        }

        /// <summary>
        /// Removes the assignment of a user to a machine.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <param name="userId">User SID</param>
        public void UnassignUserFromDesktop(string siteId, string machineId, string userId)
        {
            Log.TraceEntryExit("XDConsoleDao UnassignUserFromDesktop(siteId, machineId, userId) called");
            foreach (string operation in DAOperationConstants.UnassignUserFromMachine)
            {
                this.AssertAdminAccess(siteId, operation);
            }

            ConnectorWrapper<BrokerDTO.IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            BrokerDTO.Machine machine = broker.Invoke(i => i.GetMachine(machineId));
            using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, "logUnassignUserFromDesktop", UserMachineTargetTypes, userId, machine.MachineName))
            {
                broker.Invoke(i => i.UnassignUserFromDesktop(machine.Id, userId, tracker.HighLevelOperation));
                tracker.IsSuccessful = true;
            }

            Log.TraceEntryExit("XDConsoleDao UnassignUserFromDesktop(siteId, machineId, userId) returning");
        }

        /// <summary>
        /// Sends a message to every session on the machines.
        /// </summary>
        /// <param name="unqualifiedMachineIds">Machine SIDs</param>
        /// <param name="subject">Message title</param>
        /// <param name="message">Message text</param>
        /// <param name="siteId">Site Id</param>
        public void SendMessageToMachines(string[] unqualifiedMachineIds, string subject, string message, string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao SendMessageToMachines(machineIds, subject, message, siteId) called");
            CheckMachineIds(unqualifiedMachineIds);
            this.AssertAdminAccess(siteId, DAOperationConstants.SendSessionMessage);

            ConnectorWrapper<BrokerDTO.IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            string[] sessionKeys = broker.Invoke(i => i.GetSessionsKeysFromMachineSids(unqualifiedMachineIds));

            // Machines without sessions leave nobody to send the message to.
            if (sessionKeys != null && sessionKeys.Length > 0)
            {
                using (ConfigLoggingHighLevelOperationTracker tracker = this.StartOperation(siteId, "logSendMessageToMachines", MachineTargetTypes, string.Join(", ", unqualifiedMachineIds)))
                {
                    broker.Invoke(i => i.SendMessageToSessions(sessionKeys, subject, message, tracker.HighLevelOperation));
                    tracker.IsSuccessful = true;
                }
            }

            Log.TraceEntryExit("XDConsoleDao SendMessageToMachines(machineIds, subject, message, siteId) returning");
        }

        #endregion

        #region Machine helpers

        /// <summary>
        /// Reads a machine of a site from its broker.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <returns>The broker's machine</returns>
        private BrokerDTO.Machine GetBrokerMachine(string siteId, string machineId)
        {
            return this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetMachine(machineId));
        }

        /// <summary>
        /// Reads the hypervisor connection of a machine; null for a machine that has none.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machine">The broker's machine</param>
        /// <returns>The hypervisor connection, or null</returns>
        private BrokerDTO.HypervisorConnection GetMachineHypervisorConnection(string siteId, BrokerDTO.Machine machine)
        {
            if (string.IsNullOrEmpty(machine.HypervisorConnectionId))
            {
                return null;
            }

            return this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetHypervisorConnection(machine.HypervisorConnectionId));
        }

        /// <summary>
        /// Reads the distinguished name of a machine's computer account; null when the directory
        /// cannot tell.
        /// </summary>
        /// <param name="machineId">Machine SID</param>
        /// <returns>The computer's distinguished name, or null</returns>
        private string GetMachineOU(string machineId)
        {
            try
            {
                return this.connectorFactory.GetAD(String.Empty).Invoke(i => i.GetComputerOU(machineId));
            }
            catch (ConnectorException ex)
            {
                Log.TraceErr("Failed to read OU for machine. Setting to null.", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Reads the names of the hotfixes installed on a machine from the monitoring service.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machineId">Machine SID</param>
        /// <returns>Hotfix names</returns>
        private Collection<string> GetMachineHotfixNames(string siteId, string machineId)
        {
            Collection<object> hotfixes = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetMachineHotfixList(machineId));
            return new Collection<string>(CommonDynamicLinqHelper.GetObjectDetails(hotfixes, "HotfixName"));
        }

        /// <summary>
        /// Tells whether a machine belongs to a Remote PC catalog.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="machine">The broker's machine</param>
        /// <returns>True for a Remote PC machine</returns>
        private bool IsRemotePCMachine(string siteId, BrokerDTO.Machine machine)
        {
            return this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetCatalogByUid(machine.CatalogUid)).RemotePC;
        }

        /// <summary>
        /// Asks the site's delegated administration service whether the user may assign users to
        /// machines and unassign them (each needs all of its operations).
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="canAssign">Receives whether users may be assigned</param>
        /// <param name="canUnassign">Receives whether users may be unassigned</param>
        private void GetUserManagementAuthorization(string siteId, out bool canAssign, out bool canUnassign)
        {
            string[] operations = DAOperationConstants.AssignUserToMachine.Concat(DAOperationConstants.UnassignUserFromMachine).ToArray();
            Obrotro.Dmc.Connector.DA.Wcf.ScopeReference[][] admitted = this.connectorFactory.GetDA(siteId).Invoke(i => i.TestAdminAccessMultiple(operations));

            // The answers come back in the order asked: the assign operations first.
            int assignCount = DAOperationConstants.AssignUserToMachine.Length;
            canAssign = admitted.Take(assignCount).All(scopes => scopes != null && scopes.Length > 0);
            canUnassign = admitted.Skip(assignCount).All(scopes => scopes != null && scopes.Length > 0);
        }

        /// <summary>
        /// Rejects an empty list of machines.
        /// </summary>
        /// <param name="machineIds">Machine SIDs</param>
        private static void CheckMachineIds(string[] machineIds)
        {
            if (machineIds == null || machineIds.Length == 0)
            {
                throw new ArgumentException(ErrorMessages.InvalidMachineName, "machineIds");
            }
        }

        #endregion
    }
}
