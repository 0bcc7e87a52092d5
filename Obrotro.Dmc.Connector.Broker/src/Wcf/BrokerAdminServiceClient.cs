namespace Obrotro.Dmc.Connector.Broker.Wcf {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BrokerAdminServiceClient : System.ServiceModel.ClientBase<IBrokerAdminService>, IBrokerAdminServiceMockable, IBrokerAdminService, Obrotro.Dmc.Common.IWcfClient, System.IDisposable {
        
        public BrokerAdminServiceClient() {
        }
        
        public BrokerAdminServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BrokerAdminServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BrokerAdminServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BrokerAdminServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ReturnRecord ResetBrokerLicensingConnection(System.Version snapinVersion, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.ResetBrokerLicensingConnection(snapinVersion, loggingId, cmdletName);
        }
        
        public ReturnRecord GetMachineStartMenuShortcuts(out Obrotro.Dmc.Connector.Broker.Wcf.StartMenuShortcut[] apps, System.Version snapinVersion, string machineName) {
            return base.Channel.GetMachineStartMenuShortcuts(out apps, snapinVersion, machineName);
        }
        
        public ReturnRecord GetMachineStartMenuShortcutIcon(out string encodedIconData, System.Version snapinVersion, string machineName, string path) {
            return base.Channel.GetMachineStartMenuShortcutIcon(out encodedIconData, snapinVersion, machineName, path);
        }
        
        public ReturnRecord UpdateBrokerLocalLeaseCache(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.BrokerCacheObjects objectsToClean, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.UpdateBrokerLocalLeaseCache(snapinVersion, objectsToClean, loggingId, cmdletName);
        }
        
        public ReturnRecord SetChbPowerTimeSchemeByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[] sdkObjects, System.Version snapinVersion, bool setDaysOfWeek, Obrotro.Dmc.Connector.Broker.Wcf.TimeSchemeDays valueDaysOfWeek, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolUsingPercentage, System.Nullable<bool> valuePoolUsingPercentage, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPowerTimeSchemeByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDaysOfWeek, valueDaysOfWeek, setDisplayName, valueDisplayName, setName, valueName, setPeakHours, valuePeakHours, setPoolSize, valuePoolSize, setPoolUsingPercentage, valuePoolUsingPercentage, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbPowerTimeScheme(out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbPowerTimeScheme(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbPowerTimeSchemeByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbPowerTimeSchemeByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbPowerTimeSchemeByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbPowerTimeSchemeByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbPowerTimeSchemeMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPowerTimeSchemeMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbPowerTimeSchemeMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPowerTimeSchemeMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbPowerTimeSchemeMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbPowerTimeSchemeMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbPowerTimeSchemeMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbPowerTimeSchemeMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord TestChbPowerTimeSchemeNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbPowerTimeSchemeNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord SetChbPrivateDesktopByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PrivateDesktop[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, System.Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPrivateDesktopByName(out errorUniqueID, out sdkObjects, snapinVersion, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setColorDepth, valueColorDepth, setDescription, valueDescription, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbPrivateDesktopByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PrivateDesktop[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, System.Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPrivateDesktopByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setColorDepth, valueColorDepth, setDescription, valueDescription, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbRebootCycleMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.RebootCycle[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbRebootCycleMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbRebootCycleMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbRebootCycleMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord SetChbRebootScheduleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDay, Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleDays valueDay, bool setEnabled, bool valueEnabled, bool setFrequency, Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleFrequency valueFrequency, bool setRebootDuration, int valueRebootDuration, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningTitle, string valueWarningTitle, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbRebootScheduleByName(out errorUniqueID, out sdkObjects, snapinVersion, setDay, valueDay, setEnabled, valueEnabled, setFrequency, valueFrequency, setRebootDuration, valueRebootDuration, setStartTime, valueStartTime, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningTitle, valueWarningTitle, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbRebootScheduleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDay, Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleDays valueDay, bool setEnabled, bool valueEnabled, bool setFrequency, Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleFrequency valueFrequency, bool setRebootDuration, int valueRebootDuration, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningTitle, string valueWarningTitle, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbRebootScheduleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDay, valueDay, setEnabled, valueEnabled, setFrequency, valueFrequency, setRebootDuration, valueRebootDuration, setStartTime, valueStartTime, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningTitle, valueWarningTitle, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbRebootSchedule(out Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbRebootSchedule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbRebootScheduleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbRebootScheduleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbRebootScheduleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbRebootScheduleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbRemotePCAccountByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.RemotePCAccount[] sdkObjects, System.Version snapinVersion, bool setAllowSubfolderMatches, bool valueAllowSubfolderMatches, bool setMachinesExcluded, string[] valueMachinesExcluded, bool setMachinesIncluded, string[] valueMachinesIncluded, bool setOU, string valueOU, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbRemotePCAccountByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAllowSubfolderMatches, valueAllowSubfolderMatches, setMachinesExcluded, valueMachinesExcluded, setMachinesIncluded, valueMachinesIncluded, setOU, valueOU, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbRemotePCAccount(out Obrotro.Dmc.Connector.Broker.Wcf.RemotePCAccount sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbRemotePCAccount(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbRemotePCAccountByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbRemotePCAccountByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord TestChbRemotePCAccountNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbRemotePCAccountNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord AddChbScopeByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbScopeByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbScopeByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbScopeByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbSessionByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Session[] sdkObjects, System.Version snapinVersion, bool setHidden, bool valueHidden, System.Guid origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSessionByName(out errorUniqueID, out sdkObjects, snapinVersion, setHidden, valueHidden, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbSessionByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Session[] sdkObjects, System.Version snapinVersion, bool setHidden, bool valueHidden, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSessionByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setHidden, valueHidden, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbSessionMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Session[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSessionMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbSessionMetadataByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Session[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, System.Guid name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSessionMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbSessionMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbSessionMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbSessionMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, System.Guid name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbSessionMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord SetChbSessionLingerByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger[] sdkObjects, System.Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, System.TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, System.TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSessionLingerByName(out errorUniqueID, out sdkObjects, snapinVersion, setEnabled, valueEnabled, setMaxAverageLoadThreshold, valueMaxAverageLoadThreshold, setMaxLoadPerMachineThreshold, valueMaxLoadPerMachineThreshold, setMaxTimeBeforeDisconnect, valueMaxTimeBeforeDisconnect, setMaxTimeBeforeTerminate, valueMaxTimeBeforeTerminate, setUserFilterEnabled, valueUserFilterEnabled, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbSessionLingerByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger[] sdkObjects, System.Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, System.TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, System.TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSessionLingerByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setEnabled, valueEnabled, setMaxAverageLoadThreshold, valueMaxAverageLoadThreshold, setMaxLoadPerMachineThreshold, valueMaxLoadPerMachineThreshold, setMaxTimeBeforeDisconnect, valueMaxTimeBeforeDisconnect, setMaxTimeBeforeTerminate, valueMaxTimeBeforeTerminate, setUserFilterEnabled, valueUserFilterEnabled, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbSessionLinger(out Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbSessionLinger(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbSessionLingerByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbSessionLingerByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbSessionLingerByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbSessionLingerByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbSessionPreLaunchByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch[] sdkObjects, System.Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, System.TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, System.TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSessionPreLaunchByName(out errorUniqueID, out sdkObjects, snapinVersion, setEnabled, valueEnabled, setMaxAverageLoadThreshold, valueMaxAverageLoadThreshold, setMaxLoadPerMachineThreshold, valueMaxLoadPerMachineThreshold, setMaxTimeBeforeDisconnect, valueMaxTimeBeforeDisconnect, setMaxTimeBeforeTerminate, valueMaxTimeBeforeTerminate, setUserFilterEnabled, valueUserFilterEnabled, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbSessionPreLaunchByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch[] sdkObjects, System.Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, System.TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, System.TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSessionPreLaunchByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setEnabled, valueEnabled, setMaxAverageLoadThreshold, valueMaxAverageLoadThreshold, setMaxLoadPerMachineThreshold, valueMaxLoadPerMachineThreshold, setMaxTimeBeforeDisconnect, valueMaxTimeBeforeDisconnect, setMaxTimeBeforeTerminate, valueMaxTimeBeforeTerminate, setUserFilterEnabled, valueUserFilterEnabled, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbSessionPreLaunch(out Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbSessionPreLaunch(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbSessionPreLaunchByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbSessionPreLaunchByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbSessionPreLaunchByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbSessionPreLaunchByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbSharedDesktopByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SharedDesktop[] sdkObjects, System.Version snapinVersion, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSharedDesktopByName(out errorUniqueID, out sdkObjects, snapinVersion, setInMaintenanceMode, valueInMaintenanceMode, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbSharedDesktopByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.SharedDesktop[] sdkObjects, System.Version snapinVersion, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSharedDesktopByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setInMaintenanceMode, valueInMaintenanceMode, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbSite(out Obrotro.Dmc.Connector.Broker.Wcf.Site[] sdkObjects, System.Version snapinVersion, bool setBaseOU, System.Nullable<System.Guid> valueBaseOU, bool setColorDepth, Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth valueColorDepth, bool setConnectionLeasingEnabled, System.Nullable<bool> valueConnectionLeasingEnabled, bool setDesktopGroupIconUid, int valueDesktopGroupIconUid, bool setDnsResolutionEnabled, bool valueDnsResolutionEnabled, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setTrustRequestsSentToTheXmlServicePort, bool valueTrustRequestsSentToTheXmlServicePort, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSite(out sdkObjects, snapinVersion, setBaseOU, valueBaseOU, setColorDepth, valueColorDepth, setConnectionLeasingEnabled, valueConnectionLeasingEnabled, setDesktopGroupIconUid, valueDesktopGroupIconUid, setDnsResolutionEnabled, valueDnsResolutionEnabled, setSecureIcaRequired, valueSecureIcaRequired, setTrustRequestsSentToTheXmlServicePort, valueTrustRequestsSentToTheXmlServicePort, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbSiteMetadata(out Obrotro.Dmc.Connector.Broker.Wcf.Site[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbSiteMetadata(out sdkObjects, snapinVersion, metadataMap, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbSiteMetadata(System.Version snapinVersion, string metadataName, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbSiteMetadata(snapinVersion, metadataName, loggingId);
        }
        
        public ReturnRecord SetChbTagByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Tag[] sdkObjects, System.Version snapinVersion, bool setName, string valueName, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbTagByName(out errorUniqueID, out sdkObjects, snapinVersion, setName, valueName, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbTagByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Tag[] sdkObjects, System.Version snapinVersion, bool setName, string valueName, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbTagByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setName, valueName, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbTag(out Obrotro.Dmc.Connector.Broker.Wcf.Tag sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbTag(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord AddChbTagByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbTagByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord AddChbTagByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbTagByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbTagByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbTagByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbTagByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbTagByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbTagMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Tag[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbTagMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbTagMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Tag[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbTagMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbTagMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbTagMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbTagMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbTagMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord AddChbUserByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbUserByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord AddChbUserByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbUserByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbUserByName(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbUserByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbUserByUniqueId(out string errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbUserByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord StartBrokerRebootCycle(out Obrotro.Dmc.Connector.Broker.Wcf.RebootCycle[] ReturnValue, System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, int Duration, string WarningTitle, string WarningMessage, System.Nullable<int> WarningDuration, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerRebootCycle(out ReturnValue, snapinVersion, objRefs, Duration, WarningTitle, WarningMessage, WarningDuration, loggingId);
        }
        
        public ReturnRecord StartBrokerNaturalRebootCycle(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerNaturalRebootCycle(snapinVersion, objRefs, loggingId);
        }
        
        public ReturnRecord StopBrokerRebootCycle(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StopBrokerRebootCycle(snapinVersion, objRefs, loggingId);
        }
        
        public ReturnRecord StartBrokerCatalogPvdImagePrepare(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerCatalogPvdImagePrepare(snapinVersion, objRefs, loggingId);
        }
        
        public ReturnRecord SetBrokerMachineMaintenanceMode(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, bool MaintenanceMode, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetBrokerMachineMaintenanceMode(snapinVersion, objRefs, MaintenanceMode, loggingId);
        }
        
        public ReturnRecord SetBrokerMachineCatalog(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, int CatalogUid, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetBrokerMachineCatalog(snapinVersion, objRefs, CatalogUid, loggingId);
        }
        
        public ReturnRecord StartBrokerMachinePvdImagePrepare(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StartBrokerMachinePvdImagePrepare(snapinVersion, objRefs, loggingId);
        }
        
        public ReturnRecord DisconnectBrokerSession(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.DisconnectBrokerSession(snapinVersion, objRefs, loggingId);
        }
        
        public ReturnRecord SendBrokerSessionMessage(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, Obrotro.Dmc.Connector.Broker.Wcf.SendMessageStyle MessageStyle, string Title, string Text, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SendBrokerSessionMessage(snapinVersion, objRefs, MessageStyle, Title, Text, loggingId);
        }
        
        public ReturnRecord StopBrokerSession(System.Version snapinVersion, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] objRefs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StopBrokerSession(snapinVersion, objRefs, loggingId);
        }
        
        public ReturnRecord GetServiceStatus(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, System.Version snapinVersion) {
            return base.Channel.GetServiceStatus(out status, out extraInfo, snapinVersion);
        }
        
        public ReturnRecord GetDBConnection(out string dbConnection, System.Version snapinVersion) {
            return base.Channel.GetDBConnection(out dbConnection, snapinVersion);
        }
        
        public ReturnRecord TestDBConnection(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, System.Version snapinVersion, string dbConnection) {
            return base.Channel.TestDBConnection(out status, out extraInfo, snapinVersion, dbConnection);
        }
        
        public ReturnRecord GetDBSchema(out string schema, System.Version snapinVersion, string scriptType, string databaseName, string serviceGroupName, bool isLocalDb, string sidString) {
            return base.Channel.GetDBSchema(out schema, snapinVersion, scriptType, databaseName, serviceGroupName, isLocalDb, sidString);
        }
        
        public ReturnRecord GetPossibleDbVersions(out System.Version[] versions, System.Version snapinVersion, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable) {
            return base.Channel.GetPossibleDbVersions(out versions, snapinVersion, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable);
        }
        
        public ReturnRecord GetDBVersionChangeScript(out string schema, out bool needsExclusive, out bool canUndo, System.Version snapinVersion, string databaseName, System.Version targetVersion) {
            return base.Channel.GetDBVersionChangeScript(out schema, out needsExclusive, out canUndo, snapinVersion, databaseName, targetVersion);
        }
        
        public ReturnRecord WritePolicyData(System.Version snapinVersion, byte[] policyData, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.WritePolicyData(snapinVersion, policyData, loggingId, cmdletName);
        }
        
        public ReturnRecord ReadPolicyData(out byte[] policyData, System.Version snapinVersion) {
            return base.Channel.ReadPolicyData(out policyData, snapinVersion);
        }
        
        public ReturnRecord NewChbConfiguredFTA(out Obrotro.Dmc.Connector.Broker.Wcf.ConfiguredFTA sdkObject, System.Version snapinVersion, string[] propertyNames, object[] propertyValues, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.NewChbConfiguredFTA(out sdkObject, snapinVersion, propertyNames, propertyValues, loggingId, cmdletName);
        }
        
        public ReturnRecord UpdateImportedFTA(System.Version snapinVersion, int[] appDesktopUids, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.UpdateImportedFTA(snapinVersion, appDesktopUids, loggingId, cmdletName);
        }
        
        public ReturnRecord RemoveImportedFTA(System.Version snapinVersion, int[] appDesktopGroupUids, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.RemoveImportedFTA(snapinVersion, appDesktopGroupUids, loggingId, cmdletName);
        }
        
        public ReturnRecord UpdateNameCache(System.Version snapinVersion, bool machines, bool users) {
            return base.Channel.UpdateNameCache(snapinVersion, machines, users);
        }
        
        public ReturnRecord NewUser(out Obrotro.Dmc.Connector.Broker.Wcf.User user, System.Version snapinVersion, string name) {
            return base.Channel.NewUser(out user, snapinVersion, name);
        }
        
        public ReturnRecord TestLicenseServer(out string testResult, System.Version snapinVersion, string computerName, System.Nullable<int> port) {
            return base.Channel.TestLicenseServer(out testResult, snapinVersion, computerName, port);
        }
        
        public ReturnRecord GetBrokerServiceAddedCapability(out string[] capabilities, System.Version snapinVersion) {
            return base.Channel.GetBrokerServiceAddedCapability(out capabilities, snapinVersion);
        }
        
        public ReturnRecord SetChbControllerMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Controller[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbControllerMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbControllerMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Controller[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbControllerMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbControllerMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbControllerMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbControllerMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbControllerMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord NewChbDelayedHostingPowerAction(out Obrotro.Dmc.Connector.Broker.Wcf.DelayedHostingPowerAction sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbDelayedHostingPowerAction(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbDelayedHostingPowerActionByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbDelayedHostingPowerActionByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbDelayedHostingPowerActionByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbDelayedHostingPowerActionByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbDesktopGroupByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[] sdkObjects, System.Version snapinVersion, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setAutomaticPowerOnForAssignedDuringPeak, bool valueAutomaticPowerOnForAssignedDuringPeak, bool setColorDepth, Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth valueColorDepth, bool setDeliveryType, Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType valueDeliveryType, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setSettlementPeriodBeforeAutoShutdown, System.TimeSpan valueSettlementPeriodBeforeAutoShutdown, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, bool setTurnOnAddedMachine, bool valueTurnOnAddedMachine, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbDesktopGroupByName(out errorUniqueID, out sdkObjects, snapinVersion, setAutomaticPowerOnForAssigned, valueAutomaticPowerOnForAssigned, setAutomaticPowerOnForAssignedDuringPeak, valueAutomaticPowerOnForAssignedDuringPeak, setColorDepth, valueColorDepth, setDeliveryType, valueDeliveryType, setDescription, valueDescription, setEnabled, valueEnabled, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setIsRemotePC, valueIsRemotePC, setMinimumFunctionalLevel, valueMinimumFunctionalLevel, setName, valueName, setOffPeakBufferSizePercent, valueOffPeakBufferSizePercent, setOffPeakDisconnectAction, valueOffPeakDisconnectAction, setOffPeakDisconnectTimeout, valueOffPeakDisconnectTimeout, setOffPeakExtendedDisconnectAction, valueOffPeakExtendedDisconnectAction, setOffPeakExtendedDisconnectTimeout, valueOffPeakExtendedDisconnectTimeout, setOffPeakLogOffAction, valueOffPeakLogOffAction, setOffPeakLogOffTimeout, valueOffPeakLogOffTimeout, setPeakBufferSizePercent, valuePeakBufferSizePercent, setPeakDisconnectAction, valuePeakDisconnectAction, setPeakDisconnectTimeout, valuePeakDisconnectTimeout, setPeakExtendedDisconnectAction, valuePeakExtendedDisconnectAction, setPeakExtendedDisconnectTimeout, valuePeakExtendedDisconnectTimeout, setPeakLogOffAction, valuePeakLogOffAction, setPeakLogOffTimeout, valuePeakLogOffTimeout, setProtocolPriority, valueProtocolPriority, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, setSettlementPeriodBeforeAutoShutdown, valueSettlementPeriodBeforeAutoShutdown, setShutdownDesktopsAfterUse, valueShutdownDesktopsAfterUse, setTimeZone, valueTimeZone, setTurnOnAddedMachine, valueTurnOnAddedMachine, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbDesktopGroupByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[] sdkObjects, System.Version snapinVersion, bool setAutomaticPowerOnForAssigned, bool valueAutomaticPowerOnForAssigned, bool setAutomaticPowerOnForAssignedDuringPeak, bool valueAutomaticPowerOnForAssignedDuringPeak, bool setColorDepth, Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth valueColorDepth, bool setDeliveryType, Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType valueDeliveryType, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconUid, int valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setOffPeakBufferSizePercent, int valueOffPeakBufferSizePercent, bool setOffPeakDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakDisconnectAction, bool setOffPeakDisconnectTimeout, int valueOffPeakDisconnectTimeout, bool setOffPeakExtendedDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakExtendedDisconnectAction, bool setOffPeakExtendedDisconnectTimeout, int valueOffPeakExtendedDisconnectTimeout, bool setOffPeakLogOffAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valueOffPeakLogOffAction, bool setOffPeakLogOffTimeout, int valueOffPeakLogOffTimeout, bool setPeakBufferSizePercent, int valuePeakBufferSizePercent, bool setPeakDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakDisconnectAction, bool setPeakDisconnectTimeout, int valuePeakDisconnectTimeout, bool setPeakExtendedDisconnectAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakExtendedDisconnectAction, bool setPeakExtendedDisconnectTimeout, int valuePeakExtendedDisconnectTimeout, bool setPeakLogOffAction, Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction valuePeakLogOffAction, bool setPeakLogOffTimeout, int valuePeakLogOffTimeout, bool setProtocolPriority, string[] valueProtocolPriority, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setSettlementPeriodBeforeAutoShutdown, System.TimeSpan valueSettlementPeriodBeforeAutoShutdown, bool setShutdownDesktopsAfterUse, bool valueShutdownDesktopsAfterUse, bool setTimeZone, string valueTimeZone, bool setTurnOnAddedMachine, bool valueTurnOnAddedMachine, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbDesktopGroupByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAutomaticPowerOnForAssigned, valueAutomaticPowerOnForAssigned, setAutomaticPowerOnForAssignedDuringPeak, valueAutomaticPowerOnForAssignedDuringPeak, setColorDepth, valueColorDepth, setDeliveryType, valueDeliveryType, setDescription, valueDescription, setEnabled, valueEnabled, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setIsRemotePC, valueIsRemotePC, setMinimumFunctionalLevel, valueMinimumFunctionalLevel, setName, valueName, setOffPeakBufferSizePercent, valueOffPeakBufferSizePercent, setOffPeakDisconnectAction, valueOffPeakDisconnectAction, setOffPeakDisconnectTimeout, valueOffPeakDisconnectTimeout, setOffPeakExtendedDisconnectAction, valueOffPeakExtendedDisconnectAction, setOffPeakExtendedDisconnectTimeout, valueOffPeakExtendedDisconnectTimeout, setOffPeakLogOffAction, valueOffPeakLogOffAction, setOffPeakLogOffTimeout, valueOffPeakLogOffTimeout, setPeakBufferSizePercent, valuePeakBufferSizePercent, setPeakDisconnectAction, valuePeakDisconnectAction, setPeakDisconnectTimeout, valuePeakDisconnectTimeout, setPeakExtendedDisconnectAction, valuePeakExtendedDisconnectAction, setPeakExtendedDisconnectTimeout, valuePeakExtendedDisconnectTimeout, setPeakLogOffAction, valuePeakLogOffAction, setPeakLogOffTimeout, valuePeakLogOffTimeout, setProtocolPriority, valueProtocolPriority, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, setSettlementPeriodBeforeAutoShutdown, valueSettlementPeriodBeforeAutoShutdown, setShutdownDesktopsAfterUse, valueShutdownDesktopsAfterUse, setTimeZone, valueTimeZone, setTurnOnAddedMachine, valueTurnOnAddedMachine, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbDesktopGroup(out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbDesktopGroup(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord AddChbDesktopGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbDesktopGroupByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord AddChbDesktopGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbDesktopGroupByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbDesktopGroupByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbDesktopGroupByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, force, loggingId);
        }
        
        public ReturnRecord RemoveChbDesktopGroupByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbDesktopGroupByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, force, loggingId);
        }
        
        public ReturnRecord SetChbDesktopGroupMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbDesktopGroupMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbDesktopGroupMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbDesktopGroupMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbDesktopGroupMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbDesktopGroupMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbDesktopGroupMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbDesktopGroupMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord TestChbDesktopGroupNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbDesktopGroupNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord SetChbEntitlementPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbEntitlementPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbEntitlementPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbEntitlementPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbEntitlementPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbEntitlementPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbEntitlementPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbEntitlementPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbEntitlementPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbEntitlementPolicyRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbEntitlementPolicyRuleMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbEntitlementPolicyRuleMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbEntitlementPolicyRuleMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbEntitlementPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbEntitlementPolicyRuleMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbEntitlementPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbEntitlementPolicyRuleMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord TestChbEntitlementPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbEntitlementPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord SetChbHostingPowerActionByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[] sdkObjects, System.Version snapinVersion, bool setActualPriority, int valueActualPriority, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHostingPowerActionByName(out errorUniqueID, out sdkObjects, snapinVersion, setActualPriority, valueActualPriority, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbHostingPowerActionByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[] sdkObjects, System.Version snapinVersion, bool setActualPriority, int valueActualPriority, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHostingPowerActionByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setActualPriority, valueActualPriority, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbHostingPowerActionByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHostingPowerActionByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbHostingPowerActionByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHostingPowerActionByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbHostingPowerActionMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHostingPowerActionMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbHostingPowerActionMetadataByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHostingPowerActionMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbHostingPowerActionMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHostingPowerActionMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbHostingPowerActionMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHostingPowerActionMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord SetChbHypervisorAlertMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorAlert[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorAlertMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbHypervisorAlertMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorAlertMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord SetChbHypervisorConnectionByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[] sdkObjects, System.Version snapinVersion, bool setPreferredController, string valuePreferredController, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorConnectionByName(out errorUniqueID, out sdkObjects, snapinVersion, setPreferredController, valuePreferredController, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbHypervisorConnectionByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[] sdkObjects, System.Version snapinVersion, bool setPreferredController, string valuePreferredController, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorConnectionByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setPreferredController, valuePreferredController, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbHypervisorConnection(out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbHypervisorConnection(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbHypervisorConnectionByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorConnectionByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbHypervisorConnectionByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorConnectionByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbHypervisorConnectionMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorConnectionMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbHypervisorConnectionMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbHypervisorConnectionMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbHypervisorConnectionMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorConnectionMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbHypervisorConnectionMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbHypervisorConnectionMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord NewChbIcon(out Obrotro.Dmc.Connector.Broker.Wcf.Icon sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbIcon(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbIconByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbIconByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbIconMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Icon[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbIconMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbIconMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbIconMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbLeaseByName(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbLeaseByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbLeaseByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbLeaseByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbLeaseMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Lease[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbLeaseMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbLeaseMetadataByName(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Lease[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbLeaseMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbLeaseMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbLeaseMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbLeaseMetadataByName(out long errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbLeaseMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord SetChbMachineByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Machine[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, System.Nullable<int> valueHypervisorConnectionUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineByName(out errorUniqueID, out sdkObjects, snapinVersion, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setHostedMachineId, valueHostedMachineId, setHypervisorConnectionUid, valueHypervisorConnectionUid, setInMaintenanceMode, valueInMaintenanceMode, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbMachineByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Machine[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, System.Nullable<int> valueHypervisorConnectionUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setHostedMachineId, valueHostedMachineId, setHypervisorConnectionUid, valueHypervisorConnectionUid, setInMaintenanceMode, valueInMaintenanceMode, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbMachine(out Obrotro.Dmc.Connector.Broker.Wcf.Machine sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbMachine(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord AddChbMachineByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbMachineByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord AddChbMachineByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbMachineByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbMachineByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, force, loggingId);
        }
        
        public ReturnRecord RemoveChbMachineByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, force, loggingId);
        }
        
        public ReturnRecord SetChbMachineMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbMachineMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbMachineMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbMachineMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord TestChbMachineNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbMachineNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord RemoveChbMachineCommandByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineCommandByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbMachineCommandMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineCommandMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbMachineCommandMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineCommandMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord SetChbMachineConfigurationByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setPolicy, byte[] valuePolicy, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineConfigurationByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, setPolicy, valuePolicy, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbMachineConfigurationByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setPolicy, byte[] valuePolicy, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineConfigurationByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, setPolicy, valuePolicy, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbMachineConfiguration(out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbMachineConfiguration(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord AddChbMachineConfigurationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbMachineConfigurationByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord AddChbMachineConfigurationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbMachineConfigurationByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbMachineConfigurationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineConfigurationByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbMachineConfigurationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineConfigurationByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbMachineConfigurationMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineConfigurationMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbMachineConfigurationMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineConfigurationMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbMachineConfigurationMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineConfigurationMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbMachineConfigurationMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineConfigurationMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord SetChbPowerTimeSchemeByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[] sdkObjects, System.Version snapinVersion, bool setDaysOfWeek, Obrotro.Dmc.Connector.Broker.Wcf.TimeSchemeDays valueDaysOfWeek, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolUsingPercentage, System.Nullable<bool> valuePoolUsingPercentage, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPowerTimeSchemeByName(out errorUniqueID, out sdkObjects, snapinVersion, setDaysOfWeek, valueDaysOfWeek, setDisplayName, valueDisplayName, setName, valueName, setPeakHours, valuePeakHours, setPoolSize, valuePoolSize, setPoolUsingPercentage, valuePoolUsingPercentage, origName, isSilent, loggingId);
        }
        
        public ReturnRecord GetServiceInstance(out Obrotro.Dmc.Connector.Broker.Wcf.ServiceInstance[] serviceInstances) {
            return base.Channel.GetServiceInstance(out serviceInstances);
        }
        
        public ReturnRecord ResetServiceGroupMembership(Obrotro.Dmc.Connector.Broker.Wcf.ServiceInstance[] configServiceInstances, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ResetServiceGroupMembership(configServiceInstances, loggingId);
        }
        
        public ReturnRecord SetDBConnection(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, string dbConnection, System.Nullable<System.Guid> loggingId, bool force) {
            return base.Channel.SetDBConnection(out status, out extraInfo, dbConnection, loggingId, force);
        }
        
        public ReturnRecord MoveAdminFolder(out int errorUniqueId, out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[] updatedAdminFolders, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] adminFolders, bool isSilent, string newName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference newParent, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.MoveAdminFolder(out errorUniqueId, out updatedAdminFolders, adminFolders, isSilent, newName, newParent, loggingId, cmdletName);
        }
        
        public ReturnRecord RenameAdminFolder(out int errorUniqueId, out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[] updatedAdminFolders, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] adminFolders, bool isSilent, string newName, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.RenameAdminFolder(out errorUniqueId, out updatedAdminFolders, adminFolders, isSilent, newName, loggingId, cmdletName);
        }
        
        public ReturnRecord MoveApplication(out int errorUniqueId, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] updatedApplications, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] applications, bool isSilent, string newName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference newAdminFolder, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.MoveApplication(out errorUniqueId, out updatedApplications, applications, isSilent, newName, newAdminFolder, loggingId, cmdletName);
        }
        
        public ReturnRecord AddMachinesToDesktopGroup(out int CreatedCount, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference CatalogRef, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference DesktopGroupRef, int Count, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddMachinesToDesktopGroup(out CreatedCount, CatalogRef, DesktopGroupRef, Count, loggingId);
        }
        
        public ReturnRecord GetChbResource(out object[] resources, string user, string[] groups, string clientName, string clientIP, System.Nullable<bool> viaAG, string[] smartAccessTags) {
            return base.Channel.GetChbResource(out resources, user, groups, clientName, clientIP, viaAG, smartAccessTags);
        }
        
        public ReturnRecord NewChbMachineCommand(out Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand sdkObject, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.NewChbMachineCommand(out sdkObject, propertyName, propertyValue, loggingId, cmdletName);
        }
        
        public ReturnRecord NewChbMachineSynchronousCommand(out Obrotro.Dmc.Connector.Broker.Wcf.MachineSynchronousCommandResponse[] sdkObject, int machineUid, string category, System.Collections.Generic.Dictionary<string, object>[] commandList, object ignoredAlwaysPassNull, System.Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.NewChbMachineSynchronousCommand(out sdkObject, machineUid, category, commandList, ignoredAlwaysPassNull, loggingId, cmdletName);
        }
        
        public ReturnRecord NewChbHostingPowerAction(out Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbHostingPowerAction(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public System.Guid GetSdkDetails(out int majorVersion, out System.Version version, System.Version snapinVersion) {
            return base.Channel.GetSdkDetails(out majorVersion, out version, snapinVersion);
        }
        
        public ReturnRecord GetChbCommon(out int totalAvailableResultCount, out object[] records, System.Version snapinVersion, string name, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount) {
            return base.Channel.GetChbCommon(out totalAvailableResultCount, out records, snapinVersion, name, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
        }
        
        public ReturnRecord GroupChbCommon(out int totalAvailableResultCount, out Obrotro.Dmc.Connector.Broker.Wcf.GroupInfo[] records, System.Version snapinVersion, string name, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string groupByProperty, int skip, int maximumResultCount, bool returnTotalAvailableResultCount, object ignoredAlwaysPassNull) {
            return base.Channel.GroupChbCommon(out totalAvailableResultCount, out records, snapinVersion, name, arguments, variables, groupByProperty, skip, maximumResultCount, returnTotalAvailableResultCount, ignoredAlwaysPassNull);
        }
        
        public ReturnRecord SetChbAccessPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, Obrotro.Dmc.Connector.Broker.Wcf.AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, Obrotro.Dmc.Connector.Broker.Wcf.AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setHdxSslEnabled, bool valueHdxSslEnabled, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAccessPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedClientIPs, valueAddExcludedClientIPs, setAddExcludedClientNames, valueAddExcludedClientNames, setAddExcludedSmartAccessTags, valueAddExcludedSmartAccessTags, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedClientIPs, valueAddIncludedClientIPs, setAddIncludedClientNames, valueAddIncludedClientNames, setAddIncludedSmartAccessTags, valueAddIncludedSmartAccessTags, setAddIncludedUsers, valueAddIncludedUsers, setAllowedConnections, valueAllowedConnections, setAllowedProtocols, valueAllowedProtocols, setAllowedUsers, valueAllowedUsers, setAllowRestart, valueAllowRestart, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedClientIPFilterEnabled, valueExcludedClientIPFilterEnabled, setExcludedClientIPs, valueExcludedClientIPs, setExcludedClientNameFilterEnabled, valueExcludedClientNameFilterEnabled, setExcludedClientNames, valueExcludedClientNames, setExcludedSmartAccessFilterEnabled, valueExcludedSmartAccessFilterEnabled, setExcludedSmartAccessTags, valueExcludedSmartAccessTags, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setHdxSslEnabled, valueHdxSslEnabled, setIncludedClientIPFilterEnabled, valueIncludedClientIPFilterEnabled, setIncludedClientIPs, valueIncludedClientIPs, setIncludedClientNameFilterEnabled, valueIncludedClientNameFilterEnabled, setIncludedClientNames, valueIncludedClientNames, setIncludedSmartAccessFilterEnabled, valueIncludedSmartAccessFilterEnabled, setIncludedSmartAccessTags, valueIncludedSmartAccessTags, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedClientIPs, valueRemoveExcludedClientIPs, setRemoveExcludedClientNames, valueRemoveExcludedClientNames, setRemoveExcludedSmartAccessTags, valueRemoveExcludedSmartAccessTags, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedClientIPs, valueRemoveIncludedClientIPs, setRemoveIncludedClientNames, valueRemoveIncludedClientNames, setRemoveIncludedSmartAccessTags, valueRemoveIncludedSmartAccessTags, setRemoveIncludedUsers, valueRemoveIncludedUsers, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbAccessPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueAddExcludedClientIPs, bool setAddExcludedClientNames, string[] valueAddExcludedClientNames, bool setAddExcludedSmartAccessTags, string[] valueAddExcludedSmartAccessTags, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueAddIncludedClientIPs, bool setAddIncludedClientNames, string[] valueAddIncludedClientNames, bool setAddIncludedSmartAccessTags, string[] valueAddIncludedSmartAccessTags, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setAllowedConnections, Obrotro.Dmc.Connector.Broker.Wcf.AllowedConnection valueAllowedConnections, bool setAllowedProtocols, string[] valueAllowedProtocols, bool setAllowedUsers, Obrotro.Dmc.Connector.Broker.Wcf.AllowedUser valueAllowedUsers, bool setAllowRestart, bool valueAllowRestart, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedClientIPFilterEnabled, bool valueExcludedClientIPFilterEnabled, bool setExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueExcludedClientIPs, bool setExcludedClientNameFilterEnabled, bool valueExcludedClientNameFilterEnabled, bool setExcludedClientNames, string[] valueExcludedClientNames, bool setExcludedSmartAccessFilterEnabled, bool valueExcludedSmartAccessFilterEnabled, bool setExcludedSmartAccessTags, string[] valueExcludedSmartAccessTags, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setHdxSslEnabled, bool valueHdxSslEnabled, bool setIncludedClientIPFilterEnabled, bool valueIncludedClientIPFilterEnabled, bool setIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueIncludedClientIPs, bool setIncludedClientNameFilterEnabled, bool valueIncludedClientNameFilterEnabled, bool setIncludedClientNames, string[] valueIncludedClientNames, bool setIncludedSmartAccessFilterEnabled, bool valueIncludedSmartAccessFilterEnabled, bool setIncludedSmartAccessTags, string[] valueIncludedSmartAccessTags, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueRemoveExcludedClientIPs, bool setRemoveExcludedClientNames, string[] valueRemoveExcludedClientNames, bool setRemoveExcludedSmartAccessTags, string[] valueRemoveExcludedSmartAccessTags, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedClientIPs, Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[] valueRemoveIncludedClientIPs, bool setRemoveIncludedClientNames, string[] valueRemoveIncludedClientNames, bool setRemoveIncludedSmartAccessTags, string[] valueRemoveIncludedSmartAccessTags, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAccessPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedClientIPs, valueAddExcludedClientIPs, setAddExcludedClientNames, valueAddExcludedClientNames, setAddExcludedSmartAccessTags, valueAddExcludedSmartAccessTags, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedClientIPs, valueAddIncludedClientIPs, setAddIncludedClientNames, valueAddIncludedClientNames, setAddIncludedSmartAccessTags, valueAddIncludedSmartAccessTags, setAddIncludedUsers, valueAddIncludedUsers, setAllowedConnections, valueAllowedConnections, setAllowedProtocols, valueAllowedProtocols, setAllowedUsers, valueAllowedUsers, setAllowRestart, valueAllowRestart, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedClientIPFilterEnabled, valueExcludedClientIPFilterEnabled, setExcludedClientIPs, valueExcludedClientIPs, setExcludedClientNameFilterEnabled, valueExcludedClientNameFilterEnabled, setExcludedClientNames, valueExcludedClientNames, setExcludedSmartAccessFilterEnabled, valueExcludedSmartAccessFilterEnabled, setExcludedSmartAccessTags, valueExcludedSmartAccessTags, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setHdxSslEnabled, valueHdxSslEnabled, setIncludedClientIPFilterEnabled, valueIncludedClientIPFilterEnabled, setIncludedClientIPs, valueIncludedClientIPs, setIncludedClientNameFilterEnabled, valueIncludedClientNameFilterEnabled, setIncludedClientNames, valueIncludedClientNames, setIncludedSmartAccessFilterEnabled, valueIncludedSmartAccessFilterEnabled, setIncludedSmartAccessTags, valueIncludedSmartAccessTags, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedClientIPs, valueRemoveExcludedClientIPs, setRemoveExcludedClientNames, valueRemoveExcludedClientNames, setRemoveExcludedSmartAccessTags, valueRemoveExcludedSmartAccessTags, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedClientIPs, valueRemoveIncludedClientIPs, setRemoveIncludedClientNames, valueRemoveIncludedClientNames, setRemoveIncludedSmartAccessTags, valueRemoveIncludedSmartAccessTags, setRemoveIncludedUsers, valueRemoveIncludedUsers, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbAccessPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbAccessPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbAccessPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAccessPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbAccessPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAccessPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbAccessPolicyRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAccessPolicyRuleMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbAccessPolicyRuleMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAccessPolicyRuleMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbAccessPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAccessPolicyRuleMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbAccessPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAccessPolicyRuleMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord TestChbAccessPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbAccessPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord NewChbAdminFolder(out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbAdminFolder(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbAdminFolderByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAdminFolderByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbAdminFolderByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAdminFolderByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbAdminFolderMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAdminFolderMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbAdminFolderMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAdminFolderMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbAdminFolderMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAdminFolderMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbAdminFolderMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAdminFolderMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord SetChbAppAssignmentPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAppAssignmentPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbAppAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAppAssignmentPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbAppAssignmentPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbAppAssignmentPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbAppAssignmentPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAppAssignmentPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbAppAssignmentPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAppAssignmentPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord TestChbAppAssignmentPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbAppAssignmentPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord SetChbAppEntitlementPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAppEntitlementPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbAppEntitlementPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setName, string valueName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAppEntitlementPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setName, valueName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbAppEntitlementPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbAppEntitlementPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbAppEntitlementPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAppEntitlementPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbAppEntitlementPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAppEntitlementPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord TestChbAppEntitlementPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbAppEntitlementPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord SetChbApplicationByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] sdkObjects, System.Version snapinVersion, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, Obrotro.Dmc.Connector.Broker.Wcf.CpuPriorityLevel valueCpuPriorityLevel, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, System.Nullable<int> valueIconUid, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setUserFilterEnabled, bool valueUserFilterEnabled, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWorkingDirectory, string valueWorkingDirectory, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbApplicationByName(out errorUniqueID, out sdkObjects, snapinVersion, setBrowserName, valueBrowserName, setClientFolder, valueClientFolder, setCommandLineArguments, valueCommandLineArguments, setCommandLineExecutable, valueCommandLineExecutable, setCpuPriorityLevel, valueCpuPriorityLevel, setDescription, valueDescription, setEnabled, valueEnabled, setIconFromClient, valueIconFromClient, setIconUid, valueIconUid, setName, valueName, setPublishedName, valuePublishedName, setSecureCmdLineArgumentsEnabled, valueSecureCmdLineArgumentsEnabled, setShortcutAddedToDesktop, valueShortcutAddedToDesktop, setShortcutAddedToStartMenu, valueShortcutAddedToStartMenu, setStartMenuFolder, valueStartMenuFolder, setUserFilterEnabled, valueUserFilterEnabled, setVisible, valueVisible, setWaitForPrinterCreation, valueWaitForPrinterCreation, setWorkingDirectory, valueWorkingDirectory, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbApplicationByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] sdkObjects, System.Version snapinVersion, bool setBrowserName, string valueBrowserName, bool setClientFolder, string valueClientFolder, bool setCommandLineArguments, string valueCommandLineArguments, bool setCommandLineExecutable, string valueCommandLineExecutable, bool setCpuPriorityLevel, Obrotro.Dmc.Connector.Broker.Wcf.CpuPriorityLevel valueCpuPriorityLevel, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setIconFromClient, bool valueIconFromClient, bool setIconUid, System.Nullable<int> valueIconUid, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setSecureCmdLineArgumentsEnabled, bool valueSecureCmdLineArgumentsEnabled, bool setShortcutAddedToDesktop, bool valueShortcutAddedToDesktop, bool setShortcutAddedToStartMenu, bool valueShortcutAddedToStartMenu, bool setStartMenuFolder, string valueStartMenuFolder, bool setUserFilterEnabled, bool valueUserFilterEnabled, bool setVisible, bool valueVisible, bool setWaitForPrinterCreation, bool valueWaitForPrinterCreation, bool setWorkingDirectory, string valueWorkingDirectory, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbApplicationByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setBrowserName, valueBrowserName, setClientFolder, valueClientFolder, setCommandLineArguments, valueCommandLineArguments, setCommandLineExecutable, valueCommandLineExecutable, setCpuPriorityLevel, valueCpuPriorityLevel, setDescription, valueDescription, setEnabled, valueEnabled, setIconFromClient, valueIconFromClient, setIconUid, valueIconUid, setName, valueName, setPublishedName, valuePublishedName, setSecureCmdLineArgumentsEnabled, valueSecureCmdLineArgumentsEnabled, setShortcutAddedToDesktop, valueShortcutAddedToDesktop, setShortcutAddedToStartMenu, valueShortcutAddedToStartMenu, setStartMenuFolder, valueStartMenuFolder, setUserFilterEnabled, valueUserFilterEnabled, setVisible, valueVisible, setWaitForPrinterCreation, valueWaitForPrinterCreation, setWorkingDirectory, valueWorkingDirectory, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbApplication(out Obrotro.Dmc.Connector.Broker.Wcf.Application sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbApplication(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord AddChbApplicationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbApplicationByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord AddChbApplicationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbApplicationByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbApplicationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbApplicationByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, force, loggingId);
        }
        
        public ReturnRecord RemoveChbApplicationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbApplicationByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, force, loggingId);
        }
        
        public ReturnRecord SetChbApplicationMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbApplicationMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbApplicationMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Application[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbApplicationMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbApplicationMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbApplicationMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbApplicationMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbApplicationMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord TestChbApplicationNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbApplicationNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord SetChbApplicationInstanceMetadataByUniqueId(out long errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.ApplicationInstance[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbApplicationInstanceMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbApplicationInstanceMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbApplicationInstanceMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord SetChbAssignmentPolicyRuleByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAssignmentPolicyRuleByName(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setMaxDesktops, valueMaxDesktops, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, bool setAddExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddExcludedUsers, bool setAddIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueAddIncludedUsers, bool setColorDepth, System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setExcludedUserFilterEnabled, bool valueExcludedUserFilterEnabled, bool setExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueExcludedUsers, bool setIconUid, System.Nullable<int> valueIconUid, bool setIncludedUserFilterEnabled, bool valueIncludedUserFilterEnabled, bool setIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueIncludedUsers, bool setMaxDesktops, int valueMaxDesktops, bool setName, string valueName, bool setPublishedName, string valuePublishedName, bool setRemoveExcludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveExcludedUsers, bool setRemoveIncludedUsers, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[] valueRemoveIncludedUsers, bool setSecureIcaRequired, System.Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAssignmentPolicyRuleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAddExcludedUsers, valueAddExcludedUsers, setAddIncludedUsers, valueAddIncludedUsers, setColorDepth, valueColorDepth, setDescription, valueDescription, setEnabled, valueEnabled, setExcludedUserFilterEnabled, valueExcludedUserFilterEnabled, setExcludedUsers, valueExcludedUsers, setIconUid, valueIconUid, setIncludedUserFilterEnabled, valueIncludedUserFilterEnabled, setIncludedUsers, valueIncludedUsers, setMaxDesktops, valueMaxDesktops, setName, valueName, setPublishedName, valuePublishedName, setRemoveExcludedUsers, valueRemoveExcludedUsers, setRemoveIncludedUsers, valueRemoveIncludedUsers, setSecureIcaRequired, valueSecureIcaRequired, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbAssignmentPolicyRule(out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbAssignmentPolicyRule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbAssignmentPolicyRuleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAssignmentPolicyRuleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbAssignmentPolicyRuleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAssignmentPolicyRuleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbAssignmentPolicyRuleMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAssignmentPolicyRuleMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbAssignmentPolicyRuleMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbAssignmentPolicyRuleMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbAssignmentPolicyRuleMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAssignmentPolicyRuleMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbAssignmentPolicyRuleMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbAssignmentPolicyRuleMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord TestChbAssignmentPolicyRuleNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbAssignmentPolicyRuleNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord SetChbCatalogByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Catalog[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setProvisioningSchemeId, System.Nullable<System.Guid> valueProvisioningSchemeId, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setRemotePCHypervisorConnectionUid, System.Nullable<int> valueRemotePCHypervisorConnectionUid, string origName, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setIsRemotePC, valueIsRemotePC, setMinimumFunctionalLevel, valueMinimumFunctionalLevel, setName, valueName, setProvisioningSchemeId, valueProvisioningSchemeId, setPvsAddress, valuePvsAddress, setPvsDomain, valuePvsDomain, setRemotePCHypervisorConnectionUid, valueRemotePCHypervisorConnectionUid, origName, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbCatalogByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Catalog[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setIsRemotePC, bool valueIsRemotePC, bool setMinimumFunctionalLevel, Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel valueMinimumFunctionalLevel, bool setName, string valueName, bool setProvisioningSchemeId, System.Nullable<System.Guid> valueProvisioningSchemeId, bool setPvsAddress, string valuePvsAddress, bool setPvsDomain, string valuePvsDomain, bool setRemotePCHypervisorConnectionUid, System.Nullable<int> valueRemotePCHypervisorConnectionUid, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setIsRemotePC, valueIsRemotePC, setMinimumFunctionalLevel, valueMinimumFunctionalLevel, setName, valueName, setProvisioningSchemeId, valueProvisioningSchemeId, setPvsAddress, valuePvsAddress, setPvsDomain, valuePvsDomain, setRemotePCHypervisorConnectionUid, valueRemotePCHypervisorConnectionUid, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord NewChbCatalog(out Obrotro.Dmc.Connector.Broker.Wcf.Catalog sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbCatalog(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbCatalogByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbCatalogByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbCatalogMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Catalog[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbCatalogMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.Catalog[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbCatalogMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbCatalogMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbCatalogMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbCatalogMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord TestChbCatalogNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbCatalogNameAvailable(out availability, snapinVersion, names);
        }
        
        public ReturnRecord NewChbConfigurationSlot(out Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbConfigurationSlot(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }
        
        public ReturnRecord RemoveChbConfigurationSlotByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfigurationSlotByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord RemoveChbConfigurationSlotByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfigurationSlotByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        
        public ReturnRecord SetChbConfigurationSlotMetadataByUniqueId(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbConfigurationSlotMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
        
        public ReturnRecord SetChbConfigurationSlotMetadataByName(out int errorUniqueID, out Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbConfigurationSlotMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }
        
        public ReturnRecord RemoveChbConfigurationSlotMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfigurationSlotMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }
        
        public ReturnRecord RemoveChbConfigurationSlotMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfigurationSlotMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }
        
        public ReturnRecord RemoveChbConfiguredFTAByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbConfiguredFTAByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }
        public string Address
        {
            get
            {
                return this.Endpoint.Address.ToString();
            }
            set
            {
                this.Endpoint.Address = new System.ServiceModel.EndpointAddress(value);
            }
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing) {
            if (disposing) {
                try {
                    base.Close();
                }
                catch {
                    base.Abort();
                }
            }
        }
    }
}
