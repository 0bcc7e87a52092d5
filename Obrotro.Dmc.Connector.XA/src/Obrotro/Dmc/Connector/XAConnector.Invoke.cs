namespace Obrotro.Dmc.Connector
{
    using System;
    using System.ServiceModel;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Unity;
    using CommunicationException = Obrotro.Dmc.Common.CommunicationException;

    /// <summary>
    /// The call path of the XA connector: one WCF client per call, and the conversion of WCF
    /// errors into the Common exceptions the connector wrapper acts on.
    /// </summary>
    public partial class XAConnector
    {
        /// <summary>
        /// Creates a client of the type passed in, aims it at this connector's address and calls
        /// the passed-in method on it as the connector's user. The binding is the one configured
        /// for the client's contract (net.tcp or basicHttp endpoint in the configuration file).
        /// </summary>
        /// <typeparam name="T">The service client type.</typeparam>
        /// <typeparam name="TReturn">The result type of the invoked method.</typeparam>
        /// <param name="method">A reference to the method being invoked.</param>
        /// <param name="fnName">Name of calling method.</param>
        /// <param name="powerShellEquivalent">The equivalent PowerShell command, logged only.</param>
        /// <param name="timeout">Send and receive timeout in milliseconds, or null for the configured one.</param>
        /// <returns>The result of the operation.</returns>
        /// <exception cref="CommunicationException">The service cannot be reached or timed out (the TimeoutException is the inner exception).</exception>
        /// <exception cref="DataSourceException">The service answered with a fault.</exception>
        private TReturn Invoke<T, TReturn>(Func<T, TReturn> method, string fnName, string powerShellEquivalent, int? timeout) where T : ICustomBindingWcfClient
        {
            Log.TraceEntryExit("{0} called", fnName);
            if (!string.IsNullOrEmpty(powerShellEquivalent))
            {
                powerShellEquivalent = powerShellEquivalent.Replace("{", "{{");
                powerShellEquivalent = powerShellEquivalent.Replace("}", "}}");
                Log.TraceMsg("PowerShell equivalent: {0} ", powerShellEquivalent);
            }

            TReturn returnValue;

            using (this.impersonator.CreateContext())
            {
                T client = Dependencies.Current.Resolve<T>();
                try
                {
                    client.Address = this.address.Address.OriginalString;
                    client.AllowedImpersonationLevel = this.impersonationLevel;
                    if (timeout.HasValue)
                    {
                        client.Binding.SendTimeout = TimeSpan.FromMilliseconds(timeout.Value);
                        client.Binding.ReceiveTimeout = TimeSpan.FromMilliseconds(timeout.Value);
                    }

                    returnValue = method(client);
                }
                catch (TimeoutException e)
                {
                    Log.TraceErr("TimeoutException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e, CommunicationErrorType.TimeOut);
                }
                catch (EndpointNotFoundException e)
                {
                    Log.TraceErr("EndpointNotFoundException caught: {0}", e.Message);
                    this.isFaulted = true;
                    throw new CommunicationException(e.Message, e);
                }
                catch (FaultException e)
                {
                    Log.TraceErr("FaultException caught: {0} {1}", e.Message, e.StackTrace);
                    throw new DataSourceException(e.Message, e);
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    Log.TraceErr("CommunicationException caught: {0}", e.Message);
                    this.isFaulted = true;
                    throw new CommunicationException(e.Message, e);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    // Mono's net.tcp transport reports an unreachable service as a bare socket error.
                    Log.TraceErr("SocketException caught: {0}", e.Message);
                    this.isFaulted = true;
                    throw new CommunicationException(e.Message, e);
                }
                catch (ObjectDisposedException e)
                {
                    Log.TraceErr("ObjectDisposedException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e);
                }
                finally
                {
                    CloseClient((IWcfClient)client);
                }
            }

            Log.TraceEntryExit("{0} returning", fnName);
            return returnValue;
        }
    }
}
