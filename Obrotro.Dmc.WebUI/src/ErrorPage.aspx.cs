using System;
using System.Resources;
using System.Globalization;

using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebUI
{
    /// <summary>
    /// Handles the generic failure in the UI like Dispatch exception.
    /// </summary>
    public partial class ErrorPage : System.Web.UI.Page
    {
        private CultureInfo culture;

        private ResourceManager resourceManager;

        /// <summary>
        /// Page initialization.
        /// </summary>
        /// <param name="sender">Denotes the object.</param>
        /// <param name="e">Memory location of the event arguments.</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // The resource base name must match the embedded resource in the assembly that holds
            // LocalizedText.
            resourceManager = new ResourceManager("DmcLogOn.Properties.LocalizedText", typeof(Resources.WebUI.LocalizedText).Assembly);
            culture = LogOn.GetRequestCulture(Request);
        }

        /// <summary>
        /// When page is loaded.
        /// </summary>
        /// <param name="sender">Denotes the object.</param>
        /// <param name="e">Memory location of the event arguments.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.error_label.Text = resourceManager.GetString("GenericErrorMessage", culture);
        }
    }
}
