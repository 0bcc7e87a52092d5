/*
 * Static helper that turns service exceptions into WCF faults and into event log entries.
 * ThrowFaultException traces the error, unwraps a ConnectorException to its inner exception, and
 * has FaultMapper build the fault that it then throws. RecordEvent picks an overload by the
 * exception's exact runtime type; each overload writes one EventLogEntry, most of them with the
 * Win32 name of the current logon session's user. Connector exceptions are sorted again by their
 * inner exception, and some inner types are passed on to the matching overload, so one call can
 * pass through two overloads.
 */
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using System;
using System.Globalization;
using System.ServiceModel;
using Util = Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebService
{
    public sealed class ErrorHandler
    {
        /// <summary>
        /// The constructor is private, so the class is never instantiated and all of its members
        /// are used statically.
        /// </summary>
        private ErrorHandler()
        {
        }

        #region public members
        /// <summary>
        /// Throw exception based on the passed one.
        /// </summary>
        /// <param name="ex">Caught exception</param>
        public static void ThrowFaultException(Exception ex, CultureInfo cultureInfo)
        {
            Log.TraceErr("Renvarel Service error \n {0}", ex.ToString());

            // This is an exact type test, so a subclass of ConnectorException is not unwrapped.
            // For a ConnectorException, the fault is built from the inner exception that the
            // connector wrapped.
            if (ex.GetType() == typeof(ConnectorException))
            {
                ex = ((ConnectorException)ex).InnerException;
            }

            // The culture is passed on so FaultMapper can localize the fault. The method always
            // ends by throwing and never returns normally.
            FaultException<DmcServiceFault> faultEx = FaultMapper.Convert(ex, cultureInfo);
            throw faultEx;

        }

        /// <summary>
        /// Record event based on the passed exception.
        /// </summary>
        /// <param name="exceptionToRecord">Exception to examine when determining event type.</param>
        /// <param name="operationDescription">Attempted operation at the time the exception was observed.</param>
        public static void RecordEvent(Exception exceptionToRecord, string operationDescription)
        {
            Log.TraceEntryExit("RecordEvent called");
            Type exceptionType = exceptionToRecord.GetType();
            // Every failure while recording, including failures in reading the current session, is
            // caught below and only traced. Because of this, a logging problem never replaces the
            // error the caller is already handling.
            try
            {
                // Types are matched exactly with ==, so a derived exception type falls through to
                // RecordEventForUnknownException.
                if (exceptionType == typeof(ConnectorException))
                {
                    RecordEvent((ConnectorException)exceptionToRecord, operationDescription);
                }
                else if (exceptionType == typeof(ConfigurationException))
                {
                    // The configuration overload takes no operation description, so the operation
                    // is not part of that entry.
                    RecordEvent((ConfigurationException)exceptionToRecord);
                }
                else if (exceptionType == typeof(DataSourceIncompatibleException))
                {
                    RecordEvent((DataSourceIncompatibleException)exceptionToRecord, operationDescription);
                }
                else if (exceptionType == typeof(SourceUnavailableException))
                {
                    RecordEvent((SourceUnavailableException)exceptionToRecord, operationDescription);
                }
                else
                {
                    RecordEventForUnknownException(exceptionToRecord, operationDescription);
                }
            }
            catch (Exception ex)
            {
                Log.TraceErr("Failed to log event {0}", ex.ToString());
            }
            // This exit trace is written even when recording failed, because the catch above
            // swallows the error.
            Log.TraceEntryExit("RecordEvent returning");
        }

        /// <summary>
        /// Records the event for unknown exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="operationDescription">The operation description.</param>
        public static void RecordEventForUnknownException(Exception ex, string operationDescription)
        {
            // The user name comes from the current logon session's Win32 identity, so this needs
            // an active session.
            String currentUser = LogOnSessionFactory.Instance.GetCurrent().Win32Identity.Name;
            EventLogger.RecordEvent(EventLogEntry.UnknownException, currentUser, operationDescription, ex.Message);
        }
        /// <summary>
        /// Records the event for configuration exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        public static void RecordEvent(ConfigurationException ex)
        {
            // Only the exception message is recorded; the user and the operation are not.
            EventLogger.RecordEvent(EventLogEntry.ConfigurationError, ex.Message);
        }
        /// <summary>
        /// Records the event for datasource incompatible exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="operationDescription">The operation description.</param>
        public static void RecordEvent(DataSourceIncompatibleException ex, string operationDescription)
        {
            EventLogger.RecordEvent(EventLogEntry.SourceIncompatibleError, ex.IncompatibleDataSource.ToString(), ex.DataSourceDescription, operationDescription, ex.Message);
        }

        /// <summary>
        /// Records the event for source unavailable exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="operationDescription">The operation description.</param>
        public static void RecordEvent(SourceUnavailableException ex, string operationDescription)
        {
            String currentUser = LogOnSessionFactory.Instance.GetCurrent().Win32Identity.Name;
            EventLogger.RecordEvent(EventLogEntry.SourceIncompatibleError, ex.DataSourceType.ToString(), ex.DataSourceDescription, currentUser, operationDescription, ex.Message);
        }

        /// <summary>
        /// Record event based on the passed exception.
        /// </summary>
        /// <param name="ex">Exception to examine when determining event type.</param>
        /// <param name="operationDescription">Attempted operation at the time the exception was observed.</param>
        private static void RecordEvent(ConnectorException ex, string operationDescription)
        {
            String currentUser = LogOnSessionFactory.Instance.GetCurrent().Win32Identity.Name;
            String connDesc = GetConnectorDescription(ex.ConnectorType);
            // innerType stays null when the connector exception wraps nothing. That case is logged
            // as an unexpected connector error with null detail.
            Type innerType = ex.InnerException != null ? ex.InnerException.GetType() : null;

            if (innerType == null)
            {
                EventLogger.RecordEvent(EventLogEntry.UnexpectedConnectorError, connDesc, ex.ConnectorAddress, currentUser, operationDescription, null);
            }
            else if (innerType == typeof(UnauthorizedAccessException))
            {
                // The unauthorized access entry takes no detail text, so the inner exception's
                // message is not recorded.
                EventLogger.RecordEvent(EventLogEntry.UnauthorizedAccess, connDesc, ex.ConnectorAddress, currentUser, operationDescription);
            }
            else if (innerType == typeof(DataSourceException))
            {
                // The detail text is built as "StatusName (StatusCode)". For example, status name
                // Timeout with code 5 gives "Timeout (5)".
                EventLogger.RecordEvent(EventLogEntry.DataSourceError, connDesc, ex.ConnectorAddress, currentUser, operationDescription, string.Format(CultureInfo.CurrentCulture, "{0} ({1})", ((DataSourceException)ex.InnerException).StatusName, ((DataSourceException)ex.InnerException).StatusCode));
            }
            else if (innerType == typeof(SourceUnavailableException))
            {
                // This inner type is recorded through its own overload. That entry carries the
                // data source type and description instead of the connector description and
                // address.
                RecordEvent((SourceUnavailableException)ex.InnerException, operationDescription);
            }
            else if (innerType == typeof(NotFoundException))
            {
                EventLogger.RecordEvent(EventLogEntry.NotFound, connDesc, ex.ConnectorAddress, currentUser, operationDescription, ((NotFoundException)ex.InnerException).Message);
            }
            else if (innerType == typeof(Obrotro.Dmc.Common.CommunicationException))
            {
                EventLogger.RecordEvent(EventLogEntry.CommunicationError, connDesc, ex.ConnectorAddress, currentUser, operationDescription, ((Obrotro.Dmc.Common.CommunicationException)ex.InnerException).Message);
            }
            else if (innerType == typeof(DataSourceIncompatibleException))
            {
                RecordEvent((DataSourceIncompatibleException)ex.InnerException, operationDescription);
            }
            else if (innerType == typeof(ConfigurationException))
            {
                // This goes back through a two-argument RecordEvent overload. In the end, the
                // configuration entry records only the exception message.
                RecordEvent((ConfigurationException)ex.InnerException, operationDescription);
            }
            else
            {
                // Any other inner type is logged as an unexpected connector error with the inner
                // exception's message as detail.
                EventLogger.RecordEvent(EventLogEntry.UnexpectedConnectorError, connDesc, ex.ConnectorAddress, currentUser, operationDescription, ex.InnerException.Message);
            }
        }

        /// <summary>
        /// Get a user friendly string that represents the connector.
        /// </summary>
        /// <param name="connectorType">Connector type</param>
        /// <returns>string representing the localized version of the connector name</returns>
        private static string GetConnectorDescription(Type connectorType)
        {
            // ConnectorType must equal one of these interface types exactly; an implementing class
            // does not match here. The returned strings are localized resources from
            // EventMessages.
            if (connectorType == typeof(Obrotro.Dmc.Connector.IADConnector))
            {
                return Obrotro.Dmc.Resources.Service.EventMessages.ADConnector;
            }

            if (connectorType == typeof(Obrotro.Dmc.Connector.Broker.IBrokerConnector))
            {
                return Obrotro.Dmc.Resources.Service.EventMessages.BrokerService;
            }

            if (connectorType == typeof(Obrotro.Dmc.Connector.HostingUnitService.IHostingUnitServiceConnector))
            {
                return Obrotro.Dmc.Resources.Service.EventMessages.HostService;
            }

            if (connectorType == typeof(Obrotro.Dmc.Connector.CentralConfiguration.ICentralConfigurationConnector))
            {
                return Obrotro.Dmc.Resources.Service.EventMessages.ConfigurationService;
            }

            if (connectorType == typeof(Obrotro.Dmc.Connector.IWinRMConnector))
            {
                return Obrotro.Dmc.Resources.Service.EventMessages.WinRMConnector;
            }

            if (connectorType == typeof(Obrotro.Dmc.Connector.IRAConnector))
            {
                return Obrotro.Dmc.Resources.Service.EventMessages.RAConnector;
            }
            if (connectorType == typeof(Obrotro.Dmc.Connector.IXAConnector))
            {
                return Obrotro.Dmc.Resources.Service.EventMessages.XAConnector;
            }

            // The fallback for any connector type not matched above, including null.
            return Obrotro.Dmc.Resources.Service.EventMessages.Unknown;

        }
        #endregion
    }
}
