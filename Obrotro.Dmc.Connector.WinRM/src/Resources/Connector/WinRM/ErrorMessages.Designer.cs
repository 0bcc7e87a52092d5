namespace Obrotro.Dmc.Resources.Connector.WinRM {
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ErrorMessages {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;

        internal ErrorMessages() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("WinRMConnector.Properties.ErrorMessages", typeof(ErrorMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AvailableBytesMetricError {
            get {
                return ResourceManager.GetString("AvailableBytesMetricError", resourceCulture);
            }
        }

        internal static string ComputerPoliciesNotFound {
            get {
                return ResourceManager.GetString("ComputerPoliciesNotFound", resourceCulture);
            }
        }

        internal static string DiskIOMetricError {
            get {
                return ResourceManager.GetString("DiskIOMetricError", resourceCulture);
            }
        }

        internal static string DiskSizeMetricError {
            get {
                return ResourceManager.GetString("DiskSizeMetricError", resourceCulture);
            }
        }

        internal static string HardwareMetricError {
            get {
                return ResourceManager.GetString("HardwareMetricError", resourceCulture);
            }
        }

        internal static string IcaLatencyMetricError {
            get {
                return ResourceManager.GetString("IcaLatencyMetricError", resourceCulture);
            }
        }

        internal static string InvalidPoliciesNamespace {
            get {
                return ResourceManager.GetString("InvalidPoliciesNamespace", resourceCulture);
            }
        }

        internal static string LogonDurationError {
            get {
                return ResourceManager.GetString("LogonDurationError", resourceCulture);
            }
        }

        internal static string MaxEnvelopeSizeError {
            get {
                return ResourceManager.GetString("MaxEnvelopeSizeError", resourceCulture);
            }
        }

        internal static string PathToStoreError {
            get {
                return ResourceManager.GetString("PathToStoreError", resourceCulture);
            }
        }

        internal static string PercentProcessorMetricError {
            get {
                return ResourceManager.GetString("PercentProcessorMetricError", resourceCulture);
            }
        }

        internal static string PhysicalDiskMetricError {
            get {
                return ResourceManager.GetString("PhysicalDiskMetricError", resourceCulture);
            }
        }

        internal static string PoliciesNamespaceCreateFailed {
            get {
                return ResourceManager.GetString("PoliciesNamespaceCreateFailed", resourceCulture);
            }
        }

        internal static string TotalBytesMetricError {
            get {
                return ResourceManager.GetString("TotalBytesMetricError", resourceCulture);
            }
        }

        internal static string UnableToLocateDesktop {
            get {
                return ResourceManager.GetString("UnableToLocateDesktop", resourceCulture);
            }
        }

        internal static string UPMMetricError {
            get {
                return ResourceManager.GetString("UPMMetricError", resourceCulture);
            }
        }

        internal static string UserPoliciesNotFound {
            get {
                return ResourceManager.GetString("UserPoliciesNotFound", resourceCulture);
            }
        }

        internal static string VDiskMetricError {
            get {
                return ResourceManager.GetString("VDiskMetricError", resourceCulture);
            }
        }

        internal static string WrongWinRMPortsInConfig {
            get {
                return ResourceManager.GetString("WrongWinRMPortsInConfig", resourceCulture);
            }
        }
    }
}
