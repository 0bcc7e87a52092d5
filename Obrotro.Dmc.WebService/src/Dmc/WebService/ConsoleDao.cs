/*
 * Serves one logged-on session. It reports the product version from the executing assembly and
 * searches the directory connectors that the session's connector factory supplies. It also stores
 * the user's custom view definitions. Each user and page view has its own XML file, kept in the
 * folder named by the "Service.UserSettingsPath" setting. Each file holds a sorted list keyed by
 * view name. Create, update and delete all read the whole list, change it in memory and write the
 * whole list back, so the last writer of a file wins.
 */
namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.ServiceModel.Activation;
    using System.ServiceModel.Web;

    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Resources.Service;
    using Obrotro.Dmc.Connector;
    using System.Collections.ObjectModel;

    /// <summary>
    /// The console service data access object implementation
    /// </summary>
    public class ConsoleDao : IConsoleDao
    {
        // Session information required to talk to the infra using the Connector Factory
        private LogOnSession sessionData;
        /// <summary>
        /// Built once from the session in the constructor and used only by SearchUsers. The
        /// sessionData field supplies the user id that names every custom view file.
        /// </summary>
        private SessionConnectorFactory connectorFactory;
        /// <summary>
        /// Constructor to enforce creation of the Dao with linked infra connector
        /// </summary>
        /// <param name="sessionData">The log on session data</param>
        public ConsoleDao(LogOnSession sessionData)
        {
            this.sessionData = sessionData;
            this.connectorFactory = new SessionConnectorFactory(sessionData);
        }        
        /// <summary>
        /// Gets the version data for this product
        /// </summary>
        /// <returns>The version data</returns>
        public VersionData GetVersionData()
        {
            Log.TraceEntryExit("ConsoleDao GetVersionData() called...");

            VersionData versionData = new VersionData();
            Assembly assembly = Assembly.GetExecutingAssembly();
            var version = assembly.GetName().Version;
            versionData.Version = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", version.Major, version.Minor, version.Build);
            versionData.Build = version.Revision.ToString(CultureInfo.InvariantCulture);

            Log.TraceEntryExit("ConsoleDao GetVersionData() returning...");

            return versionData;
        }

        /// <summary>
        /// Gets the persisted personalization data for the current user
        /// </summary>
        /// <returns>The personalization data</returns>
        public UserPersonalizationData GetPersonalizationData()
        {
            Log.TraceEntryExit("ConsoleDao GetPersonalizationData() called...");

            // Get the users personalization data stored in the xml file
            UserPersonalizationData userPersonalizationData = this.GetPersonalizationDataFromXml();

            Log.TraceEntryExit("ConsoleDao GetPersonalizationData() returning...");

            // Return the personalization data
            return userPersonalizationData;
        }

        /// <summary>
        /// Create the view definitions given the pageview
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="viewDefinition">viewDefinition</param>
        /// <returns>viewDefinition</returns>
        public ViewDefinition<T> CreateViewDefinition<T>(ViewDefinition<T> viewDefinition)
        {
            Log.TraceEntryExit("Dao CreateViewDefinition called PageView={0}", viewDefinition.PageViewString);
            // The file is chosen by the page view carried in the definition. It is null when the
            // user has no file for that page view yet.
            string userCustomViewsPath = GetUserCustomViewsLocation(viewDefinition.PageView);
            SortedList<string, ViewDefinition<T>> ViewDefinitions = GetUserCustomViews<ViewDefinition<T>>(userCustomViewsPath);
            // A fresh GUID always replaces any Id the caller sent, so callers must use the
            // returned definition to learn the new view's Id.
            Guid guid = Guid.NewGuid();
            string guidString = guid.ToString();
            if (ViewDefinitions == null)
            {
                ViewDefinitions = new SortedList<string, ViewDefinition<T>>();
            }

            viewDefinition.Id = guidString;
            // SortedList.Add throws ArgumentException when a view of the same name is already
            // stored. Names therefore stay unique within a file, and on a duplicate nothing is
            // written.
            ViewDefinitions.Add(viewDefinition.Name, viewDefinition);
            XmlHelper.WriteToXmlFile<SortedList<string, ViewDefinition<T>>>(ViewDefinitions, userCustomViewsPath);
            Log.TraceEntryExit("Dao CreateViewDefinition returning");
            return viewDefinition;
        }

        /// <summary>
        /// Update the view definitions
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="viewDefinition">viewDefinition</param>
        public void UpdateViewDefinition<T>(ViewDefinition<T> viewDefinition)
        {
            Log.TraceEntryExit("Dao UpdateViewDefinition called PageView={0}", viewDefinition.PageViewString);
            string userCustomViewsPath = GetUserCustomViewsLocation(viewDefinition.PageView);
            SortedList<string, ViewDefinition<T>> ViewDefinitions = GetUserCustomViews<ViewDefinition<T>>(userCustomViewsPath);

            Log.TraceMsg("Obtained CustomView List");
            // With no file for this page view, no view can match the Id, so this is reported as
            // not found, just like an unknown Id.
            if (ViewDefinitions == null)
            {
                string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.CustomViewNotFound, viewDefinition.Id);
                throw new NotFoundException(message);
            }

            string customViewId = viewDefinition.Id;
            ViewDefinition<T> customView = null;

            // The list is keyed by name but the lookup is by Id, so this is a linear scan that
            // stops at the first match.
            foreach (ViewDefinition<T> v in ViewDefinitions.Values)
            {
                if (v.Id.Equals(customViewId))
                {
                    customView = v;
                    break;
                }
            }

            if (customView != null)
            {
                // The entry is removed under its stored name and re-added under the incoming name,
                // which lets an update rename a view. If the new name belongs to another view, Add
                // throws before the write, so the file on disk stays unchanged.
                ViewDefinitions.Remove(customView.Name);
                ViewDefinitions.Add(viewDefinition.Name, viewDefinition);
                XmlHelper.WriteToXmlFile<SortedList<string, ViewDefinition<T>>>(ViewDefinitions, userCustomViewsPath);
            }
            else
            {
                string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.CustomViewNotFound, viewDefinition.Id);
                throw new NotFoundException(message);
            }

            Log.TraceEntryExit("Dao UpdateViewDefinition returning");
        }

        /// <summary>
        /// Delete the view by id
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="viewDefinitionId">viewDefinitionId</param>
        public void DeleteViewDefinition<T>(string viewDefinitionId)
        {
            Log.TraceEntryExit("Dao DeleteViewDefinition called viewDefinitionId={0}", viewDefinitionId);

            // Derive the page view given the type

            Type type = typeof(T);
            SliceNDicePageView pageView;
            // Only an id is passed in, so the page view, and with it the file, is worked out from
            // T. A type other than the two handled here is logged and the method returns without
            // deleting or throwing.
            if (@type == typeof(SessionField))
            {
                pageView = SliceNDicePageView.Sessions;
            }
            else if (@type == typeof(MachineField))
            {
                // RDSMachines resolves to the same machines file that VDIMachines and Undefined
                // use, so this reaches every stored machine view.
                pageView = SliceNDicePageView.RDSMachines;
            }
            else
            {
                Log.TraceErr("ERROR: Invalid Type specified Type={0}", type);
                return;
            }
            string userCustomViewsPath = GetUserCustomViewsLocation(pageView);
            SortedList<string, ViewDefinition<T>> ViewDefinitions = GetUserCustomViews<ViewDefinition<T>>(userCustomViewsPath);

            // A missing file is treated as an unknown id.
            if (ViewDefinitions == null)
            {
                string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.CustomViewNotFound, viewDefinitionId);
                throw new NotFoundException(message);
            }

            ViewDefinition<T> customView = null;

            foreach (ViewDefinition<T> v in ViewDefinitions.Values)
            {
                if (v.Id.Equals(viewDefinitionId))
                {
                    customView = v;
                    break;
                }
            }

            if (customView != null)
            {
                // Only the matching view is removed. The rest of the list is written back, so an
                // emptied list still leaves a file behind.
                ViewDefinitions.Remove(customView.Name);
                XmlHelper.WriteToXmlFile<SortedList<string, ViewDefinition<T>>>(ViewDefinitions, userCustomViewsPath);
            }
            else
            {
                string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.CustomViewNotFound, viewDefinitionId);
                throw new NotFoundException(message);
            }

            Log.TraceEntryExit("Dao DeleteViewDefinition returning");
        }

        /// <summary>
        /// Create the view definitions
        /// </summary>        
        /// <param name="viewDefinition">viewDefinition</param>
        /// <returns>viewDefinition</returns>
        public ConnectionsViewDefinition CreateConnectionsViewDefinition(ConnectionsViewDefinition viewDefinition)
        {
            Log.TraceEntryExit("Dao CreateConnectionsViewDefinition called");
            // Connection views have their own page view and file, and do not depend on a type
            // parameter.
            string userCustomViewsPath = GetUserCustomViewsLocation(SliceNDicePageView.Connections);
            SortedList<string, ConnectionsViewDefinition> ViewDefinitions = GetUserCustomViews<ConnectionsViewDefinition>(userCustomViewsPath);
            Guid guid = Guid.NewGuid();
            string guidString = guid.ToString();
            if (ViewDefinitions == null)
            {
                ViewDefinitions = new SortedList<string, ConnectionsViewDefinition>();
            }

            // As with the generic create, the incoming Id is always replaced and a duplicate name
            // makes Add throw before anything is written.
            viewDefinition.Id = guidString;
            ViewDefinitions.Add(viewDefinition.Name, viewDefinition);
            XmlHelper.WriteToXmlFile<SortedList<string, ConnectionsViewDefinition>>(ViewDefinitions, userCustomViewsPath);
            Log.TraceEntryExit("Dao CreateConnectionsViewDefinition returning");
            return viewDefinition;
        }

        /// <summary>
        /// Update the view definitions
        /// </summary>
        /// <param name="viewDefinition">viewDefinition</param>
        public void UpdateConnectionsViewDefinition(ConnectionsViewDefinition viewDefinition)
        {
            Log.TraceEntryExit("Dao UpdateMachinesViewDefinition called");
            string userCustomViewsPath = GetUserCustomViewsLocation(SliceNDicePageView.Connections);
            SortedList<string, ConnectionsViewDefinition> ViewDefinitions = GetUserCustomViews<ConnectionsViewDefinition>(userCustomViewsPath);

            Log.TraceMsg("Obtained CustomView List");
            if (ViewDefinitions == null)
            {
                string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.CustomConnectionsViewNotFound, viewDefinition.Id);
                throw new NotFoundException(message);
            }

            string customViewId = viewDefinition.Id;
            ConnectionsViewDefinition customView = null;

            foreach (ConnectionsViewDefinition v in ViewDefinitions.Values)
            {
                if (v.Id.Equals(customViewId))
                {
                    customView = v;
                    break;
                }
            }

            if (customView != null)
            {
                // The entry is removed by its stored name and added under the new one, so renames
                // work here too. A name clash throws before the write.
                ViewDefinitions.Remove(customView.Name);
                ViewDefinitions.Add(viewDefinition.Name, viewDefinition);
                XmlHelper.WriteToXmlFile<SortedList<string, ConnectionsViewDefinition>>(ViewDefinitions, userCustomViewsPath);
            }
            else
            {
                string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.CustomConnectionsViewNotFound, viewDefinition.Id);
                throw new NotFoundException(message);
            }

            Log.TraceEntryExit("Dao UpdateMachinesViewDefinition returning");
        }

        /// <summary>
        /// Delete the view by id
        /// </summary>
        /// <param name="viewDefinitionId">viewDefinitionId</param>
        public void DeleteConnectionsViewDefinition(string viewDefinitionId)
        {
            Log.TraceEntryExit("Dao DeleteConnectionsViewDefinition called");

            string userCustomViewsPath = GetUserCustomViewsLocation(SliceNDicePageView.Connections);
            SortedList<string, ConnectionsViewDefinition> ViewDefinitions = GetUserCustomViews<ConnectionsViewDefinition>(userCustomViewsPath);

            // Here a missing file is reported as an unknown connections view id.
            if (ViewDefinitions == null)
            {
                string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.CustomConnectionsViewNotFound, viewDefinitionId);
                throw new NotFoundException(message);
            }

            ConnectionsViewDefinition customView = null;

            foreach (ConnectionsViewDefinition v in ViewDefinitions.Values)
            {
                if (v.Id.Equals(viewDefinitionId))
                {
                    customView = v;
                    break;
                }
            }

            if (customView != null)
            {
                // The list is rewritten without the view. It may be empty afterwards.
                ViewDefinitions.Remove(customView.Name);
                XmlHelper.WriteToXmlFile<SortedList<string, ConnectionsViewDefinition>>(ViewDefinitions, userCustomViewsPath);
            }
            else
            {
                string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.CustomConnectionsViewNotFound, viewDefinitionId);
                throw new NotFoundException(message);
            }

            Log.TraceEntryExit("Dao DeleteConnectionsViewDefinition returning");
        }

        #region Search
        // The max number of records to retrieve
        static private int NumberOfRecords = ConfigStore.GetIntValue("UI.GlobalSearchMaxResults", 20);

        /// <summary>
        /// Search the AD for users that match the supplied token.  If token is empty, then return empty collection.
        /// </summary>
        /// <param name="token">The search token</param>
        /// <returns>Collection of user search result data</returns>
        public Collection<UserSearchResultData> SearchUsers(string token)
        {
            Log.TraceEntryExit("Dao SearchUsers called");
            Collection<UserSearchResultData> results = new Collection<UserSearchResultData>();

            // Trimming first means a token made only of whitespace also returns the empty
            // collection without calling any connector.
            token = token.Trim();
            if (string.IsNullOrEmpty(token))
            {
                return results;
            }

            List<UserSearchResultData> list = new List<UserSearchResultData>();            
            // Counts connectors whose search threw. It is consulted only when no user at all was
            // found, to decide whether to return an error record.
            int errors = 0;            
            try
            {
                // If getting the connectors fails, the outer catch logs the error. The list stays
                // empty and errors stays zero, so the caller gets an empty collection with no
                // error record.
                Collection<ConnectorWrapper<IADConnector>> connectors = this.connectorFactory.GetADConnectors();
                Dictionary<string, UserSearchResultData> dict = new Dictionary<string, UserSearchResultData>();
                foreach (ConnectorWrapper<IADConnector> connector in connectors)
                {
                    try
                    {
                        // Each connector is asked for one more record than the limit, so the code
                        // can tell that more matches exist. For example, with the default limit of
                        // 20 each connector is asked for 21.
                        foreach (UserEntry user in connector.Invoke(x => x.SearchUsers(token, NumberOfRecords + 1)))
                        {
                            Log.TraceMsg("Found user {0}, {1}", user.SidString, user.DisplayName);
                            UserSearchResultData data = new UserSearchResultData(user);
                            // Results whose UserDomain is null are dropped.
                            if (data.UserDomain != null)
                            {
                                // Keying by SID merges a user found by several connectors into one
                                // entry, and the later connector's data wins.
                                dict[user.SidString] = data;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.TraceErr("DAO Search for users error: {0}", ex);
                        errors++;
                    }
                }
                foreach (UserSearchResultData data in dict.Values)
                {
                    list.Add(data);
                }
            }
            catch (Exception ex)
            {
                Log.TraceErr("DAO Search for users error: {0}", ex);
            }
            // The merged results from all connectors can exceed the limit by more than one, so
            // they are sorted by name and then cut to the limit.
            if (list.Count > 0)
            {
                list.Sort(UserSearchResultData.SortCompareByName);
                int count = 1;
                foreach (UserSearchResultData data in list)
                {
                    if (count > NumberOfRecords)
                    {
                        break;
                    }
                    // Set only on the last returned entry, and only when results were cut.
                    // Example: with a limit of 20 and 25 merged users, entries 1 to 20 are
                    // returned and only the 20th is flagged. With exactly 20 users no entry is
                    // flagged.
                    data.LastAndMoreAvailable = (count == NumberOfRecords && list.Count > NumberOfRecords);
                    results.Add(data);
                    count++;
                }
            }
            else if (errors > 0)
            {
                // The error record is added only when nothing was found and at least one connector
                // failed. If some connectors fail but others return users, only those users come
                // back.
                results.Add(UserSearchResultData.CreateErrorRecord());
            }

            Log.TraceEntryExit("Dao SearchUsers returning");
            return results;
        }

        #endregion
        /// <summary>
        /// Gets the user personalization data stored in xml file
        /// </summary>
        /// <returns>UserPersonalizationData instance</returns>
        private UserPersonalizationData GetPersonalizationDataFromXml()
        {
            // Create the UserPersonalizationData object
            UserPersonalizationData userPersonalizationData = new UserPersonalizationData();

            // Load the user's custom machines views from the configuration store
            userPersonalizationData.CustomMachinesViews = new Collection<ViewDefinition<MachineField>>();

            // Each page view loads inside its own try, so an unreadable file for one page view
            // still lets the others load. The failed one keeps the empty collection set just
            // above, and the failure is recorded as an event.
            try
            {
                string customMachinesViewPath = GetUserCustomViewsLocation(SliceNDicePageView.RDSMachines);
                SortedList<string, ViewDefinition<MachineField>> customMachinesViews = GetUserCustomViews<ViewDefinition<MachineField>>(customMachinesViewPath);
                if (customMachinesViews != null)
                {
                    // The collection takes the views in the sorted list's key order, which is by
                    // view name.
                    userPersonalizationData.CustomMachinesViews = new Collection<ViewDefinition<MachineField>>(customMachinesViews.Values);
                }
            }
            catch (Exception ex)
            {
                Log.TraceErr("Error loading user custom machines views xml \n {0}", ex.ToString());
                ErrorHandler.RecordEvent(ex, EventMessages.CustomViewsData);
            }

            // Load the user's custom session views from the configuration store            
            userPersonalizationData.CustomSessionsViews = new Collection<ViewDefinition<SessionField>>();
            try
            {
                string customSessionsViewPath = GetUserCustomViewsLocation(SliceNDicePageView.Sessions);
                SortedList<string, ViewDefinition<SessionField>> customSessionsViews = GetUserCustomViews<ViewDefinition<SessionField>>(customSessionsViewPath);
                if (customSessionsViews != null)
                {
                    userPersonalizationData.CustomSessionsViews = new Collection<ViewDefinition<SessionField>>(customSessionsViews.Values);
                }
            }
            catch (Exception ex)
            {
                Log.TraceErr("Error loading user custom sessions views xml \n {0}", ex.ToString());
                ErrorHandler.RecordEvent(ex, EventMessages.CustomViewsData);
            }

            // Load the user's custom connections views from the configuration store
            userPersonalizationData.CustomConnectionsViews = new Collection<ConnectionsViewDefinition>();

            try
            {
                string customConnectionsViewPath = GetUserCustomViewsLocation(SliceNDicePageView.Connections);
                SortedList<string, ConnectionsViewDefinition> customConnectionsViews = GetUserCustomViews<ConnectionsViewDefinition>(customConnectionsViewPath);
                if (customConnectionsViews != null)
                {
                    userPersonalizationData.CustomConnectionsViews = new Collection<ConnectionsViewDefinition>(customConnectionsViews.Values);
                }
            }
            catch (Exception ex)
            {
                Log.TraceErr("Error loading user custom connections views xml \n {0}", ex.ToString());
                ErrorHandler.RecordEvent(ex, EventMessages.CustomViewsData);
            }

            // Return the personalization data
            return userPersonalizationData;
        }
        /// <summary>
        /// Gets the user location where the custom views are stored
        /// </summary>
        /// <param name="pageView">the page view </param>
        /// <returns>the location</returns>
        private string GetUserCustomViewsLocation(SliceNDicePageView pageView)
        {
            // Get the user id associated with this session
            string userId = this.sessionData.UserId;

            // Without this setting ArgumentException is thrown. GetPersonalizationDataFromXml
            // catches it for each page view, while the create, update and delete methods pass it
            // on to their callers.
            string userCustomViewsPath = ConfigStore.GetStringValue("Service.UserSettingsPath", null);
            if (userCustomViewsPath == null)
            {
                throw new ArgumentException(ErrorMessages.MissingCutsomViewLocation);
            }

            // Both machine pages and Undefined share the machines file. Any other page view gives
            // a null name, so the file name becomes just the user id followed by .xml.
            String userCustomViewsName = (pageView == SliceNDicePageView.VDIMachines || pageView == SliceNDicePageView.RDSMachines || pageView == SliceNDicePageView.Undefined) ? "MachinesViews"
                : (pageView == SliceNDicePageView.Connections) ? "ConnectionsViews" : pageView == SliceNDicePageView.Sessions ? "SessionsViews" : null;

            // Example: user id "u1" with the Sessions page view gives "u1SessionsViews.xml" inside
            // the configured folder. The user id is put directly in front of the suffix, with no
            // separator.
            string existingPath = Path.Combine(userCustomViewsPath, userId + userCustomViewsName + ".xml");

            // Call xml helper to resolve the path of the xml file
            string userCustomViewsTempPath = XmlHelper.GetXmlFilePath(existingPath);
            // The path returned is the one from XmlHelper.GetXmlFilePath, and the existence check
            // and all reads and writes use that path rather than the combined one.
            return userCustomViewsTempPath;
        }

        /// <summary>
        /// Gets sorted list of user custom views
        /// </summary>
        /// <param name="path">location to search in</param>
        /// <typeparam name="T">Type</typeparam>
        /// <returns>it returns a sorted list of user custom views</returns>
        private static SortedList<string, T> GetUserCustomViews<T>(string path)
        {
            SortedList<string, T> customViews = null;
            // A missing file gives null, not an empty list. On null, create starts a new list,
            // update and delete throw NotFoundException, and personalization keeps the empty
            // collection.
            if (File.Exists(path))
            {
                // Any failure to read or parse the file is passed on to the caller, where only
                // GetPersonalizationDataFromXml catches it.
                customViews = XmlHelper.GetSortedListFromXml<string, T>(path);
            }
            else
            {
                Log.TraceMsg("No custom view file exists for path {0} ", path);
            }

            return customViews;
        }
    }
}
