namespace Obrotro.Dmc.Resources.Connector.RA {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ErrorMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ErrorMessages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RAConnector.Properties.ErrorMessages", typeof(ErrorMessages).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to The Remote Assistance connection string does not hold the address, ticket ID and password a ticket needs..
        /// </summary>
        internal static string RAIncompleteTicketParams {
            get {
                return ResourceManager.GetString("RAIncompleteTicketParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No user is logged on to the machine, so no Remote Assistance session can be started..
        /// </summary>
        internal static string RANoUserLogin {
            get {
                return ResourceManager.GetString("RANoUserLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Remote Assistance connection string holds an element that is not recognized..
        /// </summary>
        internal static string RAUnrecognisedElement {
            get {
                return ResourceManager.GetString("RAUnrecognisedElement", resourceCulture);
            }
        }
    }
}
