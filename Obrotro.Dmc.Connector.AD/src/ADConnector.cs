using System;
using System.Security.Principal;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Runtime.InteropServices;
using System.Globalization;

using Obrotro.Dmc.Common;
using Unity;
using Utilities = Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// An AD (Active Directory) connector retrieves information from AD.
    /// Initially, we only need to retrieve the username and SID (Security Identifier) of users who are trying to access XenDesktop.
    ///
    /// In order to retrieve information from AD, we need to bind to the default server and root page. 
    /// </summary>
    public class ADConnector : IADConnector
    {
        private const short DEFAULT_LDAP_PORT = 389;

        // Error codes returned from the AD when an LDAP request fails
        // Hex code: 0x8007052E LOGON_FAILURE
        private const int LOGON_FAILURE = (-2147023570);
        /// <summary>
        /// Hex code: 0x8007203A The server is not operational
        /// It is possible that the AD appliance sends this error back instead of LOGON_FAILURE when a user isn't a member of Domain Users
        /// and the format of the username sent by Storefront is incorrect.
        /// </summary>
        private const int SERVER_UNREACHABLE = (-2147016646);

        // Allow searches against SECURITYPRINCIPAL which is indicative of a user or machine account
        // Reference http://msdn.microsoft.com/en-us/library/ms679375(VS.85).aspx for details on account types
        private const int NORMAL_USER_ACCOUNT = 0x30000000;
        private const int NORMAL_COMPUTER_ACCOUNT = 0x30000001;

        // The AD domain that this service resides in.
        private Domain domain;

        // The AD server that is being communicated with.
        private ConnectorAddress location;

        // Store our domainSearchers in a dictionary for test purposes.  The key is the SID of the domain the directorysearcher
        //is for.  This removes the need to find the domain name when we only know the SID.
        private Dictionary<SecurityIdentifier, IDirectorySearcher> domainSearchers;

        /// <summary>
        /// Starts false and is set only on a WindowsIdentity failure.
        /// </summary>
        private bool PreW2K3Domain;

        /// <summary>
        /// Every directory call in this class runs inside a context created by this object.
        /// </summary>
        readonly IUserImpersonator impersonator;
        private readonly DirectorySecurity directorySecurity;
        /// <summary>
        /// In forest mode this is the global catalog searcher. Otherwise it is the same instance as
        /// the single entry in domainSearchers.
        /// </summary>
        private IDirectorySearcher globalSearcher;

        static ADConnector()
        {
            // Maps each interface this class resolves to its concrete type, once, before any
            // instance is created.
            Dependencies.Default.RegisterType<IDirectoryEntry, DirectoryEntryProxy>();
            Dependencies.Default.RegisterType<IDirectoryEntryFactory, DirectoryEntryFactory>();
            Dependencies.Default.RegisterType<IDirectorySearcher, DirectorySearcherProxy>();
            Dependencies.Default.RegisterType<IWindowsIdentityFactory, WindowsIdentityFactory>();
        }

        /// <summary>
        /// Gets the default domain the machine is currently joined to.
        /// </summary>
        /// <returns><see cref="System.String"/> containing the domain the machine is currently joined to.</returns>
        public static string GetMachineDomainName()
        {
            // This gives the domain the computer is joined to. It can differ from
            // GetCurrentDomain, which follows the current security context.
            return Domain.GetComputerDomain().Name;
        }

        /// <summary>
        /// Guards the shared searchers. Every search resets and then sets Filter, PropertiesToLoad,
        /// SizeLimit or Sort on the same searcher instance, so two concurrent calls would overwrite
        /// each other's criteria between setting them and calling FindOne or FindAll.
        /// </summary>
        private readonly object lockObject = new object();

        /// <summary>
        /// Constructor to create AD connector for the current domain with the specified domain security mode.
        /// </summary>
        /// <param name="userImpersonator">Service to use for impersonation when accessing Active Directory.</param>
        /// <param name="directorySecurity">The security mode to use when connecting to Active Directory.</param>
        /// <param name="searchForest">Indicates whether search should be limited to the local domain or include further domains in the AD forest.  Set to false if this causes long query times.</param>
        /// <exception cref="ErrorCodeException"></exception>
        public ADConnector(IUserImpersonator userImpersonator, DirectorySecurity directorySecurity, bool searchForest)
        {
            this.directorySecurity = directorySecurity;
            this.impersonator = userImpersonator;
            // Domain discovery and searcher creation run under impersonation. GetCurrentDomain
            // then reflects the impersonated account, and the bindings use its credentials.
            using (this.impersonator.CreateContext())
            {
                this.domain = Domain.GetCurrentDomain();
                this.location = new ConnectorAddress(new Uri(this.domain.Name, UriKind.Relative));
                InitializeSearchers(this.domain, searchForest);
            }
        }

        /// <summary>
        /// Constructor to create the AD connector with the default Directory Security mode
        /// </summary>
        /// <param name="location">The AD server address</param>
        /// <exception cref="ErrorCodeException"></exception>
        public ADConnector(IUserImpersonator userImpersonator, DirectorySecurity directorySecurity, ConnectorAddress location, bool searchForest)
        {
            this.directorySecurity = directorySecurity;
            this.impersonator = userImpersonator;
            using (this.impersonator.CreateContext())
            {
                // The address text is passed as a domain name in a Domain context, so it must name
                // a domain that can be resolved.
                this.domain = Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, location.Address.OriginalString));
                this.location = location;
                InitializeSearchers(this.domain, searchForest);
            }
        }

        public ADConnector(IUserImpersonator userImpersonator, bool searchForest)
            : this(userImpersonator, DirectorySecurity.SealingSigning, searchForest)
        {
        }

        /// <summary>
        /// Constructor to create the AD connector with the specified domain address
        /// </summary>
        /// <param name="location">The AD server address</param>
        /// <exception cref="ErrorCodeException"></exception>
        public ADConnector(IUserImpersonator userImpersonator, ConnectorAddress location, bool searchForest)
            : this(userImpersonator, DirectorySecurity.SealingSigning, location, searchForest)
        {
        }

        /// <summary>
        /// Get the AD address.
        /// </summary>
        /// <returns>The AD address</returns>
        public ConnectorAddress ServiceAddress
        {
            get
            {
                return this.location;
            }
        }

        /// <summary>
        /// Builds domainSearchers keyed by domain SID, plus globalSearcher. In forest mode the
        /// global searcher targets the forest's global catalog and each domain gets its own LDAP
        /// searcher. A domain that fails is logged and skipped, so SIDs from it fall back to the
        /// global searcher. If enumerating the domains fails, it falls back to single-domain mode.
        /// </summary>
        private void InitializeSearchers(Domain domain, bool searchForest)
        {
            Utilities.Log.TraceEntryExit("InitialiseSearchers called. Domain name = {0}, searchForest = {1}",domain.Name, searchForest);

            this.domainSearchers = new Dictionary<SecurityIdentifier, IDirectorySearcher>();
            
            if (searchForest)
            {
                // Create GC searcher
                using (var root = CreateDirectoryEntryRoot(domain.Forest.Name, true))
                {
                    this.globalSearcher = CreateDirectorySearcher(root);
                }

                // Add searcher for each domain
                try
                {
                    foreach (Domain d in domain.Forest.Domains)
                    {
                        try
                        {
                            // Create domain searcher
                            Utilities.Log.TraceMsg("Adding domain searcher for " + d.Name);

                            using (var root = CreateDirectoryEntryRoot(d.Name, false))
                            {
                                var directorySearcher = CreateDirectorySearcher(root);
                                // Dictionary.Add throws on a duplicate domain SID. The inner catch
                                // then logs the error and skips that domain.
                                this.domainSearchers.Add(GetDomainSid(d), directorySearcher);
                            }
                        }
                        catch (Exception e)
                        {
                            Utilities.Log.TraceErr("Failed to add domain '{0}'. Exception: {1}", d.Name, e);
                        }
                    }
                }
                catch (Exception e)
                {
                    Utilities.Log.TraceErr("Failed to enumerate domains in forest for domain '{0}'. Exception: {1}", domain.Name, e);
                    Utilities.Log.TraceErr("Falling back to searching domain only");

                    // Fall back to searching only the specified domain - clear list of domain searchers first
                    this.domainSearchers.Clear();
                    // Clearing the flag sends execution into the single-domain branch below, which
                    // replaces globalSearcher with the domain's own searcher.
                    searchForest = false;
                }
            }

            if (!searchForest)
            {
                using (var root = CreateDirectoryEntryRoot(domain.Name, false))
                {
                    IDirectorySearcher directorySearcher = CreateDirectorySearcher(root);
                    // In single-domain mode the same instance is both the only domain searcher and
                    // the global searcher.
                    this.domainSearchers.Add(GetDomainSid(domain), directorySearcher);
                    this.globalSearcher = directorySearcher;
                }
            }

            Utilities.Log.TraceEntryExit("InitialiseSearchers returning");
        }

        public string GetDefaultDomainName() 
        {
            string name;
            using (impersonator.CreateContext())
            {
                name = Domain.GetCurrentDomain().Name;
            }

            return name;
        }

        public bool IsKnownSid(string userSid)
        {
            // userSid must parse as a SID. AccountDomainSid is null for a SID without an account
            // domain, and ContainsKey throws for a null key.
            var result = domainSearchers.ContainsKey(new SecurityIdentifier(userSid).AccountDomainSid);
            Utilities.Log.TraceMsg("AD Connector '{0}' returning '{1}' for isKnownSid '{2}'", location, result, userSid);
            return result;
        }

        #region Utility functions

        /// <summary>
        /// Rejects rather than escapes. Any backslash, asterisk, parenthesis, NUL or slash makes
        /// the input fail. An empty string passes. A null input throws.
        /// </summary>
        private static bool IsSafeLdapInput(string input)
        {
            //Ref: Ref: 
            //http://tools.ietf.org/html/rfc2254#section-4
            //http://msdn.microsoft.com/en-us/library/ms675768(VS.85).aspx
            char[] invaidLdapChars = { '\\', '*', '(', ')', '\0','/' };
            if (input.IndexOfAny(invaidLdapChars) != -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Search tokens go into wildcard filters unescaped, so this rejection is what keeps filter
        /// metacharacters out of them.
        /// </summary>
        private static bool IsValidInputSearchToken(string token)
        {
            return IsSafeLdapInput(token);
        }

        /// <summary>
        /// Escapes the characters that have a special meaning in an LDAP search filter value.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (value == null)
            {
                return null;
            }

            // Each metacharacter becomes a backslash and two hex digits. For example, "Lab (1)*"
            // becomes "Lab \281\29\2a". A slash passes through unchanged here, although
            // IsSafeLdapInput rejects it.
            StringBuilder escaped = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\':
                        escaped.Append(@"\5c");
                        break;
                    case '*':
                        escaped.Append(@"\2a");
                        break;
                    case '(':
                        escaped.Append(@"\28");
                        break;
                    case ')':
                        escaped.Append(@"\29");
                        break;
                    case '\0':
                        escaped.Append(@"\00");
                        break;
                    default:
                        escaped.Append(c);
                        break;
                }
            }
            return escaped.ToString();
        }

        #region Domain Sid
        private static SecurityIdentifier GetDomainSid(Domain domainEntry)
        {
            // Reads the binary objectSid from the domain's own directory entry. The cast expects a
            // single byte-array value.
            return new SecurityIdentifier((byte[])domainEntry.GetDirectoryEntry().Properties["objectSid"].Value, 0);
        }
        #endregion

        #region Sid Conversion

        /// <summary>
        /// Check if the sid is of a valid format that can be converted to a SecurityIdentifier (e.g. missing or extra characters)
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        private static bool IsValidSid(string sid)
        {
            try
            {
                SecurityIdentifier securityIdentifier = new SecurityIdentifier(sid);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This must run before each reuse of a searcher, because searchers are shared between
        /// calls. A SizeLimit of 0 leaves the cap to the server. Filter is always overwritten by
        /// callers. Sort is not reset here, so the displayName sort set by a user search stays on
        /// the global searcher for later searches.
        /// </summary>
        private static void ResetDirectorySearcher(IDirectorySearcher searcher)
        {
            searcher.PropertiesToLoad.Clear();
            searcher.SizeLimit = 0;
        }

        private IDirectorySearcher GetDomainDirectorySearcherForSid(SecurityIdentifier sid)
        {
            IDirectorySearcher directorySearcher;

            // The same account-domain rule applies here. A SID from a domain with no searcher, or
            // from a domain skipped during start-up, is searched through the global searcher.
            if (!domainSearchers.TryGetValue(sid.AccountDomainSid, out directorySearcher))
            {
                // If we don't have a searcher then return the global searcher
                directorySearcher = GetGlobalDirectorySearcher();
                Utilities.Log.TraceErr("Could not find AD directory searcher for specified SID - using global searcher");
            }

            // Clear the existing search criteria before returning the searcher
            ResetDirectorySearcher(directorySearcher);

            return directorySearcher;
        }

        private IDirectorySearcher GetGlobalDirectorySearcher()
        {
            // Clear the existing search criteria before returning the searcher
            ResetDirectorySearcher(globalSearcher);
            return globalSearcher;
        }

        /// <summary>
        /// value must hold a binary SID starting at offset 0.
        /// </summary>
        public static string ConvertByteToStringSid(byte[] value)
        {
            SecurityIdentifier sid = new SecurityIdentifier(value, 0);
            return sid.ToString();
        }

        /// <summary>
        /// Convert sid string from 'S-1-5-21...' to LDAP octet string
        /// </summary>
        /// <param name="value"></param>
        /// <returns>null if the input argument has missing/extra characters.</returns>
        private static string ConvertSidStringToOctetString(string value)
        {
            // Any failure, including a null or malformed string, yields null. For example,
            // S-1-5-18 has the binary form 01 01 00 00 00 00 00 05 12 00 00 00 and becomes
            // "\01\01\00\00\00\00\00\05\12\00\00\00". In that form it can be matched against the
            // binary objectSid attribute.
            try
            {
                SecurityIdentifier sid = new SecurityIdentifier(value);
                byte[] sidData = new byte[sid.BinaryLength];
                sid.GetBinaryForm(sidData, 0);
                return ConvertBinaryArrayToOctetString(sidData);
            }
            catch
            {
                return null;
            }
            
        }

        /// <summary>
        /// X2 with the invariant culture always gives two uppercase hex digits per byte, whatever
        /// the thread culture is.
        /// </summary>
        private static string ConvertBinaryArrayToOctetString(byte[] value)
        {
            StringBuilder octetString = new StringBuilder();
            foreach (byte b in value)
            {
                octetString.Append(@"\");
                octetString.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            }
            return octetString.ToString();
        }
        #endregion


        /// <summary>
        /// Remove any duplicate strings in the list.
        /// </summary>
        /// <param name="inputList">The input list.</param>
        /// <returns>A list containing no duplicate strings.</returns>
        private static Collection<string> RemoveDuplicatesFromStringList(Collection<string> inputList)
        {
            // Keeps the first occurrence of each string, in input order, and compares them
            // case-sensitively. A null input list gives an empty collection.
            Dictionary<string, int> addedList = new Dictionary<string, int>();
            Collection<string> outputList = new Collection<string>();
            if (inputList != null)
            {
                foreach (string inputString in inputList)
                {
                    if (addedList.ContainsKey(inputString) == false)
                    {
                        addedList.Add(inputString, 0);
                        outputList.Add(inputString);
                    }
                }
            }
            return outputList;
        }
        #endregion // Utility functions

        #region Searcher creation

        private static IDirectorySearcher CreateDirectorySearcher(IDirectoryEntry root)
        {
            // A child container per searcher makes the registered root entry visible only to this
            // resolve, so it is not shared with other searchers.
            var container = Dependencies.Current.CreateChildContainer();
            container.RegisterInstance(root);
            return container.Resolve<IDirectorySearcher>();
        }

        private IDirectoryEntry CreateDirectoryEntryRoot(string location, bool searchForest)
        {
            string path;
            if (searchForest)
            {
                path = "GC://" + location;
            }
            else
            {
                path = "LDAP://" + location;
            }

            var root = Dependencies.Current.Resolve<IDirectoryEntryFactory>().CreateDirectoryEntry(path);
            
            // Any value other than SecureSocketsLayer, including unknown ones, gets signing and
            // sealing.
            switch (directorySecurity)
            {
                case DirectorySecurity.SecureSocketsLayer:
                    root.AuthenticationType = AuthenticationTypes.Secure | AuthenticationTypes.Encryption;
                    break;
                case DirectorySecurity.SealingSigning:
                default:
                    root.AuthenticationType = AuthenticationTypes.Secure | AuthenticationTypes.Signing | AuthenticationTypes.Sealing; // requests signed and encrypted messages
                    break;
            }

            return root;
        }
        #endregion // Searcher creation

        #region Search functions

        private static NameValueData CreateNameValueDataPair(string name, string value)
        {
            NameValueData nameValueData = new NameValueData();
            nameValueData.Name = name;
            nameValueData.Value = value;
            return nameValueData;
        }

        #endregion // Search functions

        /// <summary>
        /// SearchUsers : Search the user name in the AD domain for the specified criteria.
        /// </summary>
        /// <param name="token">The input token specifies the search criteria. </param>
        /// <param name="limit">The max number of matching items. </param>
        /// <returns>Returns a list of users</returns>
        public Collection<UserEntry> SearchUsers(string token, int limit)
        {
            Utilities.Log.TraceEntryExit("SearchUsers called");

            Collection<UserEntry> userEntries = null; 

            // An invalid token gives an empty result, not an exception. The token must not be
            // null, because the check calls IndexOfAny on it outside the try block.
            if (!IsValidInputSearchToken(token))
            {
                Utilities.Log.TraceMsg(" Invalid search token {0} ", token);
                
                userEntries = new Collection<UserEntry>();
                Utilities.Log.TraceEntryExit("SearchUsers returning");

                return userEntries;
            }

            // The token is checked before the limit. An invalid token with a negative limit
            // therefore returns an empty collection rather than throwing.
            if (limit < 0)
            {
                Utilities.Log.TraceErr(" Invalid limit {0} ", limit);
                string msg = string.Format(
                    CultureInfo.CurrentCulture,
                    Resources.Connector.AD.ErrorMessages.InvalidLimit, 
                    limit);
                throw new ArgumentException(msg, "limit");
            }

            // DirectoryServicesCOMException derives from COMException, so its handler must stay
            // ahead of the COMException handler below, or it would never run. The same order
            // applies in every method that maps errors this way.
            try
            {
                userEntries = FindUsersByName(token, limit);
            }
            catch (DirectoryServicesCOMException ex)
            {
                Utilities.Log.TraceErr("DirectoryServicesCOMException caught: {0}", ex.ToString());

                if (ex.ErrorCode == LOGON_FAILURE)
                {
                    throw new UnauthorizedAccessException(ex.Message, ex);
                }
                else
                {
                    var newException = new DataSourceException(ex.Message, ex);
                    newException.StatusCode = ex.ErrorCode;
                    newException.StatusName = ex.Message;
                    throw newException;

                }
            }
            catch (COMException ex)
            {
                Utilities.Log.TraceErr("InteropServicesCOMException caught: {0}", ex.ToString());

                if (ex.ErrorCode == SERVER_UNREACHABLE)
                {
                    throw new CommunicationException(ex.Message, ex);
                }
                else
                {
                    var newException = new DataSourceException(ex.Message, ex);
                    newException.StatusCode = ex.ErrorCode;
                    newException.StatusName = ex.Message;
                    throw newException;
                }
            }
            catch (Exception ex)
            {
                Utilities.Log.TraceErr("Exception caught: {0}", ex.ToString());
                throw;
            }

            Utilities.Log.TraceEntryExit("SearchUsers returning");
            return userEntries;
        }

        /// <summary>
        /// SearchUsers : Search the user name in the AD domain for the specified criteria.
        /// </summary>
        /// <param name="token">The input token specifies the search criteria. </param>
        /// <returns>Returns a list of users</returns>
        public Collection<UserEntry> SearchUsers(string token)
        {
            // A limit of 0 is passed on as SizeLimit 0, so no cap is set by this side.
            return SearchUsers(token, 0);
        }

        #region Get user functions

        /// <summary>
        /// Retrieves the attributes listed in attributes for a given user. If attributes is not specified it uses the live attributes.
        /// </summary>
        /// <param name="userId">The Go-to-Mobile end point. </param>
        /// <param name="attributes">A list of attributes to return.</param>
        /// <returns>Returns a list of all attributes for the user.</returns>
        public Collection<NameValueData> GetUserDetails(string userId, ICollection<string> attributes)
        {
            Utilities.Log.TraceEntryExit("GetUserDetails called");

            // attributes must not be null. This check runs before the try block, so the exception
            // is neither logged nor wrapped.
            if (attributes == null)
            {
                throw new ArgumentException(Resources.Connector.AD.ErrorMessages.NoAttributesFound);
            }

            Collection<NameValueData> output = new Collection<NameValueData>();
            UserEntry userEntry = null;
            try
            {
                // Output has one pair per requested attribute, in request order, with whatever
                // value the entry's GetAttribute gives for it.
                if ((userEntry = GetUser(userId, attributes)) != null)
                {
                    foreach (var attribute in attributes)
                    {
                        output.Add(CreateNameValueDataPair(attribute, userEntry.GetAttribute(attribute)));
                    }
                }
                else
                {
                    string msg = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.Connector.AD.ErrorMessages.UserIdNotFound,
                        userId);
                    // This NotFoundException is caught by its own handler below, logged, and
                    // rethrown unchanged.
                    throw new NotFoundException(msg);
                }
            }
            catch (DirectoryServicesCOMException ex)
            {
                Utilities.Log.TraceErr("DirectoryServicesCOMException caught: {0}", ex.ToString());

                if (ex.ErrorCode == LOGON_FAILURE)
                {
                    throw new UnauthorizedAccessException(ex.Message);
                }
                else
                {
                    var newException = new DataSourceException(ex.Message, ex);
                    newException.StatusCode = ex.ErrorCode;
                    newException.StatusName = ex.Message;
                    throw newException;
                }
            }
            catch (COMException ex)
            {
                Utilities.Log.TraceErr("InteropServicesCOMException caught: {0}", ex.ToString());

                if (ex.ErrorCode == SERVER_UNREACHABLE)
                {
                    throw new CommunicationException(ex.Message);
                }
                else
                {
                    var newException = new DataSourceException(ex.Message, ex);
                    newException.StatusCode = ex.ErrorCode;
                    newException.StatusName = ex.Message;
                    throw newException;
                }
            }
            catch (NotFoundException ex)
            {
                Utilities.Log.TraceErr(ex.Message);
                throw;
            }
            catch (ArgumentException ex)
            {
                Utilities.Log.TraceErr(ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                Utilities.Log.TraceErr("Exception caught: {0}", ex.ToString());
                throw;
            }

            Utilities.Log.TraceEntryExit("GetUserDetails returning");
            return output;
        }

        public Collection<NameValueData> GetUserDetails(string userId)
        {
            return GetUserDetails(userId, null);
        }

        /// <summary>
        /// GetUserData: retrieve the attributes recorded in User Radius Extraction table for a specified user daa.
        /// </summary>
        /// <param name="userId">The Go-to-Mobile end point. </param>
        /// <returns>An array of user attributes in the name value pair. The pair number in the array must be the same as what is set with the SetReportingStateForRadiusExtractionService() </returns>
        public UserEntry GetUserData(string userId)
        {
            Utilities.Log.TraceEntryExit("GetUserData called");

            UserEntry user = null;
            try
            {
                // No attribute list is passed, so the returned entry carries every attribute the
                // search returns.
                user = GetUser(userId);
                if (user == null)
                {
                    string msg = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.Connector.AD.ErrorMessages.UserIdNotFound,
                        userId);
                    throw new NotFoundException(msg);
                }
            }
            catch (DirectoryServicesCOMException ex)
            {
                Utilities.Log.TraceErr("DirectoryServicesCOMException caught: {0}", ex.ToString());
                
                if (ex.ErrorCode == LOGON_FAILURE)
                {
                    throw new UnauthorizedAccessException(ex.Message);
                }
                else
                {
                    var newException = new DataSourceException(ex.Message, ex);
                    newException.StatusCode = ex.ErrorCode;
                    newException.StatusName = ex.Message;
                    throw newException;
                }
            }
            catch (COMException ex)
            {
                Utilities.Log.TraceErr("InteropServicesCOMException caught: {0}", ex.ToString());
                if (ex.ErrorCode == SERVER_UNREACHABLE)
                {
                    throw new CommunicationException(ex.Message);
                }
                else
                {
                    var newException = new DataSourceException(ex.Message, ex);
                    newException.StatusCode = ex.ErrorCode;
                    newException.StatusName = ex.Message;
                    throw newException;

                }
            }
            catch (NotFoundException ex)
            {
                Utilities.Log.TraceErr(ex.Message);
                throw;
            }
            catch (ArgumentException ex)
            {
                Utilities.Log.TraceErr(ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                Utilities.Log.TraceErr("Exception caught: {0}", ex.ToString());
                throw;
            }

            Utilities.Log.TraceEntryExit("GetUserData returning");
            return user;
        }

        /// <summary>
        /// Retrieves a specific user's by name or sid.
        /// </summary>
        /// <param name="userId">The user name to search for. If null, all user names are returned.</param>
        /// <param name="attributes">A list of attributes to return.</param>
        /// <returns>A list of AD users that match the username.</returns>
        private UserEntry GetUser(string userId, ICollection<string> attributes)
        {
            using (impersonator.CreateContext())
            {
                lock (lockObject){
                    UserEntry user = null;
                    ISearchResult result = null;

                    // A malformed SID makes the SecurityIdentifier constructor throw here, before
                    // the octet conversion below runs.
                    var searcher = GetDomainDirectorySearcherForSid(new SecurityIdentifier(userId));
                    string sid = ConvertSidStringToOctetString(userId);
                    if (sid == null)
                    {
                        string msg = string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.Connector.AD.ErrorMessages.InvalidUserSid,
                            userId);
                        throw new ArgumentException(msg,"userId");
                    }

                    // objectSid is binary, so it is matched with the escaped octet string. The
                    // sAMAccountType clause restricts the match to normal user accounts.
                    searcher.Filter = "(&(objectClass=person)(sAMAccountType=" + NORMAL_USER_ACCOUNT + ")(objectSid=" + sid + "))";

                    if (attributes != null)
                    {
                        foreach (var attribute in attributes)
                        {
                            // PropertiesToLoad was cleared when the searcher was fetched, so only
                            // these attributes are loaded. With null attributes it stays empty,
                            // and the search returns all attributes of the entry.
                            searcher.PropertiesToLoad.Add(attribute);
                        }
                    }

                    if ((result = searcher.FindOne()) != null)
                    {
                        user = new UserEntry(result.Path, result.Properties);
                    }

                    return user;
                }
            }
        }

        /// <summary>
        /// Retrieves a specific user's by name or sid.
        /// </summary>
        /// <param name="userId">The user name to search for. If null, all user names are returned.</param>
        /// <returns>A list of AD users that match the username.</returns>
        private UserEntry GetUser(string userId)
        {
            return GetUser(userId,null);
        }

        /// <summary>
        /// Retrieves a list of users located in AD.
        /// </summary>
        /// <param name="name">The user name to search for</param>
        /// <returns>A Collection of users located in AD.</returns>
        private Collection<UserEntry> FindUsersByName(string name, int limit)
        {
            Collection<UserEntry> users = new Collection<UserEntry>();

            using (impersonator.CreateContext())
            {
                lock (lockObject)
                {
                    // Consecutive spaces yield empty components. Their clauses become presence
                    // tests such as (givenName=*), which match any user that has the attribute.
                    string[] components = name.Split(' ');

                    if (components.Length > 0)
                    {
                        // First pass: the whole input as a displayName prefix. For example, "Ann
                        // Lee" gives (displayName=Ann Lee*).
                        string filter = "(&(objectCategory=user)(sAMAccountType=" + NORMAL_USER_ACCOUNT + ")(displayName="+ name + "*))";

                        GetUsersMatchingFilter(filter, name, limit, users);

                        filter = "(&(objectCategory=user)(sAMAccountType=" + NORMAL_USER_ACCOUNT + ")(&";

                        string components_filter = "";
                        for (int i = 0; i < components.Length; ++i)
                        {
                            // Second pass: every component must prefix-match givenName, sn or
                            // sAMAccountName. "Ann Lee" gives
                            // (&(|(givenName=Ann*)(sn=Ann*)(sAMAccountName=Ann*))(|(givenName=Lee*)(sn=Lee*)(sAMAccountName=Lee*))).
                            components_filter += "(|(givenName=" + components[i] + "*)(sn=" + components[i] + "*)(sAMAccountName=" + components[i] + "*))";
                        }

                        filter += components_filter + "))";

                        // Both passes append to the same collection. A user who matches both
                        // passes appears twice, and the limit applies to each pass separately, so
                        // up to twice the limit can be returned.
                        GetUsersMatchingFilter(filter, name, limit, users);
                    }
                }
                return users;
            }
        }

        /// <summary>
        /// Retrieves a list of users located in AD.
        /// </summary>
        /// <param name="filter">The search string to use</param>
        /// <param name="name">String to match</param>
        /// <returns>A Collection of users located in AD.</returns>
        private void GetUsersMatchingFilter(string filter, string name, int limit, Collection<UserEntry> users)
        {
            ISearchResultCollection results = null;

            // This always uses the global searcher. In forest mode the name search covers the
            // whole forest through the global catalog.
            var searcher = GetGlobalDirectorySearcher();
            searcher.Sort.PropertyName = "displayName";
            // A limit of 0 leaves the number of results to the server's own cap.
            searcher.SizeLimit = limit;
            searcher.Filter = filter;

            if ((results = searcher.FindAll()) != null)
            {
                // The result collection is disposed even when building a UserEntry throws.
                try
                {
                foreach (ISearchResult result in results)
                {
                    users.Add(new UserEntry(result.Path, result.Properties));
                }
                }
                finally
                {
                    results.Dispose();
                }
            }
            else
            {
                Utilities.Log.TraceMsg("User " + name + " not found");
            }
        }
        #endregion Get user functions

        #region Security group functions

        /// <summary>
        /// Returns a list of security group IDs the user is a member of.
        /// </summary>
        /// <param name="userId">The user whose security group IDs should be returned.</param>
        /// <returns>A list of security group IDs</returns>
        public Collection<string> GetSecurityGroupMembershipForUser(string userId)
        {
            lock (lockObject){
                Utilities.Log.TraceEntryExit("GetSecurityGroupMembershipForUser called");
                // The SID is validated before a searcher is chosen, because choosing one parses it
                // again and would throw outside the mapped error handling.
                if (!IsValidSid(userId))
                {
                    string msg = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.Connector.AD.ErrorMessages.InvalidUserSid,
                        userId);
                    Utilities.Log.TraceErr(msg);
                    throw new ArgumentException(msg);
                }

                Collection<string> groups = new Collection<string>();

                UserEntry userEntry = null;
                var searcher = GetDomainDirectorySearcherForSid(new SecurityIdentifier(userId));

                try
                {
                    ISearchResult result = null;

                    // Get the User entry from AD:
                    using (impersonator.CreateContext())
                    {
                        searcher.Filter = "(&(objectClass=person)(sAMAccountType=" + NORMAL_USER_ACCOUNT + ")(objectSid=" + userId + "))";
                        result = searcher.FindOne();
                    }

                    if (result != null)
                    {
                        // Store the User Entry retrieved from AD
                        userEntry = new UserEntry(result.Path, result.Properties);

                        // Check if the group is on a pre-W2K3 domain
                        if (!PreW2K3Domain && !String.IsNullOrEmpty(userEntry.Upn))
                        {
                            // Post W2K3 domain: 
                            try
                            {
                                using (impersonator.CreateContext())
                                {
                                    using (var wi = Dependencies.Current.Resolve<IWindowsIdentityFactory>().CreateWindowsIdentity(userEntry.Upn))
                                    {
                                        IdentityReferenceCollection idRefGroups = wi.Groups;
                                        foreach (IdentityReference group in idRefGroups)
                                        {
                                            groups.Add(group.Value);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Utilities.Log.TraceErr("GetSecurityGroupMembershipForUser: Exception when querying groups using WindowsIdentity, calling GetSecurityGroupMembershipForUserPreW2K3: {0}", ex.ToString());
                                // The flag is set before the fallback runs, so the WindowsIdentity
                                // path is not tried again even if the fallback also fails.
                                PreW2K3Domain = true;
                                groups = GetSecurityGroupMembershipForUserPreW2K3(userEntry);
                            }
                        }
                        else
                        {
                            // Pre - W2k3 domain:
                            groups = GetSecurityGroupMembershipForUserPreW2K3(userEntry);
                        }
                    }
                    else
                    {
                        string msg = string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.Connector.AD.ErrorMessages.UserIdNotFound,
                            userId);
                        throw new NotFoundException(msg);
                    }
                }
                catch (DirectoryServicesCOMException ex)
                {
                    Utilities.Log.TraceErr("DirectoryServicesCOMException caught: {0}", ex.ToString());
                    if (ex.ErrorCode == LOGON_FAILURE)
                    {
                        throw new UnauthorizedAccessException(ex.Message);
                    }
                    else
                    {
                        var newException = new DataSourceException(ex.Message, ex);
                        newException.StatusCode = ex.ErrorCode;
                        newException.StatusName = ex.Message;
                        throw newException;

                    }
                }
                catch (COMException ex)
                {
                    Utilities.Log.TraceErr("InteropServicesCOMException caught: {0}", ex.ToString());
                    if (ex.ErrorCode == SERVER_UNREACHABLE)
                    {
                        throw new CommunicationException(ex.Message);
                    }
                    else
                    {
                        var newException = new DataSourceException(ex.Message, ex);
                        newException.StatusCode = ex.ErrorCode;
                        newException.StatusName = ex.Message;
                        throw newException;

                    }
                }
                catch (NotFoundException ex)
                {
                    Utilities.Log.TraceErr(ex.ToString());
                    throw;
                }
                catch (Exception ex)
                {
                    Utilities.Log.TraceErr("Exception caught: {0}", ex.ToString());
                    throw;
                }

                Utilities.Log.TraceEntryExit("GetSecurityGroupMembershipForUser returning groups.Count={0}", groups.Count);
                // Duplicates are removed here, so the count traced above can be larger than the
                // number of groups returned.
                return RemoveDuplicatesFromStringList(groups);
            }
        }

        /// <summary>
        /// Pre W2K3: Returns a list of security group IDs the user is a member of.
        /// </summary>
        /// <param name="user">The user whose security group IDs should be returned.</param>
        /// <returns>A list of security group IDs</returns>
        private Collection<string> GetSecurityGroupMembershipForUserPreW2K3(UserEntry user)
        {
            Utilities.Log.TraceEntryExit("GetSecurityGroupMembershipForUserPreW2K3 called");

            Collection<string> groups = new Collection<string>();

            Utilities.Log.TraceMsg("User = {0} is a MemberOf = {1} Path = {2} SidString = {3}", user.SamAccountName, user.MemberOf, user.Path, user.SidString);
            
            // If we do not have a memberOf attribute populated then we don't need to query the AD to get group membership for this user
            if (!string.IsNullOrEmpty(user.MemberOf))
            {
                // The caller already holds lockObject. Monitor locks are reentrant on the same
                // thread, so this nested lock does not deadlock.
                lock (lockObject)
                {
                    // Get the AD entry and read its tokenGroups property, which lists the SIDs of all the AD groups that the user is in.
                    // Do a disk read (RefreshCache()) of the tokenGroups property to ensure that we retrieve its latest value
                    try
                    {
                        using (System.DirectoryServices.DirectoryEntry entry = new System.DirectoryServices.DirectoryEntry(user.Path))
                        {
                            using (impersonator.CreateContext())
                            {
                                // Impersonation wraps RefreshCache because
                                // System.DirectoryServices binds lazily, on this first cache load.
                                // tokenGroups is a constructed attribute and is returned only when
                                // requested explicitly on the object itself.
                                entry.RefreshCache(new string[] { "tokenGroups" });
                            }

                            foreach (byte[] tokenValue in entry.Properties["tokenGroups"])
                            {
                                Utilities.Log.TraceMsg("TokenGroups - Adding Sid {0}", ConvertByteToStringSid(tokenValue));
                                groups.Add(ConvertByteToStringSid(tokenValue));
                            }
                        }
                        Utilities.Log.TraceMsg("GetSecurityGroupMembershipForUserPreW2K3: Found {0} groups using the tokenGroups property", groups.Count);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and not rethrown. groups stays empty, which triggers
                        // the memberOf lookup below.
                        Utilities.Log.TraceErr("GetSecurityGroupMembershipForUserPreW2K3: Exception when querying groups using using the tokenGroups property: {0}", ex.ToString());
                    }
                    

                    // Not possible we get no out of querying the group membership from the tokengroups but still need to support this in case entitlements haven't been synced properly and the token check has failed
                    if (groups.Count == 0)
                    {
                        // Groups are searched with the searcher of the user's domain, or with the
                        // global searcher if that domain has none.
                        var searcher = GetDomainDirectorySearcherForSid(new SecurityIdentifier(user.SidString));

                        string attribute = user.MemberOf;

                        // Split the attribute into an array for looping through individually.
                        string[] stringArray = ConvertAttributeToArray(attribute);

                        foreach (string currentGroup in stringArray)
                        {
                            ISearchResult result = null;
                            using (impersonator.CreateContext())
                            {
                                searcher.Filter = "(&(objectClass=group)(distinguishedName=" + currentGroup + "))";
                                Utilities.Log.TraceMsg("directorySearcher.Filter = {0}", searcher.Filter);
                                result = searcher.FindOne();
                            }

                            if (result != null)
                            {
                                Utilities.Log.TraceMsg("Path = {0}", result.Path);
                                SecurityGroupEntry group = new SecurityGroupEntry(result.Path, result.Properties);

                                Utilities.Log.TraceMsg("Adding group.Sid = {0} SamAccountName = {1}", ConvertByteToStringSid(group.Sid), group.SamAccountName);
                                groups.Add(ConvertByteToStringSid(group.Sid));
                            }
                            else
                            {
                                Utilities.Log.TraceMsg("Group " + currentGroup + " not found");
                            }
                        }
                    }
                }
            }

            Utilities.Log.TraceEntryExit("GetSecurityGroupMembershipForUserPreW2K3 returning groups.Count={0}", groups.Count);

            return groups;
        }

        /// <summary>
        /// Converts memberOf attribute into readable string array for parsing.
        /// </summary>
        /// <param name="attribute">memberOf attribute - distinguished name(s) for all groups.</param>
        /// <returns>String array of distinguished names.</returns>
        private static string[] ConvertAttributeToArray(string attribute)
        {
            // Splits on ';' and keeps empty segments. For example, "A;B" gives two names and
            // "A;;B" gives three, the middle one empty. The caller has already checked that the
            // string is not null or empty.
            string[] convertedArray = null;

            char[] splitChars = new char[] { ';' };
            convertedArray = attribute.Split(splitChars);

            return convertedArray;
        }
        #endregion Security group functions

        #region Computer functions

        #region Get computer functions
        /// <summary>
        /// Retrieves the attributes listed in attributes for a given computer. If attributes is not specified it uses the live attributes.
        /// </summary>
        /// <param name="computerSid">The Go-to-Mobile end point. </param>
        /// <param name="attributes">A list of attributes to return.</param>
        /// <returns>Returns a list of all attributes for the computer.</returns>
        private ComputerEntry GetComputer(string computerSid, ICollection<string> attributes)
        {
            using (impersonator.CreateContext())
            {
                lock (lockObject){
                    ComputerEntry computerEntry = null;
                    ISearchResult result = null;

                    // Same rules as GetUser, but the filter matches computer objects with a normal
                    // computer account type.
                    var searcher = GetDomainDirectorySearcherForSid(new SecurityIdentifier(computerSid));
                    string sid = ConvertSidStringToOctetString(computerSid);
                    if (sid == null)
                    {
                       string msg = string.Format(
                       CultureInfo.CurrentCulture,
                       Resources.Connector.AD.ErrorMessages.InvalidComputerSid,
                       computerSid);
                        throw new ArgumentException(msg, "computerSid");
                    }

                    searcher.Filter = "(&(objectClass=computer)(sAMAccountType=" + NORMAL_COMPUTER_ACCOUNT + ")(objectSid=" + sid + "))";

                    if (attributes != null)
                    {
                        foreach (var attribute in attributes)
                        {
                            searcher.PropertiesToLoad.Add(attribute);
                        }
                    }

                    if ((result = searcher.FindOne()) != null)
                    {
                        computerEntry = new ComputerEntry(result.Path, result.Properties);
                    }

                    return computerEntry;
                }
            }
        }

        /// <summary>
        /// Retrieves the attributes listed in attributes for a given computer. If attributes is not specified it uses the live attributes.
        /// </summary>
        /// <param name="computerName">The computer name</param>
        /// <param name="attributes">A list of attributes to return.</param>
        /// <returns>Returns a list of all attributes for the computer.</returns>
        private ComputerEntry GetComputerByName(string computerName, ICollection<string> attributes)
        {
            using (impersonator.CreateContext())
            {
                lock (lockObject)
                {
                    ComputerEntry computerEntry = null;
                    ISearchResult result = null;

                    // The global searcher matches cn across the forest in forest mode. If several
                    // domains hold the same name, FindOne returns the first match. Here the name
                    // is escaped rather than rejected, because it is an exact match with no
                    // wildcard.
                    var searcher = GetGlobalDirectorySearcher();
                    
                    searcher.Filter = "(&(objectClass=computer)(sAMAccountType=" + NORMAL_COMPUTER_ACCOUNT + ")(cn=" + EscapeLdapFilterValue(computerName) + "))";

                    if (attributes != null)
                    {
                        foreach (var attribute in attributes)
                        {
                            searcher.PropertiesToLoad.Add(attribute);
                        }
                    }

                    if ((result = searcher.FindOne()) != null)
                    {
                        computerEntry = new ComputerEntry(result.Path, result.Properties);
                    }

                    return computerEntry;
                }
            }
        }

        /// <summary>
        /// Retrieves the attributes listed in attributes for a given computer. If attributes is not specified it uses the live attributes.
        /// </summary>
        /// <param name="computerSid">The Go-to-Mobile end point. </param>
        /// <param name="attributes">A list of attributes to return.</param>
        /// <returns>Returns a list of all attributes for the computer.</returns>
        public Collection<NameValueData> GetComputerDetails(string computerSid, ICollection<string> attributes)
        {
            Utilities.Log.TraceEntryExit("GetComputerDetails called");

            if (attributes == null)
            {
                throw new ArgumentException(Resources.Connector.AD.ErrorMessages.NoAttributesFound);
            }

            Collection<NameValueData> output = new Collection<NameValueData>();
            ComputerEntry computerEntry = null;
            try
            {
                if ((computerEntry = GetComputer(computerSid, attributes)) != null)
                {
                    foreach (var attribute in attributes)
                    {
                        output.Add(CreateNameValueDataPair(attribute, computerEntry.GetAttribute(attribute)));
                    }
                }
                else
                {
                    string msg = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.Connector.AD.ErrorMessages.ComputerIdNotFound,
                        computerSid);
                    throw new NotFoundException(msg);
                }
            }
            catch (DirectoryServicesCOMException ex)
            {
                Utilities.Log.TraceErr("DirectoryServicesCOMException caught: {0}", ex.ToString());
                if (ex.ErrorCode == LOGON_FAILURE)
                {
                    throw new UnauthorizedAccessException(ex.Message);
                }
                else
                {
                    var newException = new DataSourceException(ex.Message, ex);
                    newException.StatusCode = ex.ErrorCode;
                    newException.StatusName = ex.Message;
                    throw newException;
                }
            }
            catch (COMException ex)
            {
                Utilities.Log.TraceErr("InteropServicesCOMException caught: {0}", ex.ToString());
                if (ex.ErrorCode == SERVER_UNREACHABLE)
                {
                    throw new CommunicationException(ex.Message);
                }
                else
                {
                    var newException = new DataSourceException(ex.Message, ex);
                    newException.StatusCode = ex.ErrorCode;
                    newException.StatusName = ex.Message;
                    throw newException;
                }
            }
            catch (NotFoundException ex)
            {
                Utilities.Log.TraceErr(ex.Message);
                throw;
            }
            catch (ArgumentException ex)
            {
                Utilities.Log.TraceErr(ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                Utilities.Log.TraceErr("Exception caught: {0}", ex.ToString());
                throw;
            }

            Utilities.Log.TraceEntryExit("GetComputerDetails returning");
            return output;
        }

        public Collection<NameValueData> GetComputerDetailsByComputerName(string computerName, ICollection<string> attributes)
        {
            Utilities.Log.TraceEntryExit("GetComputerDetails called");

                if (attributes == null)
                {
                    throw new ArgumentException(Resources.Connector.AD.ErrorMessages.NoAttributesFound);
                }

                Collection<NameValueData> output = new Collection<NameValueData>();
                ComputerEntry computerEntry = null;
                try
                {
                    if ((computerEntry = GetComputerByName(computerName, attributes)) != null)
                    {
                        foreach (var attribute in attributes)
                        {
                            output.Add(CreateNameValueDataPair(attribute, computerEntry.GetAttribute(attribute)));
                        }
                    }
                    else
                    {
                        string msg = string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.Connector.AD.ErrorMessages.ComputerIdNotFound,
                            computerName);
                        throw new NotFoundException(msg);
                    }
                }
                catch (DirectoryServicesCOMException ex)
                {
                    Utilities.Log.TraceErr("DirectoryServicesCOMException caught: {0}", ex.ToString());
                    if (ex.ErrorCode == LOGON_FAILURE)
                    {
                        throw new UnauthorizedAccessException(ex.Message);
                    }
                    else
                    {
                        var newException = new DataSourceException(ex.Message, ex);
                        newException.StatusCode = ex.ErrorCode;
                        newException.StatusName = ex.Message;
                        throw newException;
                    }
                }
                catch (COMException ex)
                {
                    Utilities.Log.TraceErr("InteropServicesCOMException caught: {0}", ex.ToString());
                    if (ex.ErrorCode == SERVER_UNREACHABLE)
                    {
                        throw new CommunicationException(ex.Message);
                    }
                    else
                    {
                        var newException = new DataSourceException(ex.Message, ex);
                        newException.StatusCode = ex.ErrorCode;
                        newException.StatusName = ex.Message;
                        throw newException;
                    }
                }
                catch (NotFoundException ex)
                {
                    Utilities.Log.TraceErr(ex.Message);
                    throw;
                }
                catch (ArgumentException ex)
                {
                    Utilities.Log.TraceErr(ex.Message);
                    throw;
                }
                catch (Exception ex)
                {
                    Utilities.Log.TraceErr("Exception caught: {0}", ex.ToString());
                    throw;
                }

                Utilities.Log.TraceEntryExit("GetComputerDetails returning");
                return output;
            }

        public Collection<NameValueData> GetComputerDetails(string computerSid)
        {
            return GetComputerDetails(computerSid, null);
        }
        #endregion

        /// <summary>
        /// The value is the computer's full distinguishedName, for example
        /// CN=PC01,OU=Desktops,DC=corp,DC=local, not the OU alone. An unknown SID or a directory
        /// error surfaces as the exception thrown by GetComputerDetails.
        /// </summary>
        public string GetComputerOU(string computerSid)
        {
            string result = "";

            string computerIdent = computerSid;
            Collection<NameValueData> outputData;
            Collection<string> attributes = new Collection<string>();
            attributes.Add("distinguishedName");

            outputData = GetComputerDetails(computerIdent, attributes);

            if (outputData.Count == 1)
            {
                result = outputData[0].Value;
            }

            return result;
        }

        /// <summary>
        /// Same as GetComputerOU, but the computer is found by cn through the global searcher.
        /// </summary>
        public string GetComputerOUByComputerName(string computerName)
        {
            string result = "";

            string computerIdent = computerName;
            Collection<NameValueData> outputData;
            Collection<string> attributes = new Collection<string>();
            attributes.Add("distinguishedName");

            outputData = GetComputerDetailsByComputerName(computerIdent, attributes);

            if (outputData.Count == 1)
            {
                result = outputData[0].Value;
            }

            return result;
        }
    
        #endregion // Computer functions

        #region IDisposable Members
        public void Dispose()
        {   
            this.Dispose(true);
            GC.SuppressFinalize(this);       
        }

        /// <summary>
        /// Each Dispose is wrapped so that one failure does not stop the rest. In single-domain
        /// mode the global searcher is also in domainSearchers, so the same instance is reached
        /// twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try { this.globalSearcher.Dispose(); }
                catch (Exception) { }

                foreach (var directorySearcher in this.domainSearchers.Values)
                {
                    try { directorySearcher.Dispose(); }
                    catch (Exception) { }
                }
            }
        }
        #endregion
    }
}
