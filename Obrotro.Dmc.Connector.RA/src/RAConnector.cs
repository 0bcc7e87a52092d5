using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Resources.Connector.RA;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// This connector class allows to initiate a Remote Assistance session.
    /// </summary>
    public partial class RAConnector : IRAConnector
    {
        // Error code returned when the service on the target machine is not available.
        private const int CouldNotRetrieveComClassFactory = -2147023174; // Service not installed or not enabled

        // Error code returned when the target machine is not logged on.
        private const int CouldNotRetrieveComClassFactoryNoLogOn = -2147467238; // No one logged on

        // Error code returned when the class is not registered on the target machine.
        private const int RetrievingRemoteComClassFactoryFailed = -2147221164; // REGDB_E_CLASSNOTREG - Retrieving class factory on remote machine failed

        // Error code returned when the ticket file already exists.
        private const int DirectoryOrFileAlreadyExists = -2147024814; // 0x80070052

        // Error code returned when access is blocked by group policy.
        private const int BlockedByGroupPolicy = -2147023636; // 0x800704EC

        private ConnectorAddress address;

        private readonly IUserImpersonator impersonator;

        /// <summary>
        /// C-tor taking the user impersonator used for remote calls.
        /// </summary>
        /// <param name="userImpersonator"></param>
        public RAConnector(IUserImpersonator userImpersonator)
        {
            this.impersonator = userImpersonator;
        }

        private static bool IsIPv4Address(string ipAddress)
        {
            const string IPPattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\" +
                                     @".([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
            var reg = new Regex(IPPattern, RegexOptions.ExplicitCapture | RegexOptions.Singleline);
            return reg.IsMatch(ipAddress);
        }

        /// <summary>
        /// Parses response from the RA machine.
        /// </summary>
        /// <param name="buffer">
        /// The buffer.
        /// </param>
        /// <returns>
        /// The parsed response from the RA machine.
        /// </returns>
        /// <exception cref="Obrotro.Dmc.Common.DataSourceException">
        /// Invalid responses from the RA machine
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Unrecognized element
        /// </exception>
        private static string ParseRAXMLResponse(string buffer, string fqdn)
        {
            string szRCIPs = "";
            string szRAId = null, szRAPassword = null, szConnectionString = null;
            var sr = new StringReader(buffer);
            var reader = XmlReader.Create(sr);
            // Accepts only the names E, A, L, C and T, plus nodes whose name is empty, such as
            // text and whitespace. Any other element name aborts the parse with ArgumentException.
            while (reader.Read())
            {
                switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                {
                    case "A":
                        reader.MoveToAttribute("KH");
                        szRAPassword = reader.Value;
                        reader.MoveToAttribute("ID");
                        szRAId = reader.Value;

                        break;
                    // Each L element adds one "host:port" entry, and entries keep their document
                    // order. An IPv4 value in N is used as given. Any other value is replaced by
                    // the fqdn argument, so a client can still resolve it.
                    case "L":
                        reader.MoveToAttribute("N");
                        string tmp = reader.Value;
                        if (IsIPv4Address(tmp))
                        {
                            if (szRCIPs.Length > 0)
                            {
                                szRCIPs += ";"; // multiple addresses are separated by semi-colon
                            }

                            szRCIPs += reader.Value;
                            reader.MoveToAttribute("P");
                            szRCIPs += ":" + reader.Value;
                        }
                        else
                        {
                            if (szRCIPs.Length > 0)
                            {
                                szRCIPs += ";"; // multiple addresses are separated by semi-colon
                            }

                            szRCIPs += fqdn;
                            reader.MoveToAttribute("P");
                            szRCIPs += ":" + reader.Value;
                        }
                        break;
                    case "E":
                        break;
                    case "C": // &lt;C&gt;&lt;T SID=&quot;0&quot;&gt;&lt;/T&gt;&lt;/C&gt;
                        break;
                    case "T": // &lt;T SID=&quot;0&quot;&gt;&lt;/T&gt;
                        break;
                    case "": // End element
                        break;
                    default:
                        throw new ArgumentException(ErrorMessages.RAUnrecognisedElement);
                }
            }

            sr.Close();
            reader.Close();

            // All three values must have been seen in the response. Otherwise the ticket cannot be
            // built and DataSourceException is raised.
            if (szRCIPs == null || szRAId == null || szRAPassword == null)
            {
                throw new DataSourceException(ErrorMessages.RAIncompleteTicketParams);
            }

            // build connection string.
            szConnectionString = String.Format(
                CultureInfo.InvariantCulture,
                "{0},{1},{2},*,{3},*,*,{4}",
                "65538", // HC_ConnMachineToMachine = 0x00010002
                "1", // RA_QUERYDESKTOPINFO = 1
                szRCIPs,
                szRAId,
                szRAPassword);

            return szConnectionString;
        }

        private static string GenerateIncidentFileContents(string userName, string ticket)
        {
            // The user name and the ticket are placed into attribute values with XML special
            // characters escaped.
            const string IncidentFormat = @"<?xml version=""1.0"" ?><UPLOADINFO TYPE=""Escalated"">" +
                                          @"<UPLOADDATA USERNAME=""{0}"" RCTICKET=""{1}"" RCTICKETENCRYPTED=""0""" +
                                          @" PassStub="""" L=""0"" /></UPLOADINFO>";

            string incident = String.Format(
                CultureInfo.InvariantCulture,
                IncidentFormat,
                System.Security.SecurityElement.Escape(userName),
                System.Security.SecurityElement.Escape(ticket));
            return incident;
        }
        /// <summary>
        /// Initiates a Remote Assistance session.
        /// </summary>
        /// <param name="host">Contains the target machine IP address or FQDN to be used in the connection</param>
        /// <param name="osType">The windows operating system</param>
        /// <returns>The connection objects XML which is returned to the client.</returns>
        /// <exception cref="Obrotro.Dmc.Common.NotFoundException">No user found.</exception>
        /// <exception cref="Obrotro.Dmc.Common.CommunicationException">The ticket file already exists.</exception>
        /// <exception cref="System.NotSupportedException">OS not supported by Remote Assistance</exception>
        /// <exception cref="Obrotro.Dmc.Common.DataSourceException">Could not create your incident.</exception>
        public string InitRASessionWithHost(string host, OSType osType)
        {
            // The address is replaced on every call, so ServiceAddress reflects the host of the
            // most recent attempt. UriKind.Relative accepts a bare IP address or FQDN without a
            // scheme.
            this.address = new ConnectorAddress(new Uri(host, UriKind.Relative));

            using (this.impersonator.CreateContext())
            {
                string connectionString = "";
                string username = "";
                switch (osType)
                {
                    case OSType.OSXPW2K3:
                        // XP and Server 2003 require to call HelpAssistant
                        HelpServiceTypeLib.IPCHService pchService = null;
                        HelpServiceTypeLib.IPCHCollection rsiCollection = null;
                        try
                        {
                            Type serviceType = Type.GetTypeFromCLSID(helpServiceClassId, host);
                            pchService = (HelpServiceTypeLib.IPCHService)Activator.CreateInstance(serviceType);
                            rsiCollection = pchService.RemoteUserSessionInfo();

                            // Only the first session in the collection is used, even when several
                            // users are logged on.
                            if (rsiCollection.Count > 0)
                            {
                                var sessionInfo = (HelpServiceTypeLib.ISAFSession)rsiCollection[0];
                                var pbUserBlob = String.Empty;
                                username = sessionInfo.DomainName + @"\" + sessionInfo.UserName;
                                connectionString = pchService.RemoteConnectionParms(
                                    sessionInfo.UserName,
                                    sessionInfo.DomainName,
                                    (int)sessionInfo.SessionID,
                                    pbUserBlob);
                            }
                            else
                            {
                                throw new NotFoundException(ErrorMessages.RANoUserLogin);
                            }
                        }
                        catch (COMException ex)
                        {
                            if (ex.ErrorCode == CouldNotRetrieveComClassFactory)
                            {
                                throw new NotFoundException(ex.Message);
                            }

                            if (ex.ErrorCode == DirectoryOrFileAlreadyExists)
                            {
                                throw new CommunicationException(ex.Message);
                            }
                            if (ex.ErrorCode == RetrievingRemoteComClassFactoryFailed)
                            {
                                throw new NotSupportedException(ex.Message);
                            }
                            // Group-policy blocking is mapped to UnauthorizedAccessException only
                            // on this path. The Vista+ path has no such mapping, so the same code
                            // ends up as DataSourceException there.
                            if (ex.ErrorCode == BlockedByGroupPolicy)
                            {
                                throw new UnauthorizedAccessException(ex.Message);
                            }
                            throw new DataSourceException(ex.Message);
                        }
                        finally
                        {
                            // Release errors are only logged. This keeps them from replacing an
                            // exception that is already propagating out of the try block.
                            try
                            {
                                // Memory leak prevention
                                if (pchService != null)
                                {
                                    Marshal.ReleaseComObject(pchService);
                                }

                                if (rsiCollection != null)
                                {
                                    Marshal.ReleaseComObject(rsiCollection);
                                }
                            }
                            catch (Exception e)
                            {
                                Log.TraceErr("Exception releasing COM objects: {0}", e.Message);
                            }
                        }

                        break;
                    default:
                        // On Vista, Win7 and Wisler, we can interrogate the
                        // RA server directly.
                        IRAServer rsInstance = null;
                        try
                        {
                            string[] userNames = null;
                            int count = 0;
                            // This value is passed into GetNoviceUserInfo by ref, and the ticket
                            // XML comes back through the same variable.
                            connectionString = "<E><A><C><T SID=0></T></C></A></E>";
                            // throwOnError is true, so a bad CLSID lookup throws instead of
                            // returning null.
                            var raServerType = Type.GetTypeFromCLSID(remoteAssistanceServiceClassId, host, true);
                            rsInstance = (IRAServer)Activator.CreateInstance(raServerType);

                            // GetSessionInfo receives user name and session ID
                            // for each logged on user.  For now, only support
                            // one logged on user.  We need only the username & count fields.
                            rsInstance.GetSessionInfo(ref userNames, ref count);
                            // GetNoviceUserInfo is called only when at least one session exists.
                            // With none, the caller gets NotFoundException.
                            if (count > 0)
                            {
                                rsInstance.GetNoviceUserInfo(ref connectionString);
                                connectionString = ParseRAXMLResponse(connectionString, host);
                            }
                            else
                            {
                                throw new NotFoundException(ErrorMessages.RANoUserLogin);
                            }
                        }
                        catch (COMException ex)
                        {
                            // On this path the "no one logged on" code is also reported as
                            // NotFoundException.
                            if (ex.ErrorCode == CouldNotRetrieveComClassFactory
                                || ex.ErrorCode == CouldNotRetrieveComClassFactoryNoLogOn)
                            {
                                throw new NotFoundException(ex.Message);
                            }

                            if (ex.ErrorCode == DirectoryOrFileAlreadyExists)
                            {
                                throw new CommunicationException(ex.Message);
                            }
                            if (ex.ErrorCode == RetrievingRemoteComClassFactoryFailed)
                            {
                                throw new NotSupportedException(ex.Message);
                            }
                            throw new DataSourceException(ex.Message);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            throw;
                        }
                        finally
                        {
                            // As in the XP branch, release failures are logged so they cannot hide
                            // the original error.
                            try
                            {
                                // Memory Leak prevention
                                if (rsInstance != null)
                                {
                                    Marshal.ReleaseComObject(rsInstance);
                                }
                            }
                            catch (Exception ce)
                            {
                                Log.TraceErr("Exception releasing COM objects: {0}", ce.Message);
                            }
                        }

                        break;
                }

                // Both branches produce the connection string that goes into RCTICKET. An OS
                // branch that leaves it empty still yields an incident file.
                return GenerateIncidentFileContents(username, connectionString);
            }
        }

        public string GenerateTicketFromRAConnectionString(
            string userName,
            string connectionString,
            string fqdn)
        {
            // An input that already starts with an XML declaration is treated as a finished
            // incident file and returned as is. ParseRAXMLResponse rejects it, because its reader
            // reports the declaration under the name "xml", which no case accepts.
            if (connectionString.StartsWith("<?xml", StringComparison.CurrentCulture))
            {
                return connectionString;
            }

            string parsedXML = ParseRAXMLResponse(connectionString, fqdn);
            return GenerateIncidentFileContents(userName, parsedXML);
        }

        /// <summary>
        /// Initiates a Remote Assistance session.
        /// </summary>
        /// <param name="host">Contains the target machine IP address or FQDN to be used in the connection</param>
        /// <returns>The connection objects XML which is returned to the client.</returns>
        /// <exception cref="Obrotro.Dmc.Common.NotFoundException">No user found.</exception>
        /// <exception cref="Obrotro.Dmc.Common.CommunicationException">The ticket file already exists.</exception>
        /// <exception cref="System.NotSupportedException">OS not supported by Remote Assistance</exception>
        /// <exception cref="Obrotro.Dmc.Common.DataSourceException">Could not create your incident.</exception>
        public string InitRASessionWithHost(string host)
        {
            // Tries the Vista+ service first. Only NotSupportedException, which the
            // class-not-registered COM code is mapped to, falls back to the XP/2003 service. Every
            // other failure reaches the caller unchanged. Each attempt opens its own impersonation
            // context.
            try
            {
                return InitRASessionWithHost(host, OSType.OSVistaW2K8);
            }
            catch (NotSupportedException)
            {
                Log.TraceMsg("Unable to initiate Remote Assistance in Vista+ mode. Trying XP mode");
            }

            return InitRASessionWithHost(host, OSType.OSXPW2K3);
        }

        /// <summary>
        /// CLSID for XP/Server2k3 RA service.
        /// </summary>
        private static readonly Guid helpServiceClassId = new Guid("833E4010-AFF7-4AC3-AAC2-9F24C1457BCE");

        /// <summary>
        /// CLSID for Vista+ RA service.
        /// </summary>
        private static readonly Guid remoteAssistanceServiceClassId = new Guid("3C3A70A7-A468-49B9-8ADA-28E11FCCAD5D");

        /// <summary>
        /// Interface for Vista+ RA service.
        /// </summary>
        [ComImport, CoClass(typeof(RAServer)), Guid("F120A684-B926-447F-9DF4-C966CB785648")]
        private interface IRAServer
        {
            /// <summary>
            /// Gets the current users connection string, requires admin privs.
            /// </summary>
            /// <param name="szName">
            /// The users XML object
            /// </param>
            [DispId(0x00000001)]
            void GetNoviceUserInfo([MarshalAs(UnmanagedType.LPWStr)] ref string szName);

            /// <summary>
            /// Gets the current user(s) session information
            /// </summary>
            /// <param name="userNames">
            /// The user names for each session
            /// </param>
            /// <param name="count">
            /// The count of sessions
            /// </param>
            [DispId(0x00000002)]
            void GetSessionInfo(ref string[] userNames, ref int count);
        }

        /// <summary>
        /// Service Address
        /// </summary>
        public ConnectorAddress ServiceAddress
        {
            get
            {
                return this.address;
            }
        }
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds no resources of its own. COM objects are released inside each
        /// InitRASessionWithHost call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
