namespace Obrotro.Dmc.Connector.Broker.Wcf {
    
    /// <summary>
    /// The broker administration service contract. Each operation is one pass-through of
    /// BrokerAdminServiceClient, with the same name and parameter names, so the default actions
    /// (http://tempuri.org/IBrokerAdminService/&lt;operation&gt;) and body part names match the service.
    /// The known types are those listed on SdkObjectReference: operations carry them in object-typed
    /// values (records, property values, argument dictionaries).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Dmc.Connector.Broker.Wcf.IBrokerAdminService")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RegistrationState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DeregistrationReason))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Session))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ControllerState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.VMToolsState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.WindowsConnectionSetting))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IntPtr[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ReturnRecord))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.StartMenuShortcut[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.StartMenuShortcut))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.BrokerCacheObjects))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.TimeSchemeDays))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PrivateDesktop[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PrivateDesktop))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootCycle[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootCycle))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootCycleState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleDays))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleFrequency))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RemotePCAccount[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RemotePCAccount))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ProvisioningType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionSupport))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionAppState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConnectionMode))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopKind))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopSummaryState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PersistUserChanges))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Session[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SharedDesktop[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SharedDesktop))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicenseModel))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Site[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Site))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Tag[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Tag))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SendMessageStyle))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConfiguredFTA))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.User))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Controller[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Controller))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerEvent))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingGracePeriodReason[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingGracePeriodReason))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingGraceState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerManagementAction))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DelayedHostingPowerAction))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScopeReference[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScopeReference))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.User[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerActionState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorAlert[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorAlert))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AlertMetric))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AlertSeverity))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnectionState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Icon))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Icon[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.BrokerLeaseType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Lease[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Lease))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScheduledReboot))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AllocationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineFaultState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConnectionFailureReason))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineInternalState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PvdStage))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Machine[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Machine))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineCommandState))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineCommandTrigger))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Application[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Application))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ApplicationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.CpuPriorityLevel))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AllowedConnection))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AllowedUser))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ApplicationInstance))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Catalog))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.CatalogKind))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConnectionLog))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Desktop))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopUsage))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ImportedFTA))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Scope))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScopedObject))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScopedObjectType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.UnconfiguredMachine))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineSynchronousCommandResponse[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineSynchronousCommandResponse))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.GroupInfo[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.GroupInfo))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ApplicationInstance[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Catalog[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ServiceInstance[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ServiceInstance))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Metadata[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Metadata))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(bool[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(long[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.TimeSpan[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(char[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(float[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(short[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ushort[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(uint[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ulong[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sbyte[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(double[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IntPtr))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.UIntPtr[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.UIntPtr))]
    public interface IBrokerAdminService {
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord ResetBrokerLicensingConnection(System.Version snapinVersion, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetMachineStartMenuShortcuts(out Obrotro.Dmc.Connector.Broker.Wcf.StartMenuShortcut[] apps, System.Version snapinVersion, string machineName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetMachineStartMenuShortcutIcon(out string encodedIconData, System.Version snapinVersion, string machineName, string path);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord UpdateBrokerLocalLeaseCache(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.BrokerCacheObjects objectsToClean, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbPowerTimeSchemeByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[] sdkObjects, System.Version snapinVersion, bool setDaysOfWeek, Obrotro.Dmc.Connector.Broker.Wcf.TimeSchemeDays valueDaysOfWeek, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolUsingPercentage, System.Nullable<bool> valuePoolUsingPercentage, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbPowerTimeScheme(out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbPowerTimeSchemeByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbPowerTimeSchemeByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbPowerTimeSchemeMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbPowerTimeSchemeMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbPowerTimeSchemeMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbPowerTimeSchemeMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbPowerTimeSchemeNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbPrivateDesktopByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PrivateDesktop[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, System.Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbPrivateDesktopByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PrivateDesktop[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, System.Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbRebootCycleMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.RebootCycle[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbRebootCycleMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbRebootScheduleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDay, Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleDays valueDay, bool setEnabled, bool valueEnabled, bool setFrequency, Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleFrequency valueFrequency, bool setRebootDuration, int valueRebootDuration, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningTitle, string valueWarningTitle, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbRebootScheduleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDay, Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleDays valueDay, bool setEnabled, bool valueEnabled, bool setFrequency, Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleFrequency valueFrequency, bool setRebootDuration, int valueRebootDuration, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningTitle, string valueWarningTitle, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbRebootSchedule(out Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbRebootScheduleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbRebootScheduleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbRemotePCAccountByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.RemotePCAccount[] sdkObjects, System.Version snapinVersion, bool setAllowSubfolderMatches, bool valueAllowSubfolderMatches, bool setMachinesExcluded, string[] valueMachinesExcluded, bool setMachinesIncluded, string[] valueMachinesIncluded, bool setOU, string valueOU, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbRemotePCAccount(out Obrotro.Dmc.Connector.Broker.Wcf.RemotePCAccount sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbRemotePCAccountByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbRemotePCAccountNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbScopeByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbScopeByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSessionByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Session[] sdkObjects, System.Version snapinVersion, bool setHidden, bool valueHidden, System.Guid origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSessionByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Session[] sdkObjects, System.Version snapinVersion, bool setHidden, bool valueHidden, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSessionMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Session[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSessionMetadataByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Session[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, System.Guid name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbSessionMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbSessionMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, System.Guid name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSessionLingerByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger[] sdkObjects, System.Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, System.TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, System.TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSessionLingerByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger[] sdkObjects, System.Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, System.TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, System.TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbSessionLinger(out Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbSessionLingerByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbSessionLingerByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSessionPreLaunchByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch[] sdkObjects, System.Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, System.TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, System.TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSessionPreLaunchByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch[] sdkObjects, System.Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, System.TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, System.TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbSessionPreLaunch(out Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbSessionPreLaunchByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbSessionPreLaunchByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSharedDesktopByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SharedDesktop[] sdkObjects, System.Version snapinVersion, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSharedDesktopByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SharedDesktop[] sdkObjects, System.Version snapinVersion, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSite(out Obrotro.Dmc.Connector.Broker.Wcf.Site[] sdkObjects, System.Version snapinVersion, bool setBaseOU, System.Nullable<System.Guid> valueBaseOU, bool setColorDepth, Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth valueColorDepth, bool setConnectionLeasingEnabled, System.Nullable<bool> valueConnectionLeasingEnabled, bool setDesktopGroupIconUid, int valueDesktopGroupIconUid, bool setDnsResolutionEnabled, bool valueDnsResolutionEnabled, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setTrustRequestsSentToTheXmlServicePort, bool valueTrustRequestsSentToTheXmlServicePort, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbSiteMetadata(out Obrotro.Dmc.Connector.Broker.Wcf.Site[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbSiteMetadata(System.Version snapinVersion, string metadataName, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbTagByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Tag[] sdkObjects, System.Version snapinVersion, bool setName, string valueName, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbTagByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Tag[] sdkObjects, System.Version snapinVersion, bool setName, string valueName, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbTag(out Obrotro.Dmc.Connector.Broker.Wcf.Tag sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbTagByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbTagByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbTagByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbTagByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbTagMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Tag[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbTagMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Tag[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbTagMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbTagMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbUserByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbUserByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbUserByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbUserByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord StartBrokerRebootCycle(out Obrotro.Dmc.Connector.Broker.Wcf.RebootCycle[] ReturnValue, System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, int Duration, string WarningTitle, string WarningMessage, System.Nullable<int> WarningDuration, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord StartBrokerNaturalRebootCycle(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord StopBrokerRebootCycle(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord StartBrokerCatalogPvdImagePrepare(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetBrokerMachineMaintenanceMode(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, bool MaintenanceMode, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetBrokerMachineCatalog(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, int CatalogUid, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord StartBrokerMachinePvdImagePrepare(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord DisconnectBrokerSession(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SendBrokerSessionMessage(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, Obrotro.Dmc.Connector.Broker.Wcf.SendMessageStyle MessageStyle, string Title, string Text, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord StopBrokerSession(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetServiceStatus(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, System.Version snapinVersion);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetDBConnection(out string dbConnection, System.Version snapinVersion);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestDBConnection(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, System.Version snapinVersion, string dbConnection);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetDBSchema(out string schema, System.Version snapinVersion, string scriptType, string databaseName, string serviceGroupName, bool isLocalDb, string sidString);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetPossibleDbVersions(out System.Version[] versions, System.Version snapinVersion, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetDBVersionChangeScript(out string schema, out bool needsExclusive, out bool canUndo, System.Version snapinVersion, string databaseName, System.Version targetVersion);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord WritePolicyData(System.Version snapinVersion, byte[] policyData, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord ReadPolicyData(out byte[] policyData, System.Version snapinVersion);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbConfiguredFTA(out Obrotro.Dmc.Connector.Broker.Wcf.ConfiguredFTA sdkObject, System.Version snapinVersion, string[] propertyNames, object[] propertyValues, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord UpdateImportedFTA(System.Version snapinVersion, int[] appDesktopUids, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveImportedFTA(System.Version snapinVersion, int[] appDesktopGroupUids, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord UpdateNameCache(System.Version snapinVersion, bool machines, bool users);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewUser(out Obrotro.Dmc.Connector.Broker.Wcf.User user, System.Version snapinVersion, string name);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestLicenseServer(out string testResult, System.Version snapinVersion, string computerName, System.Nullable<int> port);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetBrokerServiceAddedCapability(out string[] capabilities, System.Version snapinVersion);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbControllerMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Controller[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbControllerMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Controller[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbControllerMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbControllerMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbDelayedHostingPowerAction(out Obrotro.Dmc.Connector.Broker.Wcf.DelayedHostingPowerAction sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbDelayedHostingPowerActionByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbDelayedHostingPowerActionByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbDesktopGroupByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[] sdkObjects, System.Version snapinVersion, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setAutomaticPowerOnForAssignedDuringPeak, bool valueAutomaticPowerOnForAssignedDuringPeak, bool setColorDepth, Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth valueColorDepth, bool setDeliveryType, Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType valueDeliveryType, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setSettlementPeriodBeforeAutoShutdown, System.TimeSpan valueSettlementPeriodBeforeAutoShutdown, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, bool setTurnOnAddedMachine, bool valueTurnOnAddedMachine, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbDesktopGroupByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[] sdkObjects, System.Version snapinVersion, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setAutomaticPowerOnForAssignedDuringPeak, bool valueAutomaticPowerOnForAssignedDuringPeak, bool setColorDepth, Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth valueColorDepth, bool setDeliveryType, Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType valueDeliveryType, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setSettlementPeriodBeforeAutoShutdown, System.TimeSpan valueSettlementPeriodBeforeAutoShutdown, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, bool setTurnOnAddedMachine, bool valueTurnOnAddedMachine, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbDesktopGroup(out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbDesktopGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbDesktopGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbDesktopGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbDesktopGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbDesktopGroupMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbDesktopGroupMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbDesktopGroupMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbDesktopGroupMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbDesktopGroupNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbEntitlementPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbEntitlementPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbEntitlementPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbEntitlementPolicyRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbEntitlementPolicyRuleMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbEntitlementPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbEntitlementPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbEntitlementPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbHostingPowerActionByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[] sdkObjects, System.Version snapinVersion, bool setActualPriority, int valueActualPriority, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbHostingPowerActionByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[] sdkObjects, System.Version snapinVersion, bool setActualPriority, int valueActualPriority, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbHostingPowerActionByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbHostingPowerActionByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbHostingPowerActionMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbHostingPowerActionMetadataByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbHostingPowerActionMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbHostingPowerActionMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbHypervisorAlertMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorAlert[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbHypervisorAlertMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbHypervisorConnectionByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[] sdkObjects, System.Version snapinVersion, bool setPreferredController, string valuePreferredController, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbHypervisorConnectionByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[] sdkObjects, System.Version snapinVersion, bool setPreferredController, string valuePreferredController, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbHypervisorConnection(out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbHypervisorConnectionByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbHypervisorConnectionByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbHypervisorConnectionMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbHypervisorConnectionMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbHypervisorConnectionMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbHypervisorConnectionMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbIcon(out Obrotro.Dmc.Connector.Broker.Wcf.Icon sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbIconByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbIconMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Icon[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbIconMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbLeaseByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbLeaseByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbLeaseMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Lease[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbLeaseMetadataByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Lease[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbLeaseMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbLeaseMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbMachineByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Machine[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, System.Nullable<int> valueHypervisorConnectionUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbMachineByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Machine[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, System.Nullable<int> valueHypervisorConnectionUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbMachine(out Obrotro.Dmc.Connector.Broker.Wcf.Machine sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbMachineByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbMachineByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbMachineMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbMachineMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbMachineNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineCommandByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbMachineCommandMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineCommandMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbMachineConfigurationByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setPolicy, byte[] valuePolicy, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbMachineConfigurationByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setPolicy, byte[] valuePolicy, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbMachineConfiguration(out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbMachineConfigurationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbMachineConfigurationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineConfigurationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineConfigurationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbMachineConfigurationMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbMachineConfigurationMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineConfigurationMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbMachineConfigurationMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbPowerTimeSchemeByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[] sdkObjects, System.Version snapinVersion, bool setDaysOfWeek, Obrotro.Dmc.Connector.Broker.Wcf.TimeSchemeDays valueDaysOfWeek, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolUsingPercentage, System.Nullable<bool> valuePoolUsingPercentage, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetServiceInstance(out Obrotro.Dmc.Connector.Broker.Wcf.ServiceInstance[] serviceInstances);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord ResetServiceGroupMembership(Obrotro.Dmc.Connector.Broker.Wcf.ServiceInstance[] configServiceInstances, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetDBConnection(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, string dbConnection, System.Nullable<System.Guid> loggingId, bool force);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord MoveAdminFolder(out int errorUniqueId, out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[] updatedAdminFolders, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] adminFolders, bool isSilent, string newName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference newParent, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RenameAdminFolder(out int errorUniqueId, out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[] updatedAdminFolders, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] adminFolders, bool isSilent, string newName, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord MoveApplication(out int errorUniqueId, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] updatedApplications, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] applications, bool isSilent, string newName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference newAdminFolder, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddMachinesToDesktopGroup(out int CreatedCount, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference CatalogRef, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference DesktopGroupRef, int Count, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetChbResource(out object[] resources, string user, string[] groups, string clientName, string clientIP, System.Nullable<bool> viaAG, string[] smartAccessTags);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbMachineCommand(out Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand sdkObject, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbMachineSynchronousCommand(out Obrotro.Dmc.Connector.Broker.Wcf.MachineSynchronousCommandResponse[] sdkObject, int machineUid, string category, System.Collections.Generic.Dictionary<string, object>[] commandList, object ignoredAlwaysPassNull, System.Nullable<System.Guid> loggingId, string cmdletName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbHostingPowerAction(out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        System.Guid GetSdkDetails(out int majorVersion, out System.Version version, System.Version snapinVersion);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GetChbCommon(out int totalAvailableResultCount, out object[] records, System.Version snapinVersion, string name, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord GroupChbCommon(out int totalAvailableResultCount, out Obrotro.Dmc.Connector.Broker.Wcf.GroupInfo[] records, System.Version snapinVersion, string name, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string groupByProperty, int skip, int maximumResultCount, bool returnTotalAvailableResultCount, object ignoredAlwaysPassNull);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAccessPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, Obrotro.Dmc.Connector.Broker.Wcf.AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, Obrotro.Dmc.Connector.Broker.Wcf.AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setHdxSslEnabled, bool valueHdxSslEnabled, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAccessPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, Obrotro.Dmc.Connector.Broker.Wcf.AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, Obrotro.Dmc.Connector.Broker.Wcf.AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setHdxSslEnabled, bool valueHdxSslEnabled, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbAccessPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAccessPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAccessPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAccessPolicyRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAccessPolicyRuleMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAccessPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAccessPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbAccessPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbAdminFolder(out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAdminFolderByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAdminFolderByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAdminFolderMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAdminFolderMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAdminFolderMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAdminFolderMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAppAssignmentPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAppAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbAppAssignmentPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAppAssignmentPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAppAssignmentPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbAppAssignmentPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAppEntitlementPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAppEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbAppEntitlementPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAppEntitlementPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAppEntitlementPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbAppEntitlementPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbApplicationByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] sdkObjects, System.Version snapinVersion, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, Obrotro.Dmc.Connector.Broker.Wcf.CpuPriorityLevel valueCpuPriorityLevel, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, System.Nullable<int> valueIconUid, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setUserFilterEnabled, bool valueUserFilterEnabled, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWorkingDirectory, string valueWorkingDirectory, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbApplicationByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] sdkObjects, System.Version snapinVersion, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, Obrotro.Dmc.Connector.Broker.Wcf.CpuPriorityLevel valueCpuPriorityLevel, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, System.Nullable<int> valueIconUid, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setUserFilterEnabled, bool valueUserFilterEnabled, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWorkingDirectory, string valueWorkingDirectory, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbApplication(out Obrotro.Dmc.Connector.Broker.Wcf.Application sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbApplicationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord AddChbApplicationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbApplicationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbApplicationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbApplicationMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbApplicationMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbApplicationMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbApplicationMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbApplicationNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbApplicationInstanceMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.ApplicationInstance[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbApplicationInstanceMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAssignmentPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbAssignmentPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAssignmentPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAssignmentPolicyRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbAssignmentPolicyRuleMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAssignmentPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbAssignmentPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbAssignmentPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbCatalogByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Catalog[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setProvisioningSchemeId, System.Nullable<System.Guid> valueProvisioningSchemeId, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setRemotePCHypervisorConnectionUid, System.Nullable<int> valueRemotePCHypervisorConnectionUid, string origName, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbCatalogByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Catalog[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setProvisioningSchemeId, System.Nullable<System.Guid> valueProvisioningSchemeId, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setRemotePCHypervisorConnectionUid, System.Nullable<int> valueRemotePCHypervisorConnectionUid, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbCatalog(out Obrotro.Dmc.Connector.Broker.Wcf.Catalog sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbCatalogByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbCatalogByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbCatalogMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Catalog[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbCatalogMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Catalog[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbCatalogMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbCatalogMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord TestChbCatalogNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord NewChbConfigurationSlot(out Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbConfigurationSlotByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbConfigurationSlotByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbConfigurationSlotMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord SetChbConfigurationSlotMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbConfigurationSlotMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbConfigurationSlotMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReturnRecord RemoveChbConfiguredFTAByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId);
    }
    
    /// <summary>
    /// The broker service contract as a disposable channel, the type the connector asks the channel
    /// factory for and that BrokerAdminServiceClient implements.
    /// </summary>
    public interface IBrokerAdminServiceMockable : IBrokerAdminService, System.IDisposable {
    }
}
