namespace Obrotro.Dmc.Connector.Licensing
{
    using System;
    using System.Globalization;
    using System.ServiceModel;
    using System.Text;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Connector;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector.Licensing.Wcf;
    using Unity;

    /// <summary>
    /// Retrieves information from Web Service Licensing (WSL)
    /// </summary>
    internal class WSLUnauthService : IDisposable
    {
        /// <summary>
        /// Value of success return code
        /// </summary>
        private const string ReturnValueSuccess = "WSL_SUCCESS";

        /// <summary>
        /// Factory to create WSL channels
        /// </summary>
        private WcfChannelFactory<ILicenseWebServiceClientMockable> wslFactory;

        private readonly IUserImpersonator impersonator;

        /// <summary>
        /// Initializes a new instance of the <see cref="WSLUnauthService" /> class
        /// </summary>
        /// <param name="impersonator"></param>
        public WSLUnauthService(IUserImpersonator impersonator)
        {
            this.impersonator = impersonator;
            // Resolved from the Unity container.
            this.wslFactory = Dependencies.Current.Resolve<WcfChannelFactory<ILicenseWebServiceClientMockable>>();
            // This name must match an endpoint entry in the WCF configuration.
            this.wslFactory.EndpointConfigurationName = "SoapBindingWSLService";
        }

        /// <summary>
        /// Retrieves Alerts from license server
        /// </summary>
        /// <param name="address">The license server IP</param>
        /// <param name="locale">The license server locale</param>
        /// <param name="product">The product that the concerning alert is about</param>
        /// <param name="edition">The product edition that the concerning alert is about</param>
        /// <param name="model">The license model that the concerning alert is about</param>
        /// <param name="burnInDate">The burn-in date of license that is concerning</param>
        /// <param name="usageFilterThreshold">The binary usage percentage above which the check must be performed.</param>
        /// <returns>Returns the Alerts obtained from license server</returns>
        public Alerts GetAlerts(
            string address,
            string locale,
            string product,
            string edition,
            string model,
            string burnInDate,
            uint usageFilterThreshold)
        {
            Log.TraceEntryExit("WSLUnauthService.GetAlerts called");

            // Every catch below rethrows, so this is always assigned when execution reaches the
            // return.
            Alerts alerts;

            String returnCode = ReturnValueSuccess;
            try
            {
                // The impersonation context opens before the channel and is disposed after it, so
                // the whole exchange runs impersonated.
                using (var ctx = this.impersonator.CreateContext())
                using (var client = this.wslFactory.CreateChannel(new EndpointAddress(address)))
                {
                    String licenseModelToUse = GetLicenseModelToUse(product, model);

                    var request = new WSLGetAlertsRequest();
                    request.annoyanceRequester = "admin";
                    request.loc = locale;
                    // For example, product "MPS", edition "ENT" and model "Concurrent" give
                    // "MPS_ENT_CCU".
                    request.PEM = product + "_" + edition + "_" + licenseModelToUse;
                    request.SADate = burnInDate;
                    request.metadata = null;
                    request.usageFilterThreshold = usageFilterThreshold;

                    var powerShellCommandToGetTheAlerts = new StringBuilder();
                    // Doubled braces are AppendFormat escapes, and {0} fills both -AdminAddress
                    // arguments. CurrentCulture only affects how the threshold number is written.
                    powerShellCommandToGetTheAlerts.AppendFormat(CultureInfo.CurrentCulture,
                        "PowerShell equivalent: Get-LicCertificate -AdminAddress {0} | ForEach-Object {{ Get-LicAlerts -AdminAddress {0} -ProductEditionModel {1} -SADate {2} -FilterThreshold  {3} -CertHash $_.CertHash }} | foreach {{$_.AlertList | foreach {{\" $($_.Level), $($_.Priority), $($($_.Description).Action), $($($_.Description).Details)\"}}}}",
                        address,
                        request.PEM,
                        burnInDate,
                        request.usageFilterThreshold);
                    // This runs after formatting, so every literal brace in the finished text is
                    // doubled again. For example, "{ Get-LicAlerts" becomes "{{ Get-LicAlerts".
                    powerShellCommandToGetTheAlerts.Replace("{", "{{");
                    powerShellCommandToGetTheAlerts.Replace("}", "}}");
                    Log.TraceMsg(powerShellCommandToGetTheAlerts.ToString());

                    var response = client.GetAlerts(request);
                    alerts = new Alerts(response);

                    // The code is only recorded here. It is checked after both using blocks have
                    // closed the channel and the context.
                    returnCode = response.retCode;
                }
            }
            catch (TimeoutException ex)
            {
                Log.TraceErr("TimeoutException caught: {0}", ex.Message);
                // A timeout is reported with the TooBusy error type, unlike the other
                // communication failures below.
                throw new Obrotro.Dmc.Common.CommunicationException(ex.Message, ex, Obrotro.Dmc.Common.CommunicationErrorType.TooBusy);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                Log.TraceErr("CommunicationException caught: {0}", ex.Message);

                throw new Obrotro.Dmc.Common.CommunicationException(ex.Message, ex);
            }
            catch (ObjectDisposedException ex)
            {
                // Use of a channel or factory after disposal ends up here and is reported as a
                // communication failure.
                Log.TraceErr("ObjectDisposedException caught: {0}, propogating it as CommunicationException", ex.Message);

                throw new Obrotro.Dmc.Common.CommunicationException(ex.Message, ex);
            }
            
            // This call must be outside the try block. else it would be
            // caught by the CommunicationException handler.
            ThrowOnError(returnCode);

            Log.TraceEntryExit("WSLUnauthService.GetAlerts returning");
            return alerts;
        }

