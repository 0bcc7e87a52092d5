namespace Obrotro.Dmc.Resources.Common {
    /// <summary>
    /// Error messages of Obrotro.Dmc.Common, read from ErrorMessages.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ErrorMessages {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;

        internal ErrorMessages() {
        }

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Obrotro.Dmc.Resources.Common.ErrorMessages", typeof(ErrorMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string IdentityModeConfigurationError {
            get {
                return ResourceManager.GetString("IdentityModeConfigurationError", resourceCulture);
            }
        }

        internal static string NoAddressesForConnector {
            get {
                return ResourceManager.GetString("NoAddressesForConnector", resourceCulture);
            }
        }
    }
}
