namespace Obrotro.AdIdentity.Sdk {
    using System;
    using Obrotro.Dmc.Connector.ADIdentityService;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdIdentityServiceClient : System.ServiceModel.ClientBase<IAdIdentityService>, ISdkAdIdentityServiceMockable {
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
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if(disposing)
            {
                try
                {
                    ((System.ServiceModel.ICommunicationObject)(this)).Close();
                }
                catch
                {
                    this.Abort();
                }
            }
        } 
        
        public AdIdentityServiceClient() {
        }
        
        public AdIdentityServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdIdentityServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdIdentityServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdIdentityServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount) {
            return base.Channel.CommonGet(out totalAvailableResultCount, out records, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore) {
            return base.Channel.GetDBVersionChangeScript(out script, out needsExclusive, out canUndo, databaseName, targetVersion, dataStore);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore) {
            return base.Channel.GetPossibleDBVersions(out versions, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable, dataStore);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore) {
            return base.Channel.GetSchemas(out schema, databaseName, serviceGroupName, scriptType, localDatabase, sid, dataStore);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord GetDBConnection(out string connectionString, string dataStore) {
            return base.Channel.GetDBConnection(out connectionString, dataStore);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord SetDBConnection(out Obrotro.AdIdentity.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetDBConnection(out status, out errorData, connectionString, dataStore, force, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord TestDBConnection(out Obrotro.AdIdentity.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore) {
            return base.Channel.TestDBConnection(out status, out errorData, connectionString, dataStore);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord GetServiceAddedCapability(out string[] capabilities) {
            return base.Channel.GetServiceAddedCapability(out capabilities);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord GetServiceStatus(out Obrotro.AdIdentity.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData) {
            return base.Channel.GetServiceStatus(out status, out errorData);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetServiceMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveServiceMetadata(objectIds, objectName, properties, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord ResetServiceGroupMembership(Obrotro.AdIdentity.Sdk.ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ResetServiceGroupMembership(configInterServiceInstance, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord GetServiceInstances(out Obrotro.AdIdentity.Sdk.ServiceInstance[] serviceInstances) {
            return base.Channel.GetServiceInstances(out serviceInstances);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord NewIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPoolObject, string identityPoolName, string namingScheme, Obrotro.AdIdentity.Sdk.ADIdentityNamingScheme namingSchemeType, string domain, string ou, bool allowUnicode, int startCount, string[] scope, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewIdentityPool(out identityPoolObject, identityPoolName, namingScheme, namingSchemeType, domain, ou, allowUnicode, startCount, scope, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord SetIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPoolObject, string identityPoolName, System.Guid identityPoolUid, string namingScheme, bool setNamingScheme, Obrotro.AdIdentity.Sdk.ADIdentityNamingScheme namingSchemeType, bool setNamingSchemeType, int startCount, bool setStartCount, string domain, bool setDomain, string ou, bool setOU, bool allowUnicode, bool passThru, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetIdentityPool(out identityPoolObject, identityPoolName, identityPoolUid, namingScheme, setNamingScheme, namingSchemeType, setNamingSchemeType, startCount, setStartCount, domain, setDomain, ou, setOU, allowUnicode, passThru, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord RemoveIdentityPool(string identityPoolName, System.Guid identityPoolUid, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveIdentityPool(identityPoolName, identityPoolUid, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord RenameIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPool, string identityPoolName, System.Guid identityPoolUid, string newIdentityPoolName, bool passThru, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RenameIdentityPool(out identityPool, identityPoolName, identityPoolUid, newIdentityPoolName, passThru, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord LockIdentityPool(string identityPoolName, System.Guid identityPoolUid, string cmdlet, System.Nullable<System.Guid> loggingId) {
            return base.Channel.LockIdentityPool(identityPoolName, identityPoolUid, cmdlet, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord UnlockIdentityPool(string identityPoolName, System.Guid identityPoolUid, string cmdlet, System.Nullable<System.Guid> loggingId) {
            return base.Channel.UnlockIdentityPool(identityPoolName, identityPoolUid, cmdlet, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord GetIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPool, string identityPoolName, System.Guid identityPoolUid, System.Nullable<System.Guid> loggingId) {
            return base.Channel.GetIdentityPool(out identityPool, identityPoolName, identityPoolUid, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord SetStartCount(string identityPoolName, System.Guid identityPoolUid, int newStartCount, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetStartCount(identityPoolName, identityPoolUid, newStartCount, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord TestIdentityPoolNameAvailable(out bool[] availability, string[] names) {
            return base.Channel.TestIdentityPoolNameAvailable(out availability, names);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord CopyIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPoolObject, string identityPoolName, System.Guid identityPoolUid, string newIdentityPoolName, System.Nullable<System.Guid> loggingId) {
            return base.Channel.CopyIdentityPool(out identityPoolObject, identityPoolName, identityPoolUid, newIdentityPoolName, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForAdd(out System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.AccountDetails> validatedAccountsList, string identityPoolName, System.Guid identityPoolUid, string[] accounts, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ValidateAccountsForAdd(out validatedAccountsList, identityPoolName, identityPoolUid, accounts, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForAddList(out Obrotro.AdIdentity.Sdk.AccountDetails[] validatedAccounts, string identityPoolName, System.Guid identityPoolUid, string[] accounts, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ValidateAccountsForAddList(out validatedAccounts, identityPoolName, identityPoolUid, accounts, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord AddIdentities(out Obrotro.AdIdentity.Sdk.Identity[] identities, System.Guid identityPoolUid, string identityPoolName, char[] password, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.Identity> sidToIdentityMap, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.ADIdentityState> sidToSidStateList, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddIdentities(out identities, identityPoolUid, identityPoolName, password, sidToIdentityMap, sidToSidStateList, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord AddIdentity(out Obrotro.AdIdentity.Sdk.Identity singleIdentityObject, System.Guid identityPoolUid, string identityPoolName, char[] password, Obrotro.AdIdentity.Sdk.Identity identity, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddIdentity(out singleIdentityObject, identityPoolUid, identityPoolName, password, identity, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForRemoval(out System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.AccountDetails> validatedAccountsList, bool removalBySid, string identityPoolName, System.Guid identityPoolUid, string[] accounts, bool force, Obrotro.AdIdentity.Sdk.ADIdentityRemoveAccountOption removalOption, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ValidateAccountsForRemoval(out validatedAccountsList, removalBySid, identityPoolName, identityPoolUid, accounts, force, removalOption, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForRemovalList(out Obrotro.AdIdentity.Sdk.AccountDetails[] validatedAccountsList, bool removalBySid, string identityPoolName, System.Guid identityPoolUid, string[] accounts, bool force, Obrotro.AdIdentity.Sdk.ADIdentityRemoveAccountOption removalOption, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ValidateAccountsForRemovalList(out validatedAccountsList, removalBySid, identityPoolName, identityPoolUid, accounts, force, removalOption, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord RemoveIdentities(string identityPoolName, System.Guid identityPoolUid, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.Identity> sidToIdentityMap, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.ADIdentityState> sidToSidStateList, Obrotro.AdIdentity.Sdk.ADIdentityRemoveAccountOption removalOption, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveIdentities(identityPoolName, identityPoolUid, sidToIdentityMap, sidToSidStateList, removalOption, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord RepairIdentities(System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.Identity> sidToIdentityMap, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.ADIdentityState> sidToSidStateList, char[] password, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RepairIdentities(sidToIdentityMap, sidToSidStateList, password, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForRepair(out System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.AccountDetails> validatedAccountsList, bool repairBySid, string[] accounts, bool forceRepair, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ValidateAccountsForRepair(out validatedAccountsList, repairBySid, accounts, forceRepair, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForRepairList(out Obrotro.AdIdentity.Sdk.AccountDetails[] validatedAccountsList, bool repairBySid, string[] accounts, bool forceRepair, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ValidateAccountsForRepairList(out validatedAccountsList, repairBySid, accounts, forceRepair, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord UpdateADAccount(string identityPoolName, System.Guid identityPoolUid, bool allAccounts, System.Nullable<System.Guid> loggingId) {
            return base.Channel.UpdateADAccount(identityPoolName, identityPoolUid, allAccounts, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord UnlockADAccount(string accountName, string accountSid, System.Nullable<System.Guid> loggingId) {
            return base.Channel.UnlockADAccount(accountName, accountSid, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord CreateIdentity(out Obrotro.AdIdentity.Sdk.Identity singleIdentityObject, Obrotro.AdIdentity.Sdk.IdentityPool identityPool, char[] password, string objectSid, System.Guid objectId, string accountName, string domainName, string domainControllerName, System.Nullable<System.Guid> loggingId) {
            return base.Channel.CreateIdentity(out singleIdentityObject, identityPool, password, objectSid, objectId, accountName, domainName, domainControllerName, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord AddIdentityPoolScope(System.Guid[] ids, string[] names, string[] scopes) {
            return base.Channel.AddIdentityPoolScope(ids, names, scopes);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord RemoveIdentityPoolScope(System.Guid[] ids, string[] names, string[] scopes) {
            return base.Channel.RemoveIdentityPoolScope(ids, names, scopes);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord SetAcctIdentityPoolMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetAcctIdentityPoolMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }
        
        public Obrotro.AdIdentity.Sdk.ReturnRecord RemoveAcctIdentityPoolMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveAcctIdentityPoolMetadata(objectIds, objectName, properties, loggingId);
        }
    }
}
