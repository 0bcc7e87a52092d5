namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FolderPrivilege", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum FolderPrivilege : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewApplications = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditApplications = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TerminateProcessApplication = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssignApplicationsToServers = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewServers = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditOtherServerSettings = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoveServer = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TerminateProcess = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewSessions = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectSessions = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisconnectSessions = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogOffSessions = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResetSessions = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SendMessages = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewWorkerGroups = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssignApplicationsToWorkerGroups = 16,
    }
}
