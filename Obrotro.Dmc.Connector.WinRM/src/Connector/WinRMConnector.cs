/*
 * Runs WS-Management Invoke calls and WQL enumerations against one remote desktop address through
 * the WSMan automation COM API, and turns COM failures into the program's own exception types.
 * Each call runs inside an impersonation context, builds a fresh session on a port taken from a
 * static port list, and releases the COM objects it creates. All threads using an instance share
 * currentPortIndex and callWithPortSuccess under currentPortLock. On certain connection errors
 * TryAnotherPort moves the index so the calling loop retries on the next port, and the first
 * successful call fixes the index for the rest of the instance's life. WQL queries pass through
 * WinRMQueryThrottle, which is handed WinRMWqlQueryExecute as the delegate that does the
 * enumeration. The constructors choose the authentication: basic user name and password, the
 * caller's identity, or Negotiate with domain credentials.
 */
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Resources.Connector.WinRM;
using Interop.WSManAutomation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using Unity;
using System.Globalization;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// Contains client code to connect to desktops using WinRM using SDK
    /// (WSManAutomation.dll interop)
    /// </summary>
    public class WinRMConnector : IWinRMConnector
    {
        // WinRM constants
        private const string WqlCimv2ResourceUri = "http://schemas.microsoft.com/wbem/wsman/1/wmi/root/cimv2/*";
        /// <summary>
        /// Dialect passed to Enumerate so the WQL query text is read as WQL.
        /// </summary>
        private const string WqlDialectResource = "http://schemas.microsoft.com/wbem/wsman/1/WQL";
        /// <summary>
        /// Session flag bits, OR-ed into sessionFlags and passed to WSMan CreateSession.
        /// CreateSession also tests the Basic and Negotiate bits itself to decide whether to build
        /// connection options.
        /// </summary>
        private const int WSManFlagCredUserNamePassword = 0x1000;
        private const int WSManFlagUseNegotiate = 0x20000;
        private const int WSManFlagUseBasic = 0x40000;
        private const int WSManFlagUseKerberose = 0x80000;
        private const int WSManFlagNoEncryption = 1048576;      // (20) - Skip encryption.

        // Known WinRM COM errors
        // For complete list of errors: http://msdn.microsoft.com/en-us/library/windows/desktop/aa382914.aspx
        private const int ComHttpUrlUnavailableError = unchecked((int)0x80338113);
        /// <summary>
        /// COM HRESULTs that ConvertComException maps to specific messages. The first three, plus
        /// ComWinRMTimeout on older OS versions, also make TryAnotherPort retry on another port.
        /// </summary>
        private const int ComHttpBadRequestError = unchecked((int)0x80338171);
        private const int ComCannotConnectToRemoteHostError = unchecked((int)0x80338012);
        private const int ComConnectionToRemoteHostRefusedError = unchecked((int)0x80338112);
        private const int ComWinRMTimeout = unchecked((int)0x80338126);               // December 2014 - Changed from 0x803380fa to 80338126
        private const int ComClientTimeout = unchecked((int)0x80338029);
        private const int ComResultPacketError = unchecked((int)0x80338173);
        private const int ComNotFoundError = unchecked((int)0x8007054F);
        private const int ComResourceNotFoundError = unchecked((int)0x80338000);
        private const int ComCannotProcessFilter = unchecked((int)0x8033801A);
        private const int ComAccessDeniedError = unchecked((int)0x80338104);
        private const int ComMaxEnvelopeSizeReached = unchecked((int)0x80338048);

        private const int FlagForceCreateNamespace = 4;
        /// <summary>
        /// Target desktop. Its Address gives the host for the session URL and the key for the query
        /// throttle, and its Version feeds osVersion.
        /// </summary>
        private readonly ConnectorAddress address;
        private readonly IUserImpersonator impersonator;
        private readonly int timeoutMs;
        private readonly string explicitUserName;
        private readonly string explicitPassword;
        /// <summary>
        /// Bits chosen by the constructor. Basic takes precedence over Negotiate in CreateSession,
        /// and with neither bit set no connection options are passed.
        /// </summary>
        private readonly int sessionFlags;
        private readonly SecureString securePassword;
        private readonly Version osVersion;
        /// <summary>
        /// Per-instance index into the static winrmPorts list. It is only read or written under
        /// currentPortLock.
        /// </summary>
        private int currentPortIndex;
        /// <summary>
        /// Set once, after the first successful call. From then on TryAnotherPort never moves
        /// currentPortIndex, so every later call on this instance uses that port.
        /// </summary>
        private bool callWithPortSuccess;
        /// <summary>
        /// Shared by all instances and filled once by the static constructor, so configuration
        /// changes are not seen after it has run.
        /// </summary>
        private static readonly List<int> winrmPorts;

        /// <summary>
        /// Runs once before first use. It registers WSManClass as the IWSManEx2 implementation and
        /// reads the port list a single time.
        /// </summary>
        static WinRMConnector()
        {
            Dependencies.Default.RegisterType<IWSManEx2, WSManClass>();
            winrmPorts = ConfiguredWinRMPorts;
        }

        /// <summary>
        /// Parses the comma-separated "Connector.WinRM.Ports" setting, keeping entries that parse
        /// as integers in their written order. For example, "5986, 5985,x" gives [5986, 5985]:
        /// Int32.TryParse accepts the surrounding spaces, and "x" and empty entries are skipped
        /// without a message. Duplicates are kept.
        /// </summary>
        private static List<int> ConfiguredWinRMPorts
        {
            get
            {
                var ports = new List<int>();
                var portsSetting = ConfigStore.GetStringValue("Connector.WinRM.Ports");
                int validPortsNumber = 0;

                if (portsSetting != null)
                {
                    var parts = portsSetting.Split(',');
                    for (int i = 0;i < parts.Length;i++)
                    {
                        if (!String.IsNullOrEmpty(parts[i]))
                        {
                            string s = parts[i];
                            int portNumber;
                            if (Int32.TryParse(s, out portNumber))
                            {
                                ports.Add(portNumber);
                                validPortsNumber++;
                            }
                        }
                    }
                    // An error is logged and recorded only when the setting exists but yields no
                    // port. A missing setting falls back quietly.
                    if (validPortsNumber == 0)
                    {
                        var msgToLog = String.Format(CultureInfo.CurrentCulture, ErrorMessages.WrongWinRMPortsInConfig, portsSetting);
                        Log.TraceErr(msgToLog);
                        EventLogger.RecordEvent(EventLogEntry.ConfigurationError, msgToLog);
                    }
                }

                // Fallback order matters, because index 0 (5985) is tried first and 80 only after
                // a retryable error.
                if (validPortsNumber == 0)
                {
                    ports.Add(5985);
                    ports.Add(80);
                }
                return ports;
            }
        }

        private readonly object currentPortLock = new object();

        /// <summary>
        /// Basic authentication with an explicit user name and plain password. NullImpersonator
        /// means calls run under the current identity, and osVersion comes from the address.
        /// </summary>
        public WinRMConnector(ConnectorAddress address, string userName, string password, int timeoutMS)
        {
            this.address = address;
            this.impersonator = new NullImpersonator();
            this.explicitUserName = userName;
            this.explicitPassword = password;

            this.sessionFlags = WSManFlagUseBasic | WSManFlagCredUserNamePassword;
            this.timeoutMs = timeoutMS;
            this.osVersion = address.Version;
        }

        /// <summary>
        /// With enableKerberosEncryption true the flags start at 0, so no authentication bit is set
        /// and CreateSession passes null connection options. Otherwise only WSManFlagNoEncryption
        /// is set.
        /// </summary>
        public WinRMConnector(ConnectorAddress address, IUserImpersonator userImpersonator, int timeoutMS, bool enableKerberosEncryption)
        {
            this.address = address;
            this.impersonator = userImpersonator;
            this.timeoutMs = timeoutMS;
            this.sessionFlags = enableKerberosEncryption ? 0 : WSManFlagNoEncryption;      //Do not skip encryption i.e. disable encryption for Kerberos authentication
            this.osVersion = address.Version;
        }

        public WinRMConnector(ConnectorAddress address, IUserImpersonator userImpersonator, string userName, SecureString password, string domain, int timeoutMS) : this(address, userImpersonator, timeoutMS, true)
        {
            if (password != null)
            {
                if (!String.IsNullOrEmpty(domain))     // Fallback to the kerberos method if impersonation fails i.e. password is null and domain is empty.
                {
                    Log.TraceMsg("Domain of the logged in user: {0}", domain);
                    this.explicitUserName = domain + "\\" + userName;
                    this.securePassword = password;
                    this.sessionFlags |= WSManFlagUseNegotiate | WSManFlagCredUserNamePassword;
                }
            }
        }

        /// <summary>
        /// Create a WinRM session for the desktop
        /// </summary>
        private IWSManSession CreateSession(ref int portTryIndex)
        {
            // Uses the instance timeoutMs for the session.
            return CreateSession(ref portTryIndex, null);
        }

        /// <summary>
        /// Builds a new session for the current port and reports the index it used through
        /// portTryIndex. The returned session belongs to the caller, which must release it. A null
        /// timeout means the instance's timeoutMs.
        /// </summary>
        private IWSManSession CreateSession(ref int portTryIndex, int? timeout)
        {
            IWSManEx2 mgr = null;
            IWSManConnectionOptions connOptions = null;

            // Form the URL where WS-Management service should be listening
            UriBuilder hostWithPort = new UriBuilder(this.address.Address);

            // The index is read and copied under the lock. TryAnotherPort later compares the copy
            // with currentPortIndex to tell whether another thread has already moved on.
            lock (this.currentPortLock)
            {
                // currentPortIndex may change while we are calling it while
                // creating session and then talking to it. portTryIndex
                // value allows us to know what port index was in fact used
                portTryIndex = this.currentPortIndex;
                hostWithPort.Port = winrmPorts[this.currentPortIndex];
            }

            try
            {
                Log.TraceMsg("WinRMConnector.HostWithPort : {0}", hostWithPort);
                // A fresh manager is resolved for every session and released in the finally block
                // below.
                mgr = Dependencies.Current.Resolve<IWSManEx2>();

                // Basic Authentication
                if ((this.sessionFlags & WSManFlagUseBasic) == WSManFlagUseBasic)
                {
                    // Basic branch: the plain stored password is set directly on the connection
                    // options.
                    connOptions = (IWSManConnectionOptions)mgr.CreateConnectionOptions();

                    connOptions.UserName = this.explicitUserName;
                    connOptions.Password = this.explicitPassword;
                }
                else if ((this.sessionFlags & WSManFlagUseNegotiate) == WSManFlagUseNegotiate)
                {
                    // Negotiate branch, reached only when the Basic bit is clear. The password is
                    // taken from the SecureString given to the Negotiate constructor.
                    Log.TraceMsg("CreateSession: NTLM auth");

                    connOptions = (IWSManConnectionOptions)mgr.CreateConnectionOptions();

                    connOptions.UserName = this.explicitUserName;
                    //Retrieve the password from the secure string.
                    IntPtr bstr = IntPtr.Zero;
                    try
                    {
                        // Converts the SecureString to an unmanaged BSTR so it can be read as a
                        // string for the COM Password property.
                        bstr = Marshal.SecureStringToBSTR(securePassword);
                        string password = Marshal.PtrToStringUni(bstr);
                        connOptions.Password = password;
                    }
                    catch (OutOfMemoryException e)
                    {
                        Log.TraceMsg("CreateSession: exception {0} in extracting the password", e);
                        throw;
                    }
                    finally
                    {
                        if (IntPtr.Zero != bstr)
                        {
                            // The unmanaged buffer is zeroed and freed whether or not the
                            // assignment succeeded.
                            Marshal.ZeroFreeBSTR(bstr);
                        }
                    }

                }
                // Local System (Default)
                //     SDK (already be initialized) logs in using local system account. Works in all modes.

                IWSManSession session = (IWSManSession)mgr.CreateSession(
                        hostWithPort.Uri.OriginalString,
                        this.sessionFlags, // flags
                        connOptions); // connection options

                // For example, timeout 5000 sets 5000 ms, and null falls back to the constructor's
                // timeoutMS.
                session.Timeout = (timeout == null) ? this.timeoutMs : (int)timeout;

                return session;
            }
            finally
            {
                // The manager and options are released once the session is built or creation
                // fails. The session itself is not released here.
                if (mgr != null && Marshal.IsComObject(mgr))
                {
                    // Explicitly release COM object. Ref. counting may misbehave in case of exceptions.
                    Marshal.ReleaseComObject(mgr);
                }
                if (connOptions != null && Marshal.IsComObject(connOptions))
                {
                    Marshal.ReleaseComObject(connOptions);
                }
            }
        }

        /// <summary>
        /// The DesktopServiceAddress including local vs remote and any customizations
        /// </summary>
        public ConnectorAddress ServiceAddress
        {
            get
            {
                return this.address;
            }
        }

        /// <summary>
        /// Decides whether the caller's loop should run again after a COMException. For example,
        /// with ports [5985, 80], a thread that failed on index 0 with ComHttpUrlUnavailableError
        /// moves currentPortIndex to 1 and gets true. If it then fails on index 1, the index wraps
        /// to 0 and it gets false, so the caller rethrows.
        /// </summary>
        private bool TryAnotherPort(COMException comException, ref int portTryIndex)
        {
            bool callWithAnotherPort = false;
            lock (this.currentPortLock)
            {
                // Call is successful already, port has been set
                if (this.callWithPortSuccess) return portTryIndex != this.currentPortIndex;
            }

            // Any other error code falls through and returns false, so the caller rethrows it.
            switch (comException.ErrorCode)
            {
                // A few conditions apply here: we are checking COM error codes and looking for specific cases when we know for sure that
                // we are taking a wrong port. As such, we retry on the other port for these errors: HttpUrlUnavailable, HttpBadRequest, ConnectionToRemoteHostRefused.
                // One thing to note is that we will retry on the second port in the case of a timeout if the VDA is 5.6 (2008R2).
                case ComHttpUrlUnavailableError:
                case ComHttpBadRequestError:
                case ComConnectionToRemoteHostRefusedError:
                // A timeout counts as a wrong-port sign only when the OS version is known and its
                // major number is 5 or less. With a null version a timeout is never retried.
                case ComWinRMTimeout when this.osVersion != null && this.osVersion.Major <= 5:
                    // Checked again inside the lock, since another thread may have succeeded
                    // between the two lock sections.
                    lock (this.currentPortLock)
                    {
                        // Call is successful already, port has been set from other thread, use it
                        if (this.callWithPortSuccess) return portTryIndex != this.currentPortIndex;

                        // Equal indexes mean this thread is the first to fail on the current port,
                        // so it advances the shared index.
                        if (this.currentPortIndex == portTryIndex)
                        {
                            // No one else retried port yet, update it
                            ++this.currentPortIndex;
                            // Wrapping to 0 resets the shared index for later calls, but this call
                            // gives up, because all ports have been tried.
                            if (this.currentPortIndex >= winrmPorts.Count)
                            {
                                this.currentPortIndex = 0;       // All ports are exhausted, rewind to the first one
                            }
                            else
                            {
                                callWithAnotherPort = true;
                            }
                        }
                        else if (this.currentPortIndex > portTryIndex)    // Other thread has already retried another port, try the new port for this thread
                        {
                            callWithAnotherPort = true;
                        }
                    }
                    break;
            }
            return callWithAnotherPort;
        }

        /// <summary>
        /// Function to talk to WinRM on the virtual desktop and invokes it
        /// </summary>
        /// <param name="uri">The resource URI to connect to</param>
        /// <param name="method">The method type for which query needs to be excuted</param>
        /// <param name="xmlInput">The XML intut string for the query</param>
        /// <param name="flags">Flag to pass to the Invoke, ArgExist - 0 (input arg) ,ArgNoExist = 1 </param>
        /// <returns>XML o/p string IWSManResourceLocator::xml</returns>
        public string WinRMInvoke(string uri, string method, string xmlInput, int flags)
        {
            // flags and the other arguments go through unchanged, and a null timeout selects the
            // instance timeout.
            return WinRMInvoke(uri, method, xmlInput, flags, null);
        }

        /// <summary>
        /// Runs one Invoke on the remote WinRM service and retries across ports as TryAnotherPort
        /// allows. It returns the response XML and maps failures to the program's exception types.
        /// </summary>
        public string WinRMInvoke(string uri, string method, string xmlInput, int flags, int? timeout)
        {

            Log.TraceEntryExit("WinRmInvoke called");

            Log.TraceMsg("URI: {0}", uri);
            Log.TraceMsg("Method: {0}", method);
            Log.TraceMsg("XmlInput: {0}", xmlInput);
            Log.TraceMsg("Flags: {0}", flags);

            string xmlOutput = null;

            try
            {
                // Until we find a working port
                using (this.impersonator.CreateContext())
                {
                    bool callAnotherPort = true;
                    // Only a starting value: CreateSession overwrites it with the index actually
                    // used on each pass.
                    int portTryIndex = 0;

                    // Runs once on success and once more for each retryable failure. A
                    // non-retryable error leaves through the rethrow below.
                    while (callAnotherPort)
                    {
                        callAnotherPort = false;

                        IWSManSession session = null;
                        try
                        {
                            // The session is created again here because port may have changed on previous iteration
                            session = CreateSession(ref portTryIndex, timeout);
                            // WSMan's Invoke takes the action name first and the resource URI
                            // second.
                            xmlOutput = session.Invoke(method, uri, xmlInput, flags);


                            // Only the first success in the instance's life records its index, and
                            // later successes leave it alone.
                            lock (this.currentPortLock)
                            {
                                if (!this.callWithPortSuccess)	// One time update
                                {
                                    this.callWithPortSuccess = true;
                                    this.currentPortIndex = portTryIndex;
                                }
                            }

                            Log.TraceMsg("WinRM session Invoke successful");
                        }
                        catch (COMException e)
                        {
                            // A COMException that is not retried is rethrown raw and converted by
                            // the outer catch.
                            callAnotherPort = TryAnotherPort(e, ref portTryIndex);

                            if (!callAnotherPort)
                            {
                                throw;
                            }

                        }
                        finally
                        {
                            // The session is released on every pass, including failed ones, before
                            // a retry builds a new one.
                            if (session != null && Marshal.IsComObject(session))
                            {
                                // Explicitly release COM object. Ref. counting may misbehave in case of exceptions.
                                Marshal.ReleaseComObject(session);
                            }
                        }
                    }
                }
            }
            catch (FileNotFoundException e)
            {
                // Misleading returned error code by WinRM on a virtual desktop when the requested
                // xml o/p type is incorrect
                Log.TraceErr("WinRmInvoke: FileNotFoundException caught: error is: {0} ", e.Message);
                // A FileNotFoundException is wrapped so callers see a communication failure
                // instead of a missing file.
                throw new CommunicationException("Unable to locate requested desktop", e);
            }
            catch (COMException e)
            {
                Log.TraceErr("WinRmInvoke: COMException caught: message is: {0} , errorCode is: {1} ", e.Message, e.ErrorCode);
                // The thrown exception is the mapped one from ConvertComException, with the
                // original as its inner exception.
                throw ConvertComException(e);
            }
            catch (UnauthorizedAccessException e)
            {
                Log.TraceErr("WinRmInvoke: UnauthorizedAccessException caught {0}.", e);
                throw;
            }
            catch (NullReferenceException nre)
            {
                Log.TraceErr("WinRmInvoke: NullReferenceException caught.");
                // A NullReferenceException is wrapped as a CommunicationException that keeps its
                // message.
                throw new CommunicationException(nre.Message, nre);
            }
            catch (Exception e)
            {
                Log.TraceErr("WinRmInvoke: Exception caught: error is: {0} ", e.Message);
                // Other failures, including those from CreateContext, are logged and propagate
                // unchanged.
                throw;
            }

            Log.TraceEntryExit("WinRmInvoke returning");
            // Holds the output of the pass that succeeded. Any failure has already thrown.
            return xmlOutput;
        }

        /// <summary>
        /// Function to talk to WinRM on the virtual desktop, performing a WMI query
        /// </summary>
        /// <param name="query">Wql query</param>
        /// <param name="wqlUri">Wql uri</param>
        /// <returns>Result of query as a collection of strings</returns>
        public Collection<string> WinRMWqlQuery(string query, string wqlUri)
        {
            // A null refresh interval is passed on to the throttle.
            return WinRMWqlQuery(query, wqlUri, null);
        }

        /// <summary>
        /// The query goes through a throttle object shared per desktop address string and query
        /// text. Result strings come back from the throttle and are copied into a Collection.
        /// </summary>
        public Collection<string> WinRMWqlQuery(string query, string wqlUri, int? refreshIntervalInSec)
        {
            Log.TraceEntryExit("WinRmWqlQuery called");
            Log.TraceMsg("query: {0}", query);
            Log.TraceMsg("wqlUri: {0}", wqlUri);

            WinRMQueryThrottle throttle =
                WinRMQueryThrottle.Get(this.address.Address.OriginalString, query);

            // The throttle gets WinRMWqlQueryExecute as its invoker, together with the query, URI,
            // instance timeout and refresh interval.
            List<string> result = throttle.ExecuteQuery(query, wqlUri,
                this.timeoutMs,
                refreshIntervalInSec,
                new WinRMQueryThrottle.WinRMQueryInvoker(this.WinRMWqlQueryExecute));

            Collection<string> resultCollection = new Collection<string>();
            foreach (string resultAsString in result)
            {
                resultCollection.Add(resultAsString);
            }

            Log.TraceEntryExit("WinRmWqlQuery returning");
            return resultCollection;
        }

        /// <summary>
        /// Does the actual WQL enumeration, with the same port-retry loop and exception mapping as
        /// WinRMInvoke. Sessions always use the instance timeoutMs, and each result item is
        /// returned as one string in enumeration order.
        /// </summary>
        private List<string> WinRMWqlQueryExecute(string query, string wqlUri)
        {
            Log.TraceEntryExit("WinRMWqlQueryExecute called");
            List<string> resultList = new List<string>();

            try
            {
                // Until we find a working port
                using (this.impersonator.CreateContext())
                {
                    bool callAnotherPort = true;

                    int portTryIndex = 0;
                    while (callAnotherPort)
                    {
                        callAnotherPort = false;

                        IWSManEnumerator enumerator = null;
                        IWSManSession session = null;
                        try
                        {
                            // The session is created again here because port may have changed on previous iteration
                            session = CreateSession(ref portTryIndex);

                            // The enumeration flags are 0, and the query is read in the WQL
                            // dialect against wqlUri.
                            enumerator = (IWSManEnumerator)session.Enumerate(wqlUri, query, WqlDialectResource, 0);

                            // Success is recorded as soon as Enumerate returns, before any item is
                            // read. A later read failure therefore sees callWithPortSuccess
                            // already set, and with the same index it is not retried.
                            lock (this.currentPortLock)
                            {
                                if (!this.callWithPortSuccess)	// One time update
                                {
                                    this.callWithPortSuccess = true;
                                    this.currentPortIndex = portTryIndex;
                                }
                            }

                            // Reads items until the stream ends. An empty result gives an empty
                            // list.
                            while (!enumerator.AtEndOfStream)
                            {
                                resultList.Add(enumerator.ReadItem());
                            }

                            Log.TraceMsg("WinRmWqlQuery: Enumeration successful");
                        }
                        catch (COMException e)
                        {
                            callAnotherPort = TryAnotherPort(e, ref portTryIndex);

                            if (!callAnotherPort)
                            {
                                throw;
                            }
                        }
                        finally
                        {
                            if (session != null && Marshal.IsComObject(session))
                            {
                                // Explicitly release COM object. Ref. counting may misbehave in case of exceptions.
                                Marshal.ReleaseComObject(session);
                            }
                            // Both the session and the enumerator are released on every pass.
                            if (enumerator != null && Marshal.IsComObject(enumerator))
                            {
                                // Explicitly release COM object. Ref. counting may misbehave in case of exceptions.
                                Marshal.ReleaseComObject(enumerator);
                            }
                        }
                    }
                }
            }
            catch (FileNotFoundException e)
            {
                Log.TraceErr("WinRmWqlQuery: FileNotFoundException caught: error is: {0} ", e.Message);
                throw new CommunicationException("Unable to locate requested desktop", e);
            }
            catch (COMException e)
            {
                Log.TraceErr("WinRmWqlQuery: COMException caught: message is: {0} , errorCode is: {1} ", e.Message, e.ErrorCode);
                throw ConvertComException(e);
            }
            catch (UnauthorizedAccessException)
            {
                Log.TraceErr("WinRmWqlQuery: UnauthorizedAccessException caught.");
                throw;
            }
            catch (NullReferenceException nre)
            {
                Log.TraceErr("WinRmWqlQuery: NullReferenceException caught.");
                throw new CommunicationException(nre.Message, nre);
            }
            catch (Exception e)
            {
                Log.TraceErr("WinRmWqlQuery: Excpetion caught {0}", e);
                throw;
            }

            Log.TraceEntryExit("WinRmWqlQueryExecute returning");
            return resultList;
        }

        /// <summary>
        /// Maps known WinRM COM error codes to the program's exceptions, each keeping the
        /// COMException as inner where it has one. Access denied becomes
        /// UnauthorizedAccessException, and the not-found codes become a bare NotFoundException.
        /// The envelope-size and unknown codes become DataSourceException carrying the code and
        /// message.
        /// </summary>
        private static Exception ConvertComException(COMException exception)
        {
            switch (exception.ErrorCode)
            {
                case ComConnectionToRemoteHostRefusedError:
                    var error = String.Format(CultureInfo.CurrentCulture,
                        "Unable to connect to WinRM on the virtual desktop. Verify that WinRM is configured on the desktop. Error code: {0}",
                        exception.ErrorCode);
                    return new CommunicationException(error, exception);

                case ComCannotConnectToRemoteHostError:
                    var connErrorMessage =
                        String.Format(CultureInfo.CurrentCulture,
                                      "Unable to connect to WinRM on the virtual desktop. Verify that WinRM is configured on the desktop, and is listening on the correct port. Error code: {0}",
                                      exception.ErrorCode);
                    throw new CommunicationException(connErrorMessage, exception);

                case ComWinRMTimeout:
                case ComClientTimeout:
                    var timeError = String.Format(CultureInfo.CurrentCulture,
                        "WinRM timeout. Verify that the desktop is running. Error code: {0}",
                        exception.ErrorCode);
                    return new CommunicationException(timeError, exception);

                case ComHttpUrlUnavailableError:
                case ComHttpBadRequestError:
                    var genError = String.Format(CultureInfo.CurrentCulture,
                        "Unable to connect to WinRM on the virtual desktop. Verify that WinRM is configured on the desktop, and is listening on the correct port. Error code: {0}",
                        exception.ErrorCode);
                    return new CommunicationException(genError, exception);

                case ComResultPacketError:
                    var resultError = String.Format(CultureInfo.CurrentCulture,
                        "WinRM returned an error. Verify that WinRM is configured on the desktop, and is listening on the correct port. Error code: {0}",
                        exception.ErrorCode);
                    return new CommunicationException(resultError, exception);

                case ComNotFoundError:
                case ComResourceNotFoundError:
                case ComCannotProcessFilter:
                    // The resource, not-found and unprocessable-filter codes all give the same
                    // NotFoundException, with no message or inner exception.
                    return new NotFoundException();

                case ComAccessDeniedError:
                    var accessError = String.Format(CultureInfo.CurrentCulture,
                        "You are not authorized to perform this operation. Verify that WinRM actions are enabled for this user. Error code: {0}",
                        exception.ErrorCode);
                    return new UnauthorizedAccessException(accessError, exception);

                // The envelope-size error uses a fixed message from ErrorMessages but keeps the
                // raw code and COM message in StatusCode and StatusName.
                case ComMaxEnvelopeSizeReached:
                    var exceptionMaxEnvelopeSize = new DataSourceException(ErrorMessages.MaxEnvelopeSizeError, exception);
                    exceptionMaxEnvelopeSize.StatusCode = exception.ErrorCode;
                    exceptionMaxEnvelopeSize.StatusName = exception.Message;
                    return exceptionMaxEnvelopeSize;

                // Any other code keeps the COM message and code in the DataSourceException.
                default:
                    var exceptionGeneric = new DataSourceException(exception.Message, exception);
                    exceptionGeneric.StatusCode = exception.ErrorCode;
                    exceptionGeneric.StatusName = exception.Message;
                    return exceptionGeneric;
            }
        }

        public Collection<string> WinRMWqlQuery(string query)
        {
            // Runs against the cimv2 WMI namespace URI with no refresh interval.
            return WinRMWqlQuery(query, WqlCimv2ResourceUri);
        }

        /// <summary>
        /// Affects only a throttle already present for this address and query.
        /// </summary>
        public void InvalidateWinRMQueryCache(string query)
        {
            WinRMQueryThrottle throttle =
                WinRMQueryThrottle.Find(this.address.Address.OriginalString, query);

            // Find gives null when no throttle exists, and then nothing happens.
            if (throttle != null)
            {
                // The instance timeoutMs is passed to the throttle's invalidation.
                throttle.InvalidateCache(this.timeoutMs);
            }
        }

        /// <summary>
        /// Standard dispose pattern. Dispose(bool) is empty because COM objects are released inside
        /// each call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        private class NullImpersonator : IUserImpersonator
        {
            public System.Security.Principal.WindowsIdentity User
            {
                get { return System.Security.Principal.WindowsIdentity.GetCurrent(); }
            }

            public IDisposable CreateContext()
            {
                return new NullImpersonationContext();
            }
        }

        /// <summary>
        /// Context returned by NullImpersonator. Disposing it does nothing.
        /// </summary>
        private class NullImpersonationContext : IDisposable
        {
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
            }
        }
    }
}
