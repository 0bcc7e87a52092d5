namespace Obrotro.XenApp.Commands {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAMemoryOptimizationInfo", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAMemoryOptimizationInfo : XAObject {
        
        private string ProcessNameField;
        
        private int SavingsKBField;
        
        private string ServerNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessName {
            get {
                return this.ProcessNameField;
            }
            set {
                this.ProcessNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SavingsKB {
            get {
                return this.SavingsKBField;
            }
            set {
                this.SavingsKBField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAServerHotfix", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAServerHotfix : XAObject {
        
        private string HotfixNameField;
        
        private string HotfixTypeField;
        
        private string[] HotfixesReplacedField;
        
        private string InstalledByField;
        
        private System.Nullable<System.DateTime> InstalledOnField;
        
        private string LanguageIdField;
        
        private string MoreInformationAtField;
        
        private string ServerNameField;
        
        private string TargetProductField;
        
        private bool ValidField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HotfixName {
            get {
                return this.HotfixNameField;
            }
            set {
                this.HotfixNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HotfixType {
            get {
                return this.HotfixTypeField;
            }
            set {
                this.HotfixTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] HotfixesReplaced {
            get {
                return this.HotfixesReplacedField;
            }
            set {
                this.HotfixesReplacedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstalledBy {
            get {
                return this.InstalledByField;
            }
            set {
                this.InstalledByField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InstalledOn {
            get {
                return this.InstalledOnField;
            }
            set {
                this.InstalledOnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguageId {
            get {
                return this.LanguageIdField;
            }
            set {
                this.LanguageIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MoreInformationAt {
            get {
                return this.MoreInformationAtField;
            }
            set {
                this.MoreInformationAtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetProduct {
            get {
                return this.TargetProductField;
            }
            set {
                this.TargetProductField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Valid {
            get {
                return this.ValidField;
            }
            set {
                this.ValidField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XASession", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XASession : XAObject {
        
        private string AccessSessionGuidField;
        
        private string AccountNameField;
        
        private System.Nullable<Obrotro.XenApp.Commands.SessionApplicationState> ApplicationStateField;
        
        private string BrowserNameField;
        
        private string ClientAddressField;
        
        private string ClientBuffersField;
        
        private System.Nullable<int> ClientBuildNumberField;
        
        private System.Nullable<uint> ClientCacheDiskField;
        
        private System.Nullable<uint> ClientCacheLowField;
        
        private System.Nullable<uint> ClientCacheMinBitmapSizeField;
        
        private System.Nullable<uint> ClientCacheSizeField;
        
        private System.Nullable<uint> ClientCacheTinyField;
        
        private System.Nullable<uint> ClientCacheXmsField;
        
        private string ClientDirectoryField;
        
        private string ClientIPV4Field;
        
        private System.Nullable<uint> ClientIdField;
        
        private string ClientNameField;
        
        private System.Nullable<int> ClientProductIdField;
        
        private string ClientTypeField;
        
        private string ClientVersionField;
        
        private System.Nullable<Obrotro.XenApp.Commands.ColorDepth> ColorDepthField;
        
        private System.Nullable<System.DateTime> ConnectTimeField;
        
        private System.Nullable<System.DateTime> CurrentTimeField;
        
        private System.Nullable<bool> DirectXEnabledField;
        
        private System.Nullable<System.DateTime> DisconnectTimeField;
        
        private Obrotro.XenApp.Commands.EncryptionLevel EncryptionLevelField;
        
        private System.Nullable<bool> FlashEnabledField;
        
        private System.Nullable<int> HorizontalResolutionField;
        
        private System.Nullable<System.DateTime> LastInputTimeField;
        
        private System.Nullable<System.DateTime> LogOnTimeField;
        
        private System.Nullable<Obrotro.XenApp.Commands.SessionProtocolType> ProtocolField;
        
        private string ServerBuffersField;
        
        private string ServerNameField;
        
        private System.Nullable<int> SessionIdField;
        
        private string SessionNameField;
        
        private string[] SmartAccessFiltersField;
        
        private System.Nullable<Obrotro.XenApp.Commands.SessionConnectionState> StateField;
        
        private System.Nullable<bool> UsbEnabledField;
        
        private System.Nullable<int> VerticalResolutionField;
        
        private string VirtualIPField;
        
        private System.Nullable<bool> WmpEnabledField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessSessionGuid {
            get {
                return this.AccessSessionGuidField;
            }
            set {
                this.AccessSessionGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountName {
            get {
                return this.AccountNameField;
            }
            set {
                this.AccountNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.SessionApplicationState> ApplicationState {
            get {
                return this.ApplicationStateField;
            }
            set {
                this.ApplicationStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientAddress {
            get {
                return this.ClientAddressField;
            }
            set {
                this.ClientAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientBuffers {
            get {
                return this.ClientBuffersField;
            }
            set {
                this.ClientBuffersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ClientBuildNumber {
            get {
                return this.ClientBuildNumberField;
            }
            set {
                this.ClientBuildNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<uint> ClientCacheDisk {
            get {
                return this.ClientCacheDiskField;
            }
            set {
                this.ClientCacheDiskField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<uint> ClientCacheLow {
            get {
                return this.ClientCacheLowField;
            }
            set {
                this.ClientCacheLowField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<uint> ClientCacheMinBitmapSize {
            get {
                return this.ClientCacheMinBitmapSizeField;
            }
            set {
                this.ClientCacheMinBitmapSizeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<uint> ClientCacheSize {
            get {
                return this.ClientCacheSizeField;
            }
            set {
                this.ClientCacheSizeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<uint> ClientCacheTiny {
            get {
                return this.ClientCacheTinyField;
            }
            set {
                this.ClientCacheTinyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<uint> ClientCacheXms {
            get {
                return this.ClientCacheXmsField;
            }
            set {
                this.ClientCacheXmsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientDirectory {
            get {
                return this.ClientDirectoryField;
            }
            set {
                this.ClientDirectoryField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientIPV4 {
            get {
                return this.ClientIPV4Field;
            }
            set {
                this.ClientIPV4Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<uint> ClientId {
            get {
                return this.ClientIdField;
            }
            set {
                this.ClientIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                this.ClientNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ClientProductId {
            get {
                return this.ClientProductIdField;
            }
            set {
                this.ClientProductIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientType {
            get {
                return this.ClientTypeField;
            }
            set {
                this.ClientTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientVersion {
            get {
                return this.ClientVersionField;
            }
            set {
                this.ClientVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.ColorDepth> ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ConnectTime {
            get {
                return this.ConnectTimeField;
            }
            set {
                this.ConnectTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CurrentTime {
            get {
                return this.CurrentTimeField;
            }
            set {
                this.CurrentTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DirectXEnabled {
            get {
                return this.DirectXEnabledField;
            }
            set {
                this.DirectXEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DisconnectTime {
            get {
                return this.DisconnectTimeField;
            }
            set {
                this.DisconnectTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.EncryptionLevel EncryptionLevel {
            get {
                return this.EncryptionLevelField;
            }
            set {
                this.EncryptionLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FlashEnabled {
            get {
                return this.FlashEnabledField;
            }
            set {
                this.FlashEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> HorizontalResolution {
            get {
                return this.HorizontalResolutionField;
            }
            set {
                this.HorizontalResolutionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastInputTime {
            get {
                return this.LastInputTimeField;
            }
            set {
                this.LastInputTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LogOnTime {
            get {
                return this.LogOnTimeField;
            }
            set {
                this.LogOnTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.SessionProtocolType> Protocol {
            get {
                return this.ProtocolField;
            }
            set {
                this.ProtocolField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerBuffers {
            get {
                return this.ServerBuffersField;
            }
            set {
                this.ServerBuffersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                this.SessionIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionName {
            get {
                return this.SessionNameField;
            }
            set {
                this.SessionNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SmartAccessFilters {
            get {
                return this.SmartAccessFiltersField;
            }
            set {
                this.SmartAccessFiltersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.SessionConnectionState> State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UsbEnabled {
            get {
                return this.UsbEnabledField;
            }
            set {
                this.UsbEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> VerticalResolution {
            get {
                return this.VerticalResolutionField;
            }
            set {
                this.VerticalResolutionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualIP {
            get {
                return this.VirtualIPField;
            }
            set {
                this.VirtualIPField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WmpEnabled {
            get {
                return this.WmpEnabledField;
            }
            set {
                this.WmpEnabledField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAClientModule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAClientModule : XAObject {
        
        private System.Nullable<System.DateTime> FileLastModifiedDateField;
        
        private string FileNameField;
        
        private int FileSizeField;
        
        private string FileVersionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FileLastModifiedDate {
            get {
                return this.FileLastModifiedDateField;
            }
            set {
                this.FileLastModifiedDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FileSize {
            get {
                return this.FileSizeField;
            }
            set {
                this.FileSizeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileVersion {
            get {
                return this.FileVersionField;
            }
            set {
                this.FileVersionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XASessionProcess", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XASessionProcess : XAObject {
        
        private string AccountDisplayNameField;
        
        private int BasePriorityField;
        
        private System.Nullable<System.DateTime> CreationTimeField;
        
        private int CurrentPagedPoolQuotaField;
        
        private int CurrentVirtualSizeField;
        
        private int CurrentWorkingSetSizeField;
        
        private System.Nullable<int> KernelTimeField;
        
        private int PageFaultCountField;
        
        private int PageFileUsageField;
        
        private System.Nullable<uint> ParentIdField;
        
        private int PeakNonPagedPoolQuotaField;
        
        private int PeakPagedPoolQuotaField;
        
        private int PeakVirtualSizeField;
        
        private int PeakWorkingSetSizeField;
        
        private System.Nullable<double> PercentCpuLoadField;
        
        private int PrivatePageCountField;
        
        private int ProcessIdField;
        
        private string ProcessNameField;
        
        private string ServerNameField;
        
        private int SessionIdField;
        
        private Obrotro.XenApp.Commands.ProcessState StateField;
        
        private System.Nullable<int> UserTimeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountDisplayName {
            get {
                return this.AccountDisplayNameField;
            }
            set {
                this.AccountDisplayNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BasePriority {
            get {
                return this.BasePriorityField;
            }
            set {
                this.BasePriorityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreationTime {
            get {
                return this.CreationTimeField;
            }
            set {
                this.CreationTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentPagedPoolQuota {
            get {
                return this.CurrentPagedPoolQuotaField;
            }
            set {
                this.CurrentPagedPoolQuotaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentVirtualSize {
            get {
                return this.CurrentVirtualSizeField;
            }
            set {
                this.CurrentVirtualSizeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentWorkingSetSize {
            get {
                return this.CurrentWorkingSetSizeField;
            }
            set {
                this.CurrentWorkingSetSizeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> KernelTime {
            get {
                return this.KernelTimeField;
            }
            set {
                this.KernelTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageFaultCount {
            get {
                return this.PageFaultCountField;
            }
            set {
                this.PageFaultCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageFileUsage {
            get {
                return this.PageFileUsageField;
            }
            set {
                this.PageFileUsageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<uint> ParentId {
            get {
                return this.ParentIdField;
            }
            set {
                this.ParentIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PeakNonPagedPoolQuota {
            get {
                return this.PeakNonPagedPoolQuotaField;
            }
            set {
                this.PeakNonPagedPoolQuotaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PeakPagedPoolQuota {
            get {
                return this.PeakPagedPoolQuotaField;
            }
            set {
                this.PeakPagedPoolQuotaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PeakVirtualSize {
            get {
                return this.PeakVirtualSizeField;
            }
            set {
                this.PeakVirtualSizeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PeakWorkingSetSize {
            get {
                return this.PeakWorkingSetSizeField;
            }
            set {
                this.PeakWorkingSetSizeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PercentCpuLoad {
            get {
                return this.PercentCpuLoadField;
            }
            set {
                this.PercentCpuLoadField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrivatePageCount {
            get {
                return this.PrivatePageCountField;
            }
            set {
                this.PrivatePageCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProcessId {
            get {
                return this.ProcessIdField;
            }
            set {
                this.ProcessIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessName {
            get {
                return this.ProcessNameField;
            }
            set {
                this.ProcessNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                this.SessionIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.ProcessState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UserTime {
            get {
                return this.UserTimeField;
            }
            set {
                this.UserTimeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XASessionProfile", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XASessionProfile : XAObject {
        
        private string PathField;
        
        private ulong SizeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ulong Size {
            get {
                return this.SizeField;
            }
            set {
                this.SizeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XASessionPrinter", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XASessionPrinter : XAObject {
        
        private string DriverNameField;
        
        private string PrinterNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverName {
            get {
                return this.DriverNameField;
            }
            set {
                this.DriverNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrinterName {
            get {
                return this.PrinterNameField;
            }
            set {
                this.PrinterNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAStreamingSession", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAStreamingSession : XAObject {
        
        private string AppNameField;
        
        private string ClientIdField;
        
        private string ClientNameField;
        
        private string FileServerPathField;
        
        private string InitialBrowserNameField;
        
        private string LaunchedBrowserNameField;
        
        private uint ProductTypeField;
        
        private string ServerNameField;
        
        private string SessionGuidField;
        
        private string SessionNameField;
        
        private byte SessionTypeField;
        
        private System.Nullable<System.DateTime> StartTimeField;
        
        private Obrotro.XenApp.Commands.SessionConnectionState StateField;
        
        private string UserNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppName {
            get {
                return this.AppNameField;
            }
            set {
                this.AppNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientId {
            get {
                return this.ClientIdField;
            }
            set {
                this.ClientIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                this.ClientNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileServerPath {
            get {
                return this.FileServerPathField;
            }
            set {
                this.FileServerPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InitialBrowserName {
            get {
                return this.InitialBrowserNameField;
            }
            set {
                this.InitialBrowserNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LaunchedBrowserName {
            get {
                return this.LaunchedBrowserNameField;
            }
            set {
                this.LaunchedBrowserNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint ProductType {
            get {
                return this.ProductTypeField;
            }
            set {
                this.ProductTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionGuid {
            get {
                return this.SessionGuidField;
            }
            set {
                this.SessionGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionName {
            get {
                return this.SessionNameField;
            }
            set {
                this.SessionNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SessionType {
            get {
                return this.SessionTypeField;
            }
            set {
                this.SessionTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.SessionConnectionState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAWorkerGroup", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAWorkerGroup : XAObject {
        
        private string DescriptionField;
        
        private string FolderPathField;
        
        private string[] OUsField;
        
        private string[] ServerGroupsField;
        
        private string[] ServerNamesField;
        
        private string WorkerGroupIdField;
        
        private string WorkerGroupNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderPath {
            get {
                return this.FolderPathField;
            }
            set {
                this.FolderPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] OUs {
            get {
                return this.OUsField;
            }
            set {
                this.OUsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ServerGroups {
            get {
                return this.ServerGroupsField;
            }
            set {
                this.ServerGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ServerNames {
            get {
                return this.ServerNamesField;
            }
            set {
                this.ServerNamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerGroupId {
            get {
                return this.WorkerGroupIdField;
            }
            set {
                this.WorkerGroupIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerGroupName {
            get {
                return this.WorkerGroupNameField;
            }
            set {
                this.WorkerGroupNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAWorkerGroupServer", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAWorkerGroupServer : XAObject {
        
        private string OUField;
        
        private string ServerNameField;
        
        private string WorkerGroupNameField;
        
        private Obrotro.XenApp.Commands.WorkerGroupServerType WorkerGroupServerTypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OU {
            get {
                return this.OUField;
            }
            set {
                this.OUField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerGroupName {
            get {
                return this.WorkerGroupNameField;
            }
            set {
                this.WorkerGroupNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.WorkerGroupServerType WorkerGroupServerType {
            get {
                return this.WorkerGroupServerTypeField;
            }
            set {
                this.WorkerGroupServerTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAZone", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAZone : XAObject {
        
        private string DataCollectorField;
        
        private string ZoneNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataCollector {
            get {
                return this.DataCollectorField;
            }
            set {
                this.DataCollectorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZoneName {
            get {
                return this.ZoneNameField;
            }
            set {
                this.ZoneNameField = value;
            }
        }
    }
}
