using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obrotro.XenApp.Service
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "TaskParams", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [KnownType(typeof(GetConfigurationLogParams))]
    [KnownType(typeof(SetConfigurationLogParams))]
    [KnownType(typeof(GetFarmParams))]
    [KnownType(typeof(GetFileTypeParams))]
    [KnownType(typeof(UpdateFileTypeParams))]
    [KnownType(typeof(GetFolderParams))]
    [KnownType(typeof(FolderItemParams))]
    [KnownType(typeof(MoveFolderParams))]
    [KnownType(typeof(CopyFolderParams))]
    [KnownType(typeof(ConfigurationLogTaskParams))]
    [KnownType(typeof(RenameFolderParams))]
    [KnownType(typeof(GetLoadEvaluatorParams))]
    [KnownType(typeof(LoadEvaluatorTaskParams))]
    [KnownType(typeof(AttachLoadEvaluatorParams))]
    [KnownType(typeof(GetPolicyParams))]
    [KnownType(typeof(PolicyTaskParams))]
    [KnownType(typeof(PolicyFilterTaskParams))]
    [KnownType(typeof(PolicyConfigurationTaskParams))]
    [KnownType(typeof(SearchPolicyParams))]
    [KnownType(typeof(UpdatePrintServerParams))]
    [KnownType(typeof(GetPrinterDriverParams))]
    [KnownType(typeof(GetAutoReplicatedPrinterDriverParams))]
    [KnownType(typeof(NewAutoReplicatedPrinterDriverParams))]
    [KnownType(typeof(ReplicatePrinterDriverParams))]
    [KnownType(typeof(GetServerParams))]
    [KnownType(typeof(ServerTaskParams))]
    [KnownType(typeof(GetSessionParams))]
    [KnownType(typeof(ConnectSessionParams))]
    [KnownType(typeof(SessionTaskParams))]
    [KnownType(typeof(SendSessionMessageParams))]
    [KnownType(typeof(GetClientModuleParams))]
    [KnownType(typeof(GetSessionProcessParams))]
    [KnownType(typeof(StopSessionProcessParams))]
    [KnownType(typeof(GetSessionProfileParams))]
    [KnownType(typeof(GetSessionPrinterParams))]
    [KnownType(typeof(GetStreamingSessionParams))]
    [KnownType(typeof(GetWorkerGroupParams))]
    [KnownType(typeof(WorkerGroupTaskParams))]
    [KnownType(typeof(GetZoneParams))]
    [KnownType(typeof(SetServerZoneParams))]
    [KnownType(typeof(GetAccountParams))]
    [KnownType(typeof(NewFolderParams))]
    [KnownType(typeof(GetAccountAuthorityParams))]
    [KnownType(typeof(GetAdministratorParams))]
    [KnownType(typeof(AdministratorTaskParams))]
    [KnownType(typeof(AdministratorPrivilegeParams))]
    [KnownType(typeof(GetAppParams))]
    [KnownType(typeof(AppTaskParams))]
    [KnownType(typeof(GetIcaFileParams))]

    public class TaskParams : object, IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private string ParameterSetNameField;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public string ParameterSetName
        {
            get
            {
                return this.ParameterSetNameField;
            }
            set
            {
                this.ParameterSetNameField = value;
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "GetAccountAuthorityParams", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetAccountAuthorityParams : TaskParams
    {
        private bool ComputeHierarchyField;

        private string[] NameField;

        private string[] ServerNameField;

        [DataMember]
        public bool ComputeHierarchy
        {
            get
            {
                return this.ComputeHierarchyField;
            }
            set
            {
                this.ComputeHierarchyField = value;
            }
        }

        [DataMember]
        public string[] Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [DataMember]
        public string[] ServerName
        {
            get
            {
                return this.ServerNameField;
            }
            set
            {
                this.ServerNameField = value;
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "GetAdministratorParams", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetAdministratorParams : TaskParams
    {
        private bool CurrentField;

        private string[] FolderPathField;

        private string[] IdField;

        private Obrotro.XenApp.Commands.XAAdministrator[] InputObjectField;

        private string[] NameField;
        
        [DataMember]
        public bool Current
        {
            get
            {
                return this.CurrentField;
            }
            set
            {
                this.CurrentField = value;
            }
        }

        [DataMember]
        public string[] FolderPath
        {
            get
            {
                return this.FolderPathField;
            }
            set
            {
                this.FolderPathField = value;
            }
        }

        [DataMember]
        public string[] Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }

        [DataMember]
        public Obrotro.XenApp.Commands.XAAdministrator[] InputObject
        {
            get
            {
                return this.InputObjectField;
            }
            set
            {
                this.InputObjectField = value;
            }
        }

        [DataMember]
        public string[] Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
    }
    
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "AdministratorTaskParams", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class AdministratorTaskParams : TaskParams
    {

        private string[] NamesField;

        private Obrotro.XenApp.Commands.XAAdministrator TemplateField;

        [DataMember]
        public string[] Names
        {
            get
            {
                return this.NamesField;
            }
            set
            {
                this.NamesField = value;
            }
        }

        [DataMember]
        public Obrotro.XenApp.Commands.XAAdministrator Template
        {
            get
            {
                return this.TemplateField;
            }
            set
            {
                this.TemplateField = value;
            }
        }
    }
}