        /// <summary>
        /// Throw a DataSourceException if the given return code does not
        /// correspond to a success code
        /// </summary>
        /// <param name="returnCode">License web service return code</param>
        private static void ThrowOnError(string returnCode)
        {
            // Ordinal and case-sensitive, so only exactly "WSL_SUCCESS" passes.
            if (!returnCode.Equals(ReturnValueSuccess))
            {
                Log.TraceErr("WSLUnauthService: Failed to query alerts from Licensing Server Error: {0}", returnCode);

                DataSourceException exception = new DataSourceException();

                // Annoyance alerts do not have a defined error codes. Hence throw 0 error code.
                exception.StatusCode = 0;
                // The service's return code text is kept as StatusName, since StatusCode carries
                // no meaning for alerts.
                exception.StatusName = returnCode;

                throw exception;
            }
        }

        /// <summary>
        /// Finds the actual license model name to use in exchanges with License Web Service
        /// </summary>
        /// <param name="productId">The product for getting license model name</param>
        /// <param name="modelId">The model id passed</param>
        /// <returns>Returns the license model name to use in exchanges with License Web Service</returns>     
        private static string GetLicenseModelToUse(string productId, string modelId)
        {
            // "UserDevice" in any case maps to "UD". Any other model maps to "CCU" for product
            // "MPS" (any case) and to "CCS" otherwise. A null model throws NullReferenceException,
            // and so does a null product when the model is not "UserDevice".
            string licenseModelToUse = "UD";

            if (!modelId.Equals("UserDevice", StringComparison.OrdinalIgnoreCase))
            {
                if (productId.Equals("MPS", StringComparison.OrdinalIgnoreCase))
                {
                    licenseModelToUse = "CCU";
                }
                else
                {
                    licenseModelToUse = "CCS";
                }
            }

            return licenseModelToUse;
        }

        /// <summary>
        /// Implementation of IDisposable.Dispose()
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Methods to close the channel factory
        /// </summary>
        /// <param name="disposing">true to dispose managed objects; false to dispose only unmanaged objects.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Log.TraceMsg("Closing WSLUnauthService");

                try
                {
                    // Errors while closing the factory are logged and swallowed, so they never
                    // escape Dispose.
                    this.wslFactory.Dispose();
                }
                catch (Exception ex)
                {
                    Log.TraceErr("WSLUnauthService.Dispose: exception caught: {0}", ex.Message);
                }
            }
        }
    }
}
