using System;
using System.Collections.Generic;
using Obrotro.Dmc.Resources.Common;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// A wrapper to facilitate connector creation and initialization and fault handling.
    /// </summary>
    /// <typeparam name="T">The <see cref="IConnector">connector type</see> that the instance of this wrapper will return.</typeparam>
    public class ConnectorWrapper<T> where T : IConnector
    {
        /// <summary>
        /// The connector factory.
        /// </summary>
        private IConnectorFactory factory;

        /// <summary>
        /// Creates an instance of ConnectorWrapper.
        /// </summary>
        /// <param name="factory">The connector factory.</param>
        public ConnectorWrapper(IConnectorFactory factory)
        {
            this.factory = factory;
        }

        /// <summary>
        /// Executes a method or function delegate on the connector of one of the connection addresses supported by this wrapper.
        /// </summary>
        /// <typeparam name="TReturn">Return value type of the function delegate executed.</typeparam>
        /// <param name="method">The function delegate to execute on the connector.</param>
        /// <returns>The return value from the function delegate execution.</returns>
        /// <remarks>
        /// Marked as failed <see cref="IConnectorFactory"/> for every fallback.
        /// Throws the last faulted exception if all connectors fail.
        /// </remarks>
        public TReturn Invoke<TReturn>(Func<T, TReturn> method)
        {
            Exception ex = null;
            //Address for which exception occurred
            ConnectorAddress exAddress = null;
            // Addresses are tried in the order the factory yields them; the first successful call
            // returns at once.
            IEnumerable<ConnectorAddress> connectionAddresses = factory.GetConnectionAddresses();
            bool connectorExecuted = false;

            foreach (ConnectorAddress address in connectionAddresses)
            {
                connectorExecuted = true;

                // The cast throws InvalidCastException if the factory returns a connector of
                // another type. That happens outside the try block, so it escapes without being
                // wrapped.
                var connector = (T)factory.GetConnector(address);
                try
                {
                    var ret = method.Invoke(connector);
                    
                    // A failure while recording success must not discard a result that was already
                    // obtained.
                    try
                    {
                        factory.MarkAsActive(connector);
                    }
                    catch (Exception unHandledEx)
                    {
                        //Just trace and continue to fulfil the request
                        Log.TraceErr("factory.MarkAsActive threw exception: {0}", unHandledEx.ToString());
                    }

                    return ret;
                }
                catch (CommunicationException cex)
                {
                    ex = cex;
                    exAddress = connector.ServiceAddress;
                    // Unlike the Action overload, an exception from MarkAsFailed here propagates
                    // unwrapped and ends the fallback.
                    factory.MarkAsFailed(connector);
                }
                catch (SourceUnavailableException suex)
                {
                    ex = suex;
                    exAddress = connector.ServiceAddress;
                    factory.MarkAsFailed(connector);
                }
                catch (DataSourceIncompatibleException diex)
                {
                    ex = diex;
                    exAddress = connector.ServiceAddress;
                    factory.MarkAsFailed(connector);
                }
                catch (Exception unexpectedException)
                {
                    // Any other exception stops the fallback without marking the connector failed,
                    // so a retry reaches the same connector and gets the same error.
                    ex = unexpectedException;
                    exAddress = connector.ServiceAddress;
                    //if the exception is not communication one, we want leave the act to not fail
                    // such that any retries on the connector get exactly the same exception
                    break;
                }
            }

            // An empty address list leaves ex null; this substitutes a configuration error so the
            // throw below has an exception to wrap.
            if (!connectorExecuted)
            {
                ex = new ConfigurationException(ErrorMessages.NoAddressesForConnector);
            }

            // Every failure path ends here, wrapping the last exception together with the
            // connector type and the original address string.
            throw new ConnectorException(ex.Message, ex)
            {
                ConnectorType = typeof(T),
                ConnectorAddress = exAddress != null ? exAddress.Address.OriginalString : null
            };
        }

        /// <summary>
        /// Executes a method or action delegate on the connector of one of the connection addresses supported by this wrapper.
        /// </summary>
        /// <param name="method">The action delegate to execute on the connector.</param>
        /// <remarks>
        /// Marked as failed <see cref="IConnectorFactory"/> for every fallback.
        /// Throws the last faulted exception if all connectors fail.
        /// </remarks>
        public void Invoke(Action<T> method)
        {
            Exception ex = null;
            //Address for which exception occurred
            ConnectorAddress exAddress = null;
            IEnumerable<ConnectorAddress> connectionAddresses = factory.GetConnectionAddresses();
            bool connectorExecuted = false;

            foreach (ConnectorAddress address in connectionAddresses)
            {
                connectorExecuted = true;

                var connector = (T)factory.GetConnector(address);
                try
                {
                    method.Invoke(connector);

                    try
                    {
                        factory.MarkAsActive(connector);
                    }
                    catch (Exception unHandledEx)
                    {
                        //Just trace and continue to fulfill the request
                        Log.TraceErr("factory.MarkAsActive threw exception: {0}", unHandledEx.ToString());
                    }

                    return;
                }
                catch (CommunicationException cex)
                {
                    ex = cex;
                    exAddress = connector.ServiceAddress;
                    try
                    {
                        // Errors from MarkAsFailed are traced and swallowed so the loop can go on
                        // to the next address.
                        factory.MarkAsFailed(connector);
                    }
                    catch (Exception unHandledEx)
                    {
                        //Just trace and continue to fulfill the request
                        Log.TraceErr("factory.MarkAsFailed threw exception: {0}", unHandledEx.ToString());
                    }
                }
                catch (SourceUnavailableException suex)
                {
                    ex = suex;
                    exAddress = connector.ServiceAddress;
                    try
                    {
                        factory.MarkAsFailed(connector);
                    }
                    catch (Exception unHandledEx)
                    {
                        //Just trace and continue to fulfill the request
                        Log.TraceErr("factory.MarkAsFailed threw exception: {0}", unHandledEx.ToString());
                    }
                }
                catch (Exception unexpectedException)
                {
                    ex = unexpectedException;
                    exAddress = connector.ServiceAddress;
                    //if the exception is not communication one, we want leave the act to not fail
                    // such that any retries on the connector get exactly the same exception
                    break;
                }
            }

            if (!connectorExecuted)
            {
                ex = new ConfigurationException(ErrorMessages.NoAddressesForConnector);
            }

            throw new ConnectorException(ex.Message, ex)
            {
                ConnectorType = typeof(T),
                ConnectorAddress = exAddress != null ? exAddress.Address.OriginalString : null
            };
        }
    }
}
