namespace Obrotro.Dmc.Resources.Service {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class EndUserMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EndUserMessages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.Dmc.WebService.Properties.EndUserMessages", typeof(EndUserMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ADUserAttrAddress {
            get {
                return ResourceManager.GetString("ADUserAttrAddress", resourceCulture);
            }
        }
        
        internal static string ADUserAttrAddressCity {
            get {
                return ResourceManager.GetString("ADUserAttrAddressCity", resourceCulture);
            }
        }
        
        internal static string ADUserAttrAddressCountry {
            get {
                return ResourceManager.GetString("ADUserAttrAddressCountry", resourceCulture);
            }
        }
        
        internal static string ADUserAttrAddressState {
            get {
                return ResourceManager.GetString("ADUserAttrAddressState", resourceCulture);
            }
        }
        
        internal static string ADUserAttrDeskPhone {
            get {
                return ResourceManager.GetString("ADUserAttrDeskPhone", resourceCulture);
            }
        }
        
        internal static string ADUserAttrEmail {
            get {
                return ResourceManager.GetString("ADUserAttrEmail", resourceCulture);
            }
        }
        
        internal static string ADUserAttrHomePhone {
            get {
                return ResourceManager.GetString("ADUserAttrHomePhone", resourceCulture);
            }
        }
        
        internal static string ADUserAttrMobile {
            get {
                return ResourceManager.GetString("ADUserAttrMobile", resourceCulture);
            }
        }
        
        internal static string ADUserAttrName {
            get {
                return ResourceManager.GetString("ADUserAttrName", resourceCulture);
            }
        }
        
        internal static string ArgumentFault {
            get {
                return ResourceManager.GetString("ArgumentFault", resourceCulture);
            }
        }
        
        internal static string AuthenticationFault {
            get {
                return ResourceManager.GetString("AuthenticationFault", resourceCulture);
            }
        }
        
        internal static string AuthorizationFault {
            get {
                return ResourceManager.GetString("AuthorizationFault", resourceCulture);
            }
        }
        
        internal static string CommunicationFault {
            get {
                return ResourceManager.GetString("CommunicationFault", resourceCulture);
            }
        }
        
        internal static string ConfigurationFault {
            get {
                return ResourceManager.GetString("ConfigurationFault", resourceCulture);
            }
        }
        
        internal static string DataConnectorFault {
            get {
                return ResourceManager.GetString("DataConnectorFault", resourceCulture);
            }
        }
        
        internal static string DataConnectorIncompatibleFault {
            get {
                return ResourceManager.GetString("DataConnectorIncompatibleFault", resourceCulture);
            }
        }
        
        internal static string DataSource_AD {
            get {
                return ResourceManager.GetString("DataSource_AD", resourceCulture);
            }
        }
        
        internal static string DataSource_CentralConfigServer {
            get {
                return ResourceManager.GetString("DataSource_CentralConfigServer", resourceCulture);
            }
        }
        
        internal static string DataSource_HostingUnitService {
            get {
                return ResourceManager.GetString("DataSource_HostingUnitService", resourceCulture);
            }
        }
        
        internal static string DataSource_Unknown {
            get {
                return ResourceManager.GetString("DataSource_Unknown", resourceCulture);
            }
        }
        
        internal static string DataSource_VDA {
            get {
                return ResourceManager.GetString("DataSource_VDA", resourceCulture);
            }
        }
        
        internal static string DataSource_XAServer {
            get {
                return ResourceManager.GetString("DataSource_XAServer", resourceCulture);
            }
        }
        
        internal static string DataSource_XDController {
            get {
                return ResourceManager.GetString("DataSource_XDController", resourceCulture);
            }
        }
        
        internal static string NotFoundFault {
            get {
                return ResourceManager.GetString("NotFoundFault", resourceCulture);
            }
        }
        
        internal static string NotImplemented {
            get {
                return ResourceManager.GetString("NotImplemented", resourceCulture);
            }
        }
        
        internal static string PingMessage {
            get {
                return ResourceManager.GetString("PingMessage", resourceCulture);
            }
        }
        
        internal static string SessionFault {
            get {
                return ResourceManager.GetString("SessionFault", resourceCulture);
            }
        }
        
        internal static string SourceUnavailableFault {
            get {
                return ResourceManager.GetString("SourceUnavailableFault", resourceCulture);
            }
        }
        
        internal static string UnknownFault {
            get {
                return ResourceManager.GetString("UnknownFault", resourceCulture);
            }
        }
        
        internal static string UserAccountLockedFault {
            get {
                return ResourceManager.GetString("UserAccountLockedFault", resourceCulture);
            }
        }
    }
}
