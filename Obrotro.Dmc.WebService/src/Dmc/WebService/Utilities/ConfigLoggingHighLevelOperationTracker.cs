/*
 * Wraps one config-logging high level operation around a unit of work: the constructor reads the
 * site's logging state and starts the operation, and Dispose stops it, reporting IsSuccessful.
 * Callers check ContinueOperation after construction and set IsSuccessful before disposing. When
 * logging is disabled, unsupported or the site is unavailable, no operation is started and the
 * work may proceed. When logging is mandatory and the start fails, ContinueOperation is false.
 */
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector.ConfigLogging;
using Obrotro.Dmc.Connector.ConfigLogging.Wcf;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Obrotro.Dmc.WebService.Utilities
{
    public sealed class ConfigLoggingHighLevelOperationTracker : IDisposable
    {
        private ConnectorWrapper<IConfigLoggingConnector> configLoggingConnector = null;
        private Obrotro.Dmc.Connector.ConfigLogging.Wcf.HighLevelOperation highLevelOperation = null;

        private CultureInfo configCulture = null;

        private bool isSuccessful = false;
        public Guid HighLevelOperation
        {
            get
            {
                // Guid.Empty signals that no operation was started.
                return highLevelOperation == null ? Guid.Empty : highLevelOperation.Id;
            }
        }

        private bool continueOperation = false;
        public bool ContinueOperation
        {
            get { return this.continueOperation; }
            private set { this.continueOperation = value; }
        }

        public bool IsSuccessful
        {
            get { return this.isSuccessful; }
            set { this.isSuccessful = value; }
        }

        /// <summary>
        /// Null means no config logging; false means Enabled, where a failed start is tolerated;
        /// true means Mandatory, where a failed start blocks the work.
        /// </summary>
        private bool? IsConfigLoggingMandatory;

        private static ResourceManager resourceManager =
            new ResourceManager("Obrotro.Dmc.WebService.Properties.ConfigLoggingEventMessages", Assembly.GetExecutingAssembly());

        public ConfigLoggingHighLevelOperationTracker(ConnectorWrapper<IConfigLoggingConnector> configLoggingConnector, string resourceKey, OperationType operationType, string[] targetTypes, Dictionary<string, string> parameters, params Object[] args)
        {
            Log.TraceEntryExit("Starting high level operation");
            this.isSuccessful = false;

            // With no connector the tracker stays inert: ContinueOperation keeps its false
            // default, and Dispose does nothing because the logging state stays null.
            if (null == configLoggingConnector)
            {
                Log.TraceErr("configLoggingConnectorTemp cannot be null");
                return;
            }

            this.configLoggingConnector = configLoggingConnector;

            GetConfigLoggingState(configLoggingConnector);

            if (this.IsConfigLoggingMandatory != null)
            {
                // The message template is looked up in the site's logging locale, but the args are
                // formatted with the invariant culture.
                string value = resourceManager.GetString(resourceKey, configCulture);
                string OperationText = string.Format(CultureInfo.InvariantCulture, value, args);

                highLevelOperation = configLoggingConnector.Invoke(i => i.StartHighLevelOperation(OperationText, "Obrotro Director", parameters, DateTime.UtcNow, operationType, targetTypes));
                // Under Enabled a null result still lets the work continue, leaving
                // HighLevelOperation as Guid.Empty.
                if ((bool)this.IsConfigLoggingMandatory && null == this.highLevelOperation)
                {
                    Log.TraceErr("Couldn't initiate a High level oepration through config logging.");
                    this.ContinueOperation = false;
                    return;
                }

                this.ContinueOperation = true;
            }
            else
            {
                this.ContinueOperation = true;
                return;
            }


        }

        private void GetConfigLoggingState(ConnectorWrapper<IConfigLoggingConnector> configLoggingConnector)
        {
            configCulture = CultureInfo.InvariantCulture;

            IsConfigLoggingMandatory = null;

            // A null site keeps the defaults set above, which counts as logging disabled.
            Site site = configLoggingConnector.Invoke(i => i.GetSite());

            if (site != null)
            {
                // Any other state string also leaves the value null.
                switch (site.LoggingState)
                {
                    case "Disabled":
                        IsConfigLoggingMandatory = null;
                        break;
                    case "Enabled":
                        IsConfigLoggingMandatory = false;
                        break;
                    case "Mandatory":
                        IsConfigLoggingMandatory = true;
                        break;
                    case "NotSupported":
                        IsConfigLoggingMandatory = null;
                        break;
                }

                // Replaces the invariant culture only when a site was returned.
                configCulture = new CultureInfo(site.LoggingLocale);
            }
        }

        public void Dispose()
        {
            Log.TraceEntryExit("Stopping high level operation");
            if (IsConfigLoggingMandatory != null)
            {
                // Covers the Enabled case where the start returned nothing, so there is no
                // operation to stop.
                if (null == this.highLevelOperation)
                {
                    Log.TraceErr("No logging operation is available.");
                    return;
                }

                // The success flag reported is whatever IsSuccessful holds at disposal time.
                configLoggingConnector.Invoke(i => i.StopHighLevelOperation(this.highLevelOperation.Id.ToString(), this.isSuccessful, DateTime.UtcNow));
            }
        }
    }
}
