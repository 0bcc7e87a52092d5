/*
 * Maps an exception raised by a service operation to a FaultException carrying a DmcServiceFault.
 * Convert returns existing faults unchanged and unwraps a connector exception to its inner
 * exception. For DataSourceIncompatibleException it builds a fault naming the data source. Any
 * other exception goes through GetCode, which picks a code by exception type. GetMessageName then
 * turns that code into the name of a resource string, read in the caller's culture. The same text
 * serves as both the fault's message and its FaultReason.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Security.Authentication;
using System.ServiceModel;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Resources.Service;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Turns an exception raised by an operation into the fault sent to the client: the
    /// <see cref="ExceptionCode"/> its type stands for and the end-user message in the caller's
    /// culture.
    /// </summary>
    public static class FaultMapper
    {
        /// <summary>
        /// Windows log-on errors (carried by the Win32Exception inside the UnauthorizedAccessException
        /// that GlobalIdentityCache throws) and the code each gets.
        /// </summary>
        private static readonly Dictionary<int, ExceptionCode> logOnErrorCodes = new Dictionary<int, ExceptionCode>
        {
            { 1326, ExceptionCode.Authentication_failed },  // ERROR_LOGON_FAILURE
            { 1327, ExceptionCode.Logon_not_permitted },    // ERROR_ACCOUNT_RESTRICTION
            { 1328, ExceptionCode.Logon_not_permitted },    // ERROR_INVALID_LOGON_HOURS
            { 1329, ExceptionCode.Logon_not_permitted },    // ERROR_INVALID_WORKSTATION
            { 1330, ExceptionCode.Logon_not_permitted },    // ERROR_PASSWORD_EXPIRED
            { 1331, ExceptionCode.Logon_not_permitted },    // ERROR_ACCOUNT_DISABLED
            { 1385, ExceptionCode.Logon_not_permitted },    // ERROR_LOGON_TYPE_NOT_GRANTED
            { 1793, ExceptionCode.Logon_not_permitted },    // ERROR_ACCOUNT_EXPIRED
            { 1907, ExceptionCode.Logon_not_permitted },    // ERROR_PASSWORD_MUST_CHANGE
            { 1909, ExceptionCode.Account_locked }          // ERROR_ACCOUNT_LOCKED_OUT
        };

        /// <summary>
        /// Converts an exception into a fault. A null exception (a connector exception with nothing
        /// inside) gives the unknown fault.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="cultureInfo">The culture of the message.</param>
        /// <returns>The fault exception to throw.</returns>
        public static FaultException<DmcServiceFault> Convert(Exception ex, CultureInfo cultureInfo)
        {
            // A fault that has already been built, by an operation or an earlier Convert, is
            // returned as it is, so converting twice never replaces its code or message.
            FaultException<DmcServiceFault> fault = ex as FaultException<DmcServiceFault>;
            if (fault != null)
            {
                return fault;
            }

            ConnectorException connectorException = ex as ConnectorException;
            // Only the inner exception decides the fault, and each recursive call removes one
            // wrapper. A connector exception with no inner exception falls through to GetCode and
            // gets Data_connector_failure. A null ex fails every cast and type test, so it ends as
            // Unknown_exception.
            if (connectorException != null && connectorException.InnerException != null)
            {
                return Convert(connectorException.InnerException, cultureInfo);
            }

            // This case is handled before GetCode because its message and the
            // IncompatibleDataSource field both need the data source description, which the
            // code-to-resource path cannot supply.
            DataSourceIncompatibleException incompatible = ex as DataSourceIncompatibleException;
            if (incompatible != null)
            {
                string dataSource = GetDataSourceDescription(incompatible, cultureInfo);
                // The resource string is used as a format string with the data source description
                // as its first argument.
                string message = string.Format(cultureInfo, EndUserResourceBundle.GetString("DataConnectorIncompatibleFault", cultureInfo), dataSource);
                DmcServiceFault incompatibleFault = new DmcServiceFault((int)ExceptionCode.Data_source_incompatible, message);
                incompatibleFault.Error.IncompatibleDataSource = dataSource;
                return new FaultException<DmcServiceFault>(incompatibleFault, new FaultReason(message));
            }

            ExceptionCode code = GetCode(ex);
            string text = EndUserResourceBundle.GetString(GetMessageName(code), cultureInfo);
            return new FaultException<DmcServiceFault>(new DmcServiceFault((int)code, text), new FaultReason(text));
        }

        /// <summary>
        /// The tests run in order and the first match wins, so a subclass takes the code of the
        /// base type it derives from. For example, ArgumentNullException gives Argument_not_valid.
        /// </summary>
        private static ExceptionCode GetCode(Exception ex)
        {
            if (ex is SessionException)
            {
                return ExceptionCode.Session_expired;
            }

            if (ex is UnauthorizedAccessException)
            {
                // A refused Windows log-on carries the Win32 error; any other denial is a missing
                // right.
                Win32Exception logOnError = ex.InnerException as Win32Exception;
                // An UnauthorizedAccessException without a Win32Exception inside is treated as a
                // missing right, not as a failed log-on.
                if (logOnError == null)
                {
                    return ExceptionCode.Unauthorized_access;
                }

                ExceptionCode logOnCode;
                // The native error code is looked up in logOnErrorCodes. For example, 1909 gives
                // Account_locked and 1330 gives Logon_not_permitted. Any code missing from the
                // table still gives Authentication_failed.
                return logOnErrorCodes.TryGetValue(logOnError.NativeErrorCode, out logOnCode) ? logOnCode : ExceptionCode.Authentication_failed;
            }

            if (ex is AuthenticationException)
            {
                return ExceptionCode.Authentication_failed;
            }

            if (ex is ArgumentException || ex is FormatException)
            {
                return ExceptionCode.Argument_not_valid;
            }

            if (ex is SourceUnavailableException)
            {
                return ExceptionCode.Source_unavailable;
            }

            // The type name is fully qualified because System.ServiceModel, also imported, has a
            // CommunicationException of its own. That WCF type is not matched here and ends as
            // Unknown_exception.
            if (ex is Obrotro.Dmc.Common.CommunicationException)
            {
                return ExceptionCode.Communication_failure;
            }

            if (ex is NotFoundException || ex is KeyNotFoundException)
            {
                return ExceptionCode.Not_found;
            }

            // A ConnectorException only reaches this test when it has no inner exception, since
            // Convert unwraps the others first.
            if (ex is DataSourceException || ex is ConnectorException)
            {
                return ExceptionCode.Data_connector_failure;
            }

            if (ex is ConfigurationException)
            {
                return ExceptionCode.Configuration_error;
            }

            if (ex is NotImplementedException)
            {
                return ExceptionCode.Not_implemented;
            }

            return ExceptionCode.Unknown_exception;
        }

        private static string GetMessageName(ExceptionCode code)
        {
            // Authentication_failed and Logon_not_permitted share one message, so only the numeric
            // code tells them apart. Data_source_incompatible never comes from GetCode, and it
            // reaches the default case like Unknown_exception.
            switch (code)
            {
                case ExceptionCode.Session_expired:
                    return "SessionFault";
                case ExceptionCode.Unauthorized_access:
                    return "AuthorizationFault";
                case ExceptionCode.Authentication_failed:
                case ExceptionCode.Logon_not_permitted:
                    return "AuthenticationFault";
                case ExceptionCode.Account_locked:
                    return "UserAccountLockedFault";
                case ExceptionCode.Argument_not_valid:
                    return "ArgumentFault";
                case ExceptionCode.Source_unavailable:
                    return "SourceUnavailableFault";
                case ExceptionCode.Communication_failure:
                    return "CommunicationFault";
                case ExceptionCode.Not_found:
                    return "NotFoundFault";
                case ExceptionCode.Data_connector_failure:
                    return "DataConnectorFault";
                case ExceptionCode.Configuration_error:
                    return "ConfigurationFault";
                case ExceptionCode.Not_implemented:
                    return "NotImplemented";
                default:
                    return "UnknownFault";
            }
        }

        /// <summary>
        /// The kind of data source in the user's language, followed by the source itself (a machine
        /// or address) when the exception names one.
        /// </summary>
        private static string GetDataSourceDescription(DataSourceIncompatibleException ex, CultureInfo cultureInfo)
        {
            string name;
            // Broker and CL share the controller wording, and XA and XenApp share the server
            // wording. Any other value gets the unknown wording.
            switch (ex.IncompatibleDataSource)
            {
                case DataSource.Broker:
                case DataSource.CL:
                    name = "DataSource_XDController";
                    break;
                case DataSource.VDA:
                    name = "DataSource_VDA";
                    break;
                case DataSource.XA:
                case DataSource.XenApp:
                    name = "DataSource_XAServer";
                    break;
                default:
                    name = "DataSource_Unknown";
                    break;
            }

            string kind = EndUserResourceBundle.GetString(name, cultureInfo);
            // The localized kind is followed by the exception's own description in parentheses.
            // For example, kind "Controller" with description "host1" gives "Controller (host1)",
            // while a null or empty description gives "Controller" alone.
            return string.IsNullOrEmpty(ex.DataSourceDescription) ? kind : string.Format(cultureInfo, "{0} ({1})", kind, ex.DataSourceDescription);
        }
    }
}
