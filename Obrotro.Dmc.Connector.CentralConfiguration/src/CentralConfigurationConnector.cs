namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Diagnostics.CodeAnalysis;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Connector;
    using Obrotro.Dmc.Common.Utilities;
    using Unity;
    using Unity.Injection;
    using CommunicationException = Obrotro.Dmc.Common.CommunicationException;

    /// <summary>
    /// This file implements the CentralConfigurationConnector API.
    /// </summary>
    public class CentralConfigurationConnector : ICentralConfigurationConnector
    {
        /// <summary>
        /// ExpectedBindingName is the Expected binding Name
        /// </summary>
        public const string ExpectedBindingName = "WCF_HTTP_KERB";

        /// <summary>
        /// Return value string for success in return message
        /// </summary>
        private const string ReturnValueSuccess = "Success";

        /// <summary>
        /// Return value string for partial data in return message
        /// </summary>
        private const string ReturnValuePartialData = "PartialData";

        /// <summary>
        /// Return value string for exception in return message
        /// </summary>
        private const string ReturnValueExceptionThrown = "ExceptionThrown";

        /// <summary>
        /// Other data key for exception in return message
        /// </summary>
        private const string ExceptionKey = "Exception";

        /// <summary>
        /// Other data key for reason in return message
        /// </summary>
        private const string ReasonKey = "Reason";

        /// <summary>
        /// String that translates to unauthorized access exception 
        /// on an admin/controller on-premise exception
        /// </summary>
        private const string UnauthorizedAccessException = "UnauthorizedAccessException";

        /// <summary>
        /// String that translates to unauthorized access exception 
        /// on a Cloud exception
        /// </summary>
        private const string PermissionDeniedException = "PermissionDenied";

        /// <summary>
        /// Factory object for central configuration service
        /// </summary>
        private WcfChannelFactory<IConfigurationServiceMockable> factory;

        /// <summary>
        /// Access control context
        /// </summary>
        private readonly IUserImpersonator impersonator;

        /// <summary>
        /// central configuration address
        /// </summary>
        private readonly ConnectorAddress address;

        /// <summary>
        /// Sets the static members of the CentralConfigurationConnector so that all of its instances
        /// will use the expected wcf client container.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static CentralConfigurationConnector()
        {
            // Runs once, before the first instance is created. The empty InjectionConstructor
            // makes Unity build both types with their parameterless constructors.
            Dependencies.Default.RegisterType<WcfChannelFactory<IConfigurationServiceMockable>, WcfChannelFactory<IConfigurationServiceMockable>>(new InjectionConstructor());
            Dependencies.Default.RegisterType<IConfigurationServiceMockable, Wcf.ConfigurationContractClient>(new InjectionConstructor());
        }

        /// <summary>
        /// Initializes a new instance of the central configuration connector class.
        /// </summary>
        /// <param name="address">
        /// Address of CentralConfigurationService 
        /// </param>
        /// <param name="impersonator">
        /// Credentials for talking to CentralConfigurationService
        /// </param>
        public CentralConfigurationConnector(ConnectorAddress address, IUserImpersonator impersonator)
        {
            this.impersonator = impersonator;
            this.address = address;

            // The factory is resolved from Dependencies.Current and then configured. The named
            // endpoint must exist in the client configuration.
            this.factory = Dependencies.Current.Resolve<WcfChannelFactory<IConfigurationServiceMockable>>();
            this.factory.EndpointConfigurationName = "WsHttpBindingConfigurationService";
            // The address must be set before Invoke first creates a channel. A null Address makes
            // EndpointAddress throw ArgumentNullException.
            this.factory.RemoteAddress = new EndpointAddress(this.address.Address);
        }

        /// <summary>
        /// Get the status of the service in a list of capabilities
        /// </summary>
        /// <returns>Status</returns>
        public ServiceStatus GetServiceStatus()
        {
            Log.TraceEntryExit("CentralConfigurationConnector.GetServiceStatus called");
            Wcf.ServiceStatus status = Wcf.ServiceStatus.Unknown;
            Dictionary<string, string> errorData = null;
            // The local status stays Unknown unless the call assigns it. Failures surface from
            // Invoke as exceptions instead.
            this.Invoke(i => i.GetServiceStatus(out status, out errorData));
            Log.TraceEntryExit("CentralConfigurationConnector.GetServiceStatus returning");
            return Converters.ServiceStatusEnum[status];
        }

        /// <summary>
        /// Returns list of central config service discovered via AcctConfig
        /// </summary>
        /// <returns>list for discovery success status</returns>
        public CentralConfigurationData DiscoverControllerAddresses()
        {
            Log.TraceEntryExit("CentralConfigurationConnector.GetDiscoveryAddresses called");
            object[] untypedObjects = null;
            int totalAvailableResultCount;
            this.Invoke(i => i.CommonGet(out totalAvailableResultCount, out untypedObjects, "GetRegisteredServiceInstance", null, null, null, 0, 1000, false));
            // Propagates the NotSupportedException raised for a missing Config service or for more
            // than one Config ServiceGroupUid.
            CentralConfigurationData serviceAddress = PopulateAddresses(untypedObjects);
            Log.TraceEntryExit("CentralConfigurationConnector.GetDiscoveryAddresses returning");
            return serviceAddress;
        }

        /// <summary>
        /// Check if the controller provides license server Uri.
        /// </summary>
        /// <returns>Returns true if the controller provides license server Uri.</returns>
        public bool IsLicensingServerUriAvailable()
        {
            Log.TraceEntryExit("CentralConfigurationConnector.IsLicensingServerUriAvailable called");
            bool isCapable = false;
            string[] addedCapabilities = null;
            this.Invoke(i => i.GetServiceAddedCapability(out addedCapabilities));
            // A null or empty capability list means the address is reported as not available.
            if (null != addedCapabilities && addedCapabilities.Length > 0)
            {
                // This is an ordinal, case-sensitive substring match, so any capability name that
                // contains "LicenseServerUri" counts. A null element in the array would throw.
                isCapable = addedCapabilities.Any(p => p.Contains("LicenseServerUri"));
            }
            Log.TraceEntryExit("CentralConfigurationConnector.IsLicensingServerUriAvailable returning");
            return isCapable;
        }

        /// <summary>
        /// Populate CentralConfigurationData to be returned from DiscoverControllerAddresses
        /// </summary>
        /// <param name="untypedObjects">Service registration analogous to return from AcctConfigurationController.DiscoverControllerAddresses 
        /// but in the form of a ServiceRegistration instead of a string</param>
        /// <returns>List of ConnectorAddress objects</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "objects")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "untyped")]
        private static CentralConfigurationData PopulateAddresses(object[] untypedObjects)
        {
            List<ConnectorAddress> centralConfigList = new List<ConnectorAddress>();
            List<ConnectorAddress> brokerList = new List<ConnectorAddress>();
            List<ConnectorAddress> desktopHyperVisorList = new List<ConnectorAddress>();
            List<ConnectorAddress> dsaAdList = new List<ConnectorAddress>();
            List<ConnectorAddress> dasList = new List<ConnectorAddress>();
            List<ConnectorAddress> monitorSdkServicesList = new List<ConnectorAddress>();
            List<ConnectorAddress> monitoringList = new List<ConnectorAddress>();
            List<ConnectorAddress> configLoggingList = new List<ConnectorAddress>();
            List<ConnectorAddress> mcsList = new List<ConnectorAddress>();
            string siteId = null;

            // A null untypedObjects throws NullReferenceException here.
            foreach (object untypedObject in untypedObjects)
            {
                // Every returned object must be a Wcf.ServiceInstance; any other type throws
                // InvalidCastException.
                Wcf.ServiceInstance serviceInstance = (Wcf.ServiceInstance)untypedObject;
                // The binding match ignores case. Registrations with any other binding are logged
                // and dropped before their address is parsed.
                if (!ExpectedBindingName.Equals(serviceInstance.Binding, StringComparison.OrdinalIgnoreCase))
                {
                    Log.TraceMsg("Ignore binding  {0} with address {1} ", serviceInstance.Binding, serviceInstance.Address);
                }
                else if (
                    (serviceInstance.InterfaceType == "SDK")
                    ||
                    (serviceInstance.InterfaceType == "OData"))
                {
                    // A malformed or relative registered address throws UriFormatException here
                    // and aborts the whole discovery. It is not skipped.
                    var uri = new Uri(serviceInstance.Address);
                    var serviceAddress = new ConnectorAddress
                    {
                        ServerName = uri.Host.ToUpperInvariant(),
                        Address = uri,
                        SdkVersion = serviceInstance.Version
                    };
                    Log.TraceMsg("Discovered Controller service: {0}", serviceAddress);
                    switch (serviceInstance.ServiceType)
                    {
                        case "Config":
                            // Only the SDK interface is kept for this service. A matching OData
                            // registration is logged as discovered but not stored.
                            if (serviceInstance.InterfaceType != "SDK")
                            {
                                break;
                            }

                            /*There can be only one Central Configuration site  and its siteid is ServiceGroupUid*/
                            if (null == siteId)
                            {
                                siteId = serviceInstance.ServiceGroupUid.ToString();
                            }
                            else if (siteId != serviceInstance.ServiceGroupUid.ToString())
                            {
                                Log.TraceErr("Multiple ServiceGroupUids for Config service found.");
                                throw new NotSupportedException("Multiple Central Config ServiceGroups are not supported");
                            }

                            centralConfigList.Add(serviceAddress);
                            break;
                        case "Broker":
                            if (serviceInstance.InterfaceType != "SDK")
                            {
                                break;
                            }

                            brokerList.Add(serviceAddress);
                            break;
                        case "Hyp":
                            if (serviceInstance.InterfaceType != "SDK")
                            {
                                break;
                            }

                            desktopHyperVisorList.Add(serviceAddress);
                            break;
                        case "Acct":
                            if (serviceInstance.InterfaceType != "SDK")
                            {
                                break;
                            }

                            dsaAdList.Add(serviceAddress); 
                            break;
                        case "Admin":
                            if (serviceInstance.InterfaceType != "SDK")
                            {
                                break;
                            }

                            dasList.Add(serviceAddress);
                            break;
                        case "Monitor":
                            // Monitor is the only service type whose OData interface is kept, and
                            // it goes into a separate list from its SDK interface.
                            if (serviceInstance.InterfaceType == "SDK")
                            {
                                monitorSdkServicesList.Add(serviceAddress);
                            }
                            else if (serviceInstance.InterfaceType == "OData")
                            {
                                monitoringList.Add(serviceAddress);
                            }

                            break;
                        case "Prov":
                            if (serviceInstance.InterfaceType != "SDK")
                            {
                                break;
                            }

                            mcsList.Add(serviceAddress);
                            break;
                        case "Log":
                            if (serviceInstance.InterfaceType != "SDK")
                            {
                                break;
                            }

                            configLoggingList.Add(serviceAddress);
                            break;
                        default:
                            /* other services are irrelevant */
                            break;
                    }
                }
            }

            // This also throws when instances exist but none is a Config service with an SDK
            // interface and the expected binding. The check runs before any dictionary is built,
            // so a caller never gets a result without a SiteId.
            if (siteId == null)
            {
                throw new NotSupportedException("No Central Config Service instances are registered");
            }

            // what is retured is:
            //   the sdk service on the machine w/ the highest sdk version
            //      (if multiple services w/ the same version exist it is nondeterministically chosen)
            var result = new CentralConfigurationData
            {
                AdIdentityAddresses = dsaAdList.GroupBy(uri => uri.Address.Host).ToDictionary(
                    machineAddress => machineAddress.Key.ToUpperInvariant(),
                    machineAddress => machineAddress.OrderByDescending(sdkVersion => sdkVersion.SdkVersion).First()),
                BrokerAddresses = brokerList.GroupBy(uri => uri.Address.Host).ToDictionary(
                    machineAddress => machineAddress.Key.ToUpperInvariant(),
                    machineAddress => machineAddress.OrderByDescending(sdkVersion => sdkVersion.SdkVersion).First()),
                CentralConfigAddresses = centralConfigList.GroupBy(uri => uri.Address.Host).ToDictionary(
                    machineAddress => machineAddress.Key.ToUpperInvariant(),
                    machineAddress => machineAddress.OrderByDescending(sdkVersion => sdkVersion.SdkVersion).First()),
                ConfigLoggingAddresses = configLoggingList.GroupBy(uri => uri.Address.Host).ToDictionary(
                    machineAddress => machineAddress.Key.ToUpperInvariant(),
                    machineAddress => machineAddress.OrderByDescending(sdkVersion => sdkVersion.SdkVersion).First()),
                DasAddresses = dasList.GroupBy(uri => uri.Address.Host).ToDictionary(
                    machineAddress => machineAddress.Key.ToUpperInvariant(),
                    machineAddress => machineAddress.OrderByDescending(sdkVersion => sdkVersion.SdkVersion).First()),
                HusAddresses = desktopHyperVisorList.GroupBy(uri => uri.Address.Host).ToDictionary(
                    machineAddress => machineAddress.Key.ToUpperInvariant(),
                    machineAddress => machineAddress.OrderByDescending(sdkVersion => sdkVersion.SdkVersion).First()),
                McsAddresses = mcsList.GroupBy(uri => uri.Address.Host).ToDictionary(
                    machineAddress => machineAddress.Key.ToUpperInvariant(),
                    machineAddress => machineAddress.OrderByDescending(sdkVersion => sdkVersion.SdkVersion).First()),
                MonitoringSdkServiceAddresses = monitorSdkServicesList.GroupBy(uri => uri.Address.Host).ToDictionary(
                    machineAddress => machineAddress.Key.ToUpperInvariant(),
                    machineAddress => machineAddress.OrderByDescending(sdkVersion => sdkVersion.SdkVersion).First()),
                MonitoringServiceAddresses = monitoringList.GroupBy(uri => uri.Address.Host).ToDictionary(
                    machineAddress => machineAddress.Key.ToUpperInvariant(),
                    machineAddress => machineAddress.OrderByDescending(sdkVersion => sdkVersion.SdkVersion).First()),
                SiteId = siteId
            };

            // Each dictionary holds one entry per host, keyed by Uri.Host in upper case. The value
            // is the entry with the greatest SdkVersion. For example, two Broker SDK registrations
            // on host ddc1 give one key "DDC1" mapped to the one with the higher SdkVersion. An
            // empty list yields an empty dictionary, not null. Two hosts differing only in case
            // would make ToDictionary throw ArgumentException.
            return result;
        }

        /// <summary>
        /// Get the enabled features of the current production version of your Site.
        /// </summary>
        /// <returns>A string array containing the features that are enabled.</returns>
        public HashSet<string> GetEnabledFeature()
        {
            Log.TraceEntryExit("CentralConfigurationConnector.GetEnabledFeature called");
            string psEquivalent = "PowerShell equivalent: Get-ConfigEnabledFeature";
            Log.TraceMsg(psEquivalent);
            string[] enabledFeatures = null;
            this.Invoke(i => i.GetEnabledFeature(out enabledFeatures));

            HashSet<string> enabledFeaturesSet = new HashSet<string>();
            StringBuilder traceMessage = new StringBuilder();
            traceMessage.Append("Enabled Features: ");
            // A null feature array throws NullReferenceException. Duplicate names collapse into
            // one set entry under case-sensitive comparison.
            foreach (string x in enabledFeatures)
            {
                traceMessage.AppendFormat("{0}, ", x);
                enabledFeaturesSet.Add(x);
            }

            // TrimEnd removes only the trailing space, so the logged list still ends with a comma.
            Log.TraceMsg(traceMessage.ToString().TrimEnd());
            Log.TraceEntryExit("CentralConfigurationConnector.GetEnabledFeature returning");
            return enabledFeaturesSet;
        }

        /// <summary>
        /// Verifies if the current Obrotro license is  platine version.
        /// </summary>
        /// <returns>true if the current Obrotro license is  platine version.</returns>
        public bool GetPlatinumLicense()
        {
            Log.TraceEntryExit("CentralConfigurationConnector.GetPlatinumLicense called");
            string psEquivalent = "PowerShell equivalent: Get-ConfigSite";
            Log.TraceMsg(psEquivalent);
            Wcf.Site dto = null;
            this.Invoke(i => i.GetSite(out dto));
            // A null site or ProductEdition throws NullReferenceException. The edition code is
            // compared ignoring case.
            bool result = dto.ProductEdition.Equals("PLT", StringComparison.OrdinalIgnoreCase); // Platinum edition
            Log.TraceEntryExit("CentralConfigurationConnector.GetPlatinumLicense returning");
            return result;
        }

        /// <summary>
        /// Gets Obrotro license info.
        /// </summary>
        /// <returns>Obrotro site license info.</returns>
        public LicenseInfo GetLicenseInfo()
        {
            Log.TraceEntryExit("CentralConfigurationConnector.GetLicenseInfo called");
            string psEquivalent = "PowerShell equivalent: Get-ConfigSite";
            Log.TraceMsg(psEquivalent);
            Wcf.Site dto = null;
            this.Invoke(i => i.GetSite(out dto));
            LicenseInfo license = new LicenseInfo(dto);
            Log.TraceEntryExit("CentralConfigurationConnector.GetLicenseInfo returning");
            return license;
        }

        /// <summary>
        /// Gets Obrotro site info.
        /// </summary>
        /// <returns>Site information.</returns>
        public ConfigSite GetSite()
        {
            Log.TraceEntryExit("CentralConfigurationConnector.GetSite called");
            string psEquivalent = "PowerShell equivalent: Get-ConfigSite";
            Log.TraceMsg(psEquivalent);
            Wcf.Site dto = null;
            this.Invoke(i => i.GetSite(out dto));
            ConfigSite site = new ConfigSite(dto);
            Log.TraceEntryExit("CentralConfigurationConnector.GetSite returning");
            return site;
        }

        /// <summary>
        /// Handle the invoking of the wcf service in a uniform way.
        /// </summary>
        /// <param name="method">Method to invoke.</param>
        private void Invoke(Func<IConfigurationServiceMockable, Wcf.ReturnRecord> method)
        {
            Wcf.ReturnRecord status;

            // The impersonation context covers both creating the channel and the call. It is
            // disposed on every exit, including the rethrows below. ThrowOnError runs after the
            // context has closed.
            using (this.impersonator.CreateContext())
            {
                try
                {
                    // A new channel is made and disposed for each call. Closing a faulted WCF
                    // channel throws a CommunicationException, and that is caught and wrapped
                    // below in the same way as a failure of the call itself.
                    using (IConfigurationServiceMockable channel = this.factory.CreateChannel())
                    {
                        status = method(channel);
                    }
                }
                catch (TimeoutException exception)
                {
                    Log.TraceErr("TimeoutException caught: {0}", exception.Message);
                    throw new CommunicationException(exception.Message, exception, CommunicationErrorType.TimeoutError);
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    // This check only changes the log text. Both branches rethrow the same wrapped
                    // exception without a TimeoutError type.
                    if (exception is System.ServiceModel.Security.MessageSecurityException)
                    {
                        Log.TraceErr("MessageSecurityException caught: This is possibly occurred due to time sync problem betwen DDC and Director server. Please be sure.\n {0}", exception.Message);
                    }
                    else
                    {
                        Log.TraceErr("CommunicationException caught: {0}", exception.Message);
                    }

                    throw new CommunicationException(exception.Message, exception);
                }
                catch (ObjectDisposedException exception)
                {
                    Log.TraceErr("ObjectDisposedException caught: {0}, propogating it as CommunicationException", exception.Message);
                    throw new CommunicationException(exception.Message, exception);
                }
            }

            // Callers read their out values only after Invoke returns. A non-success status throws
            // here, so those values are never used on failure.
            ThrowOnError(status);
        }

        /// <summary>
        /// If the SOAP return value is ReturnValueSuccess, nothing is done.
        /// If the SOAP return value is ReturnValueExceptionThrown, an exception is thrown.
        /// If the SOAP return value is anything else, a dmcDataSourceException is thrown.
        /// </summary>
        /// <param name="status">Return status from the wcf call.</param>
        private static void ThrowOnError(Wcf.ReturnRecord status)
        {
            ThrowOnError(status, false);
        }

        /// <summary>
        /// If the SOAP return value is ReturnValueSuccess, nothing is done.
        /// If the SOAP return value is ReturnValueExceptionThrown, an exception is thrown.
        /// If the SOAP return value is anything else, a dmcDataSourceException is thrown.
        /// </summary>
        /// <param name="status">Return status from the wcf call.</param>
        /// <param name="allowPartialData">The flag is set.</param>
        private static void ThrowOnError(Wcf.ReturnRecord status, bool allowPartialData)
        {
            // The comparison is ordinal and case-sensitive. A null status or ReturnValue throws
            // NullReferenceException before any mapping takes place.
            if (!status.ReturnValue.Equals(ReturnValueSuccess))
            {
                // The one-argument overload always passes false. For every call made through
                // Invoke, "PartialData" is therefore treated as an error and raised as
                // DataSourceException.
                if (!(allowPartialData && status.ReturnValue.Equals(ReturnValuePartialData)))
                {
                    if (status.ReturnValue.Equals(ReturnValueExceptionThrown))
                    {
                        string exception;
                        // OtherData must be non-null here. The exception text is only logged and
                        // never carried into the thrown exception.
                        if (status.OtherData.TryGetValue(ExceptionKey, out exception))
                        {
                            Log.TraceErr("CentralConfigurationService exception string: {0}", exception);
                        }

                        // Only ExceptionThrown whose Reason is exactly UnauthorizedAccessException
                        // (ordinal match) becomes UnauthorizedAccessException. Any other reason,
                        // or no reason at all, falls through to DataSourceException with
                        // StatusName "ExceptionThrown".
                        if (status.OtherData.ContainsKey(ReasonKey) &&
                            status.OtherData[ReasonKey] == UnauthorizedAccessException)
                        {
                            throw new System.UnauthorizedAccessException();
                        }
                    }

                    // PermissionDenied is matched against ReturnValue itself, not against the
                    // Reason entry.
                    if (status.ReturnValue.Equals(PermissionDeniedException))
                    {
                        Log.TraceErr("CentralConfigurationService Exception : {0}", status.ReturnValue);
                        throw new System.UnauthorizedAccessException();
                    }

                    Log.TraceErr("CentralConfigurationService error: {0}", status.ReturnValue);
                    // StatusCode is always 0. The service return value is the only detail the
                    // caller receives.
                    throw new DataSourceException { StatusCode = 0, StatusName = status.ReturnValue };
                }
            }
        }

        /// <summary>
        /// Gets the service address Configuration
        /// </summary>
        public ConnectorAddress ServiceAddress
        {
            get { return this.address; }
        }

        /// <summary>
        /// Cleanup our wcf service proxy
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup our wcf service proxy.
        /// </summary>
        /// <param name="disposing">True to close the wcf service proxy, otherwise false.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected virtual void Dispose(bool disposing)
        {
            // This class has no finalizer, so only the disposing path does any work. Errors while
            // closing the factory are logged and swallowed, so Dispose never throws.
            if (disposing)
            {
                Log.TraceMsg("Closing CentralConfigConnector");
                try
                {
                    this.factory.Dispose();
                }
                catch (Exception e)
                {
                    Log.TraceErr("CentralConfigConnector.Dispose: exception caught: {0}", e.Message);
                    
                    // IGNORE issues if we are failing to close down
                    // because there is only so much we can do in this case
                }
            }
        }
    }
}
