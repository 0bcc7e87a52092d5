using System.Collections.ObjectModel;
using System.Collections;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Connector;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector.Broker.Wcf;
using Obrotro.Dmc.Resources.Connector.Broker;
using Unity;
using Unity.Injection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using CommunicationException = Obrotro.Dmc.Common.CommunicationException;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    /// <summary>
    /// A client wrapper class, that provides client access to the underlying broker web service.
    /// </summary>
    public class BrokerClientWrapper : IDisposable
    {
        #region - Constants
        /// <summary>
        /// Because this is a public const, its value is compiled into callers, so changing it
        /// requires rebuilding those assemblies. It also caps every unpaged query and each page of
        /// a paged one.
        /// </summary>
        public const int MaxBrokerResultCount = 1000;
        /// <summary>
        /// These strings are compared to ReturnRecord.ReturnValue with ordinal equality, so they
        /// must match the service's values exactly, including case.
        /// </summary>
        private const string ReturnValueSuccess = "Success";
        private const string ReturnValuePartialData = "PartialData";
        private const string ReturnValueAccessDenied = "AccessDenied";
        private const string ReturnValueUnknownDesktop = "UnknownDesktop";
        private const string ReturnValueExceptionThrown = "ExceptionThrown";
        private const string ReturnValueSiteUnconfigured = "SiteUnconfigured";
        private const string ReturnValueDataStoreUnconfigured = "DataStoreUnconfigured";
        private const string OtherDataExceptionString = "Exception";

        private const int DecompressBufferSize = 1024;
        #endregion

        #region - Class Constructors
        /// <summary>
        /// Runs once per AppDomain before the first instance, so the constructor's Resolve call
        /// finds both registrations. The empty InjectionConstructor makes Unity use the
        /// parameterless constructors.
        /// </summary>
        static BrokerClientWrapper()
        {
            // Register the WCF channel factory type and its implementor type for the broker service client.
            Obrotro.Dmc.Common.Dependencies.Default.RegisterType<WcfChannelFactory<IBrokerAdminServiceMockable>>(new InjectionConstructor());
            Obrotro.Dmc.Common.Dependencies.Default.RegisterType<IBrokerAdminServiceMockable, BrokerAdminServiceClient>(new InjectionConstructor());
        }
        #endregion

        #region - Class Variables
        private WcfChannelFactory<IBrokerAdminServiceMockable> factory;
        private readonly IUserImpersonator impersonator;
        private readonly ConnectorAddress serviceAddress;
        #endregion

        #region - Property Getter/Setters
        public ConnectorAddress ConnectionAddress
        {
            get { return this.serviceAddress; }
        }
        #endregion

        #region - Constructors

        public BrokerClientWrapper(ConnectorAddress address, IUserImpersonator impersonator)
        {
            // An impersonator with no User is rejected before any WCF state is created.
            impersonator.AssertNotNullOrEmpty<IUserImpersonator>(p => p.User);

            this.impersonator = impersonator;
            this.serviceAddress = address;
            this.factory = Dependencies.Current.Resolve<WcfChannelFactory<IBrokerAdminServiceMockable>>();
            // This name must match an endpoint configured in the application configuration file.
            // Only the address comes from the caller.
            this.factory.EndpointConfigurationName = "WsHttpBindingBroker";
            this.factory.RemoteAddress = new EndpointAddress(address.Address, new AddressHeader[0]);
        }

        #endregion
        /// <summary>
        /// Gets the general service Status.
        /// </summary>
        /// <returns>Returns the general service Status.</returns>
        public string GetServiceStatus()
        {
            Log.TraceEntryExit("GetServiceStatus called");
            string serviceStatus = null;
            Dictionary<string, string> extraInfo = null;
            // Only the status string is returned; extraInfo is filled by the service and then
            // dropped.
            this.Invoke(i => i.GetServiceStatus(out serviceStatus, out extraInfo, VersionUtil.GetDirectorVersion()));
            Log.TraceEntryExit("GetServiceStatus returning");
            return serviceStatus;
        }

        /// <summary>
        /// Gets a list of machines whose names have the specified pattern.
        /// </summary>
        /// <param name="machineNameFilter">The pattern of the name of the machines we want returned. Supports the * wildcard.</param>
        /// <param name="maximumResultCount">Stop after returning this number of results</param>
        /// <returns>Returns all machines that match the filter by pattern.</returns>
        public Machine[] GetMachineByDnsNameFilter(string machineNameFilter, int maximumResultCount)
        {
            // The doubled braces yield literal braces around the filter script block. For example,
            // "ws*" becomes {DNSName -like "ws*"}.
            string filter = string.Format(CultureInfo.InvariantCulture, "{{DNSName -like \"{0}\"}}", machineNameFilter);
            return GetBrokerObjects<Machine>(new Dictionary<string, object> { { "filter", filter }, { "sortby", "+DNSName" } }, maximumResultCount);
        }

        /// <summary>
        /// Gets a machine by id.
        /// </summary>
        /// <param name="machineUid">The id of the requested machine.</param>
        /// <returns>Requested machine.</returns>
        public Machine GetMachineByUid(int machineUid)
        {
            return GetBrokerObject<Machine>(new Dictionary<string, object> { { "Uid", machineUid } }, null);
        }

        /// <summary>
        /// Gets a machine by sid
        /// </summary>
        /// <param name="machineSid">The sid of the requested machine.</param>
        /// <returns>Requested machines.</returns>
        public Machine GetMachineBySid(string machineSid)
        {
            return GetBrokerObject<Machine>(new Dictionary<string, object> { { "SID", machineSid } }, null);
        }

        /// <summary>
        /// Gets a machine by desktop id.
        /// </summary>
        /// <param name="desktopUid">The id of the requested desktop.</param>
        /// <returns>The machine for requested desktop id.</returns>
        public Machine GetMachineByDesktopUid(int desktopUid)
        {
            Log.TraceMsg("Get Broker Desktop object");
            Desktop desktop = GetBrokerObject<Desktop>(new Dictionary<string, object> { { "Uid", desktopUid } }, null);
            if (desktop == null)
            {
                return null;
            }
            Log.TraceMsg("Successfully got desktop object with id : {0}, machine id : {1}", desktopUid, desktop.MachineUid);
            
            // This takes two round trips: the desktop lookup supplies the MachineUid that is used
            // to fetch the machine.
            Machine machine = GetBrokerObject<Machine>(new Dictionary<string, object> { { "Uid", desktop.MachineUid } }, null);
            Log.TraceMsg("Successfully got machine object with id : {0}", desktop.MachineUid);
            return machine;
        }

        /// <summary>
        /// This method takes the MachineName property being returned from the querying computer.
        /// </summary>
        /// <param name="filter">The name of the computer that is being requested.</param>
        /// <returns>The BROKER object that is returned from the database.</returns>

        public Machine[] GetMachineByNameFilter(string filter, string[] properties, int numberOfResults)
        {
            int totalAvailableResultCount;
            // Only machines that belong to a delivery group are returned, sorted by MachineName
            // and capped at numberOfResults, with no paging.
            Dictionary<string, object> arguments = new Dictionary<string, object>()
                                               {
                                                   //PoSH: Get-BrokerMachine –MachineName Domain\Computer
                                                   {"MachineName", filter},
                                                   {"sortby", "+MachineName"},
                                                   {"filter", "{ DesktopGroupUid -ne $NULL }"}                                                   
                                               };
            //PoSH: Get-BrokerMachine –MachineName Domain\Computer
            Machine[] machines = GetBrokerObjects<Machine>(arguments, null, properties, 0, numberOfResults, false, out totalAvailableResultCount);

            return machines;
        }

        /// <summary>
        /// returns all Sessions, "usersid" has
        /// </summary>
        /// <param name="userSid"></param>
        /// <returns>all Sessions, "usersid" has</returns>
        public Session[] GetSessionsByUserSid(string userSid)
        {
            //PoSH: Get-BrokerSession –UserSid S-1-5-21-2152679790-1622709087-979501683-1004
            return GetBrokerObjects<Session>(new Dictionary<string, object> { { "UserSid", userSid } });
        }

        /// <summary>
        /// Gets session by arguments ex {"Uid",value}
        /// right now it only support {,} case
        /// </summary>
        /// <param name="arguments"></param>
        /// <returns> the first matching session based on inputs</returns>
        public Session GetSessionByArguments(Dictionary<string, object> arguments)
        {
            return GetBrokerObject<Session>(arguments, null);
        }


        /// <summary>
        /// returns all Sessions, which are running on clientmachine
        /// </summary>
        /// <param name="ClientName"></param>
        /// <returns></returns>
        public Session[] GetSessionsByClientName(string clientName)
        {
            return GetBrokerObjects<Session>(new Dictionary<string, object> { { "ClientName", clientName } });
        }

        /// <summary>
        /// This method takes the application name as input and returns the first matching Application object.
        /// </summary>
        /// <param name="application">The application name that is being requested.</param>
        /// <returns>The BROKER object that is returned from the database.</returns>
        public Application GetApplicationByName(string name, string[] properties)
        {
            return GetBrokerObject<Application>(new Dictionary<string, object> { { "Name", name } }, properties);
        }

        /// <summary>
        /// This method returns a ApplicationInstance all application launched from a single session.
        /// </summary>
        /// <param name="sessionUid">The session name that is being requested.</param>
        /// <returns>All application instances that are launched from the requested session</returns>
        public ApplicationInstance[] GetRunningHostedApplicationsBySessionKey(string sessionKey, string[] properties)
        {
            return
                GetBrokerObjects<ApplicationInstance>(
                    new Dictionary<string, object> { { "SessionKey", new Guid(sessionKey) } }, properties, false);

        }

        /// <summary>
        /// This method returns a the Hosted application objects of the application.
        /// </summary>
        /// <param name="appUid">The application name that is being requested.</param>
        /// <returns>This returns a Hosted application object.</returns>
        public Application GetHostedApplicationByApplicationId(string appUid, string[] properties)
        {
            return GetBrokerObject<Application>(new Dictionary<string, object> { { "Uid", appUid } }, properties);
        }

        /// <summary>
        /// This method returns a IconObject object for an ID passed into it.
        /// </summary>
        /// <param name="iconUid">The Icon uid that is being requested.</param>
        /// <returns>This returns a IconObjectReference</returns>
        public Icon GetIconObjectByIconUid(int iconUid)
        {
            return GetBrokerObject<Icon>(new Dictionary<string, object> { { "Uid", iconUid } }, null);
        }
        /// <summary>
        /// This method returns a Delivery group object for the specified id.
        /// </summary>
        /// <param name="deliveryGroupUid">The Delivery group id.</param>
        /// <returns>The Delivery Group object that represents the database object.</returns>
        public DesktopGroup GetDeliveryGroupByUid(int deliveryGroupUid)
        {
            return GetBrokerObject<DesktopGroup>(new Dictionary<string, object> { { "Uid", deliveryGroupUid } }, null);
        }

        /// <summary>
        /// This method returns a Delivery group object for the specified id.
        /// </summary>
        /// <param name="deliveryGroupUid">The Delivery group id.</param>
        /// <returns>The Delivery Group object that represents the database object.</returns>
        public DesktopGroup GetDeliveryGroupByUniqueUid(string deliveryGroupUUId)
        {
            return GetBrokerObject<DesktopGroup>(new Dictionary<string, object> { { "UUID", deliveryGroupUUId } }, null);
        }

        /// <summary>
        /// This method will return an array of Delivery group based on filter.
        /// </summary>
        /// <param name="arguments">A list of paramerers used for custom filter.</param>
        /// <param name="properties">It can be an empty array or containing property to be returned.</param>
        /// <param name="getAllObjects">This returns all Delivery group if true else it returns random Delivery group based on the properties</param>
        /// <returns>This function returns a list of Delivery group for the specified ids.</returns>
        public DesktopGroup[] GetDeliveryGroups(Dictionary<string, object> arguments, string[] properties, bool getAllObjects = false)
        {
            // With getAllObjects set, every page is fetched; otherwise results stop at
            // MaxBrokerResultCount.
            return GetBrokerObjects<DesktopGroup>(arguments, properties, getAllObjects);
        }
        /// <summary>
        /// This method returns a Catalog object for the specified id.
        /// </summary>
        /// <param name="catalogUid">The catalog id.</param>
        /// <returns>The Catalog object represent the database object.</returns>
        public Catalog GetCatalogByUid(int catalogUid)
        {
            return GetBrokerObject<Catalog>(new Dictionary<string, object> { { "Uid", catalogUid } }, null);
        }

        /// <summary>
        /// This method return a hypervisor connection object for the specified Id.
        /// </summary>
        /// <param name="hypervisorConnectionUid">The hypervisor connection id</param>
        /// <returns>The hypervisor connection object represent the database object.</returns>
        public HypervisorConnection GetHypervisorConnectionByUid(int hypervisorConnectionUid)
        {
            return GetBrokerObject<HypervisorConnection>(new Dictionary<string, object> { { "Uid", hypervisorConnectionUid } }, null);
        }
        /// <summary>
        /// This returns the site object of the broker.
        /// </summary>
        /// <returns>The site object</returns>
        public Site GetSite()
        {
            // The lookup uses no arguments, so the first Site the service returns is used.
            return GetBrokerObject<Site>(new Dictionary<string, object>(), null);
        }

        /// <summary>
        /// This returns the session object for the corresponding session key.
        /// </summary>
        /// <param name="sessionKey">Session Key</param>
        /// <param name="properties">Properties to be retrieved</param>
        /// <returns>Returns the session object for the corresponding session key.</returns>
        public Session GetSessionBySessionKey(string sessionKey, string[] properties)
        {
            return GetBrokerObject<Session>(new Dictionary<string, object> { { "SessionKey", sessionKey } }, properties);
        }

        public object[] GetResources(string userSid, IEnumerable<string> groupSids)
        {
            Log.TraceEntryExit("GetResource called");
            object[] resources = null;
            // ToArray enumerates groupSids once, before impersonation starts.
            this.Invoke(i => i.GetChbResource(out resources, userSid, groupSids.ToArray(), null, null, null, null));
            Log.TraceEntryExit("GetResource returning");
            return resources;
        }

        /// <summary>
        /// gets the list of Users using a given Desktop
        /// </summary>
        /// <param name="machineUid">Input Desktop Uid</param>
        /// <returns>User[] -  User object array -> this gets the user for the given Desktop</returns>
        public User[] GetUsersByMachineUid(string machineUid)
        {
            //PoSH: Get-BrokerUser –MachineUid 5
            return GetBrokerObjects<User>(new Dictionary<string, object> { { "MachineUid", machineUid } });
        }

        /// <summary>
        /// Assigning an user to a desktop
        /// </summary>
        /// <param name="machineUid">Input Desktop Uid</param>
        /// <param name="userSid">UserSID - to add to Desktop</param>
        /// <param name="loggingId">identifier to track the command</param>
        public void AssignUserToDesktop(int machineUid, string userSid, Guid loggingId)
        {
            Log.TraceEntryExit("AssignUserToDesktop called");
            string errorUniqueId;
            // The machine is referenced by its unique Uid. The relationship name chooses which
            // user-to-machine link is added.
            SdkObjectReference relatedObject = new SdkObjectReference { IsUniqueId = true, PropertyName = "Uid", PropertyValue = machineUid, TypeName = "Machine" };
            this.Invoke(i => i.AddChbUserByUniqueId(out errorUniqueId, VersionUtil.GetDirectorVersion(), userPrivateDesktopRelationshipName, relatedObject, new string[] { userSid }, new string[] { }, new object[] { }, loggingId));
            Log.TraceEntryExit("AssignUserToDesktop returning");
        }

        /// <summary>
        /// Unassign the  user from desktop
        /// </summary>
        /// <param name="machineUid">Input Desktop Uid</param>
        /// <param name="userSid">UserSID - to add to Desktop</param>
        /// <param name="loggingId">identifier to track the command</param>
        public void UnassignUserFromDesktop(int machineUid, string userSid, Guid loggingId)
        {
            Log.TraceEntryExit("UnassignUserFromDesktop called");
            string errorUniqueId;
            // The same reference shape as in AssignUserToDesktop, so the same link is removed.
            SdkObjectReference relatedObject = new SdkObjectReference { IsUniqueId = true, PropertyName = "Uid", PropertyValue = machineUid, TypeName = "Machine" };
            this.Invoke(i => i.RemoveChbUserByUniqueId(out errorUniqueId, VersionUtil.GetDirectorVersion(), userPrivateDesktopRelationshipName, relatedObject, new string[] { userSid }, new string[] { }, new object[] { }, loggingId));
            Log.TraceEntryExit("UnassignUserFromDesktop returning");
        }

        /// <summary>
        /// Sent message to number of sessions
        /// </summary>
        /// <param name="sessionKeys">Session keys</param>
        /// <param name="style">Style of message to send</param>
        /// <param name="title">Title to be shown with the message</param>
        /// <param name="message">Message to be sent</param>
        /// <param name="loggingId">identifier to track the command</param>
        public void SendMessageToSessions(string[] sessionKeys, SendMessageStyle style, string title, string message, Guid loggingId)
        {
            Log.TraceEntryExit("SendMessageToSessions called");

            List<SdkObjectReference> objRefs = new List<SdkObjectReference>();
            // Keys are parsed to Guid before the call. One malformed key throws FormatException
            // and no message is sent to any session.
            foreach (string sKey in sessionKeys)
            {
                SdkObjectReference s = new SdkObjectReference { IsUniqueId = false, PropertyName = "SessionKey", PropertyValue = new Guid(sKey), TypeName = "Session" };
                objRefs.Add(s);
            }

            // All sessions go in one service call. An empty key array still makes the call, with
            // no references.
            this.Invoke(i => i.SendBrokerSessionMessage(VersionUtil.GetDirectorVersion(), objRefs.ToArray(), style, title, message, loggingId));
            Log.TraceEntryExit("SendMessageToSessions returning");
        }

        public void SendMessageToSessionsBySessionId(long[] sessionIds, SendMessageStyle style, string title, string message, Guid loggingId)
        {
            Log.TraceEntryExit("SendMessageToSessionsBySessionId called");

            List<SdkObjectReference> objRefs = new List<SdkObjectReference>();
            // Sessions referenced by numeric Uid use IsUniqueId true, while those referenced by
            // SessionKey use false.
            foreach (long sId in sessionIds)
            {
                SdkObjectReference s = new SdkObjectReference
                {
                    IsUniqueId = true,
                    TypeName = "Session",
                    PropertyName = "Uid",
                    PropertyValue = sId
                };
                objRefs.Add(s);
            }

            this.Invoke(i => i.SendBrokerSessionMessage(VersionUtil.GetDirectorVersion(), objRefs.ToArray(), style, title, message, loggingId));
            Log.TraceEntryExit("SendMessageToSessionsBySessionId returning");
        }
        /// <summary>
        /// Logoff Multiple Sessions
        /// </summary>
        /// <param name="sessionKeys">Session keys</param>
        /// <param name="loggingId">identifier to track the command</param>
        public void LogOffSessions(string[] sessionKeys, Guid loggingId)
        {
            Log.TraceEntryExit("LogOffSessions called");

            List<SdkObjectReference> objRefs = new List<SdkObjectReference>();
            // Every key is parsed before StopBrokerSession is called, so a malformed key leaves
            // every session logged on.
            foreach (string sKey in sessionKeys)
            {
                SdkObjectReference s = new SdkObjectReference { IsUniqueId = false, TypeName = "Session", PropertyName = "SessionKey", PropertyValue = new Guid(sKey) };
                objRefs.Add(s);
            }
            this.Invoke(i => i.StopBrokerSession(VersionUtil.GetDirectorVersion(), objRefs.ToArray(), loggingId));
            Log.TraceEntryExit("LogOffSessions returning");
        }

        public void LogOffSessionsBySessionId(long[] sessionIds, Guid loggingId)
        {
            Log.TraceEntryExit("LogOffSessionsBySessionId called");

            List<SdkObjectReference> objRefs = new List<SdkObjectReference>();
            foreach (long sId in sessionIds)
            {
                SdkObjectReference s = new SdkObjectReference { IsUniqueId = true, TypeName = "Session", PropertyName = "Uid", PropertyValue = sId };
                objRefs.Add(s);
            }
            this.Invoke(i => i.StopBrokerSession(VersionUtil.GetDirectorVersion(), objRefs.ToArray(), loggingId));
            Log.TraceEntryExit("LogOffSessionsBySessionId returning");
        }
        /// <summary>
        /// Disconnect Multiple sessions
        /// </summary>
        /// <param name="sessionKeys">Session Keys</param>
        /// <param name="loggingId">identifier to track the command</param>
        public void DisconnectSessions(string[] sessionKeys, Guid loggingId)
        {
            Log.TraceEntryExit("DisconnectSessions called");

            List<SdkObjectReference> objRefs = new List<SdkObjectReference>();
            // As in LogOffSessions, a malformed key throws before any session is disconnected.
            foreach (string sKey in sessionKeys)
            {
                SdkObjectReference s = new SdkObjectReference { IsUniqueId = false, TypeName = "Session", PropertyName = "SessionKey", PropertyValue = new Guid(sKey) };
                objRefs.Add(s);
            }
            this.Invoke(i => i.DisconnectBrokerSession(VersionUtil.GetDirectorVersion(), objRefs.ToArray(), loggingId));
            Log.TraceEntryExit("DisconnectSessions returning");
        }

        public void DisconnectSessionsBySessionId(long[] sessionIds, Guid loggingId)
        {
            Log.TraceEntryExit("DisconnectSessionsBySessionId called");

            List<SdkObjectReference> objRefs = new List<SdkObjectReference>();
            foreach (long sId in sessionIds)
            {
                SdkObjectReference s = new SdkObjectReference { IsUniqueId = true, TypeName = "Session", PropertyName = "Uid", PropertyValue = sId };
                objRefs.Add(s);
            }

            this.Invoke(i => i.DisconnectBrokerSession(VersionUtil.GetDirectorVersion(), objRefs.ToArray(), loggingId));
            Log.TraceEntryExit("DisconnectSessionsBySessionId returning");
        }

        /// <summary>
        /// PowerShell binding operation: New-BrokerMachineCommand
        /// </summary>
        /// <param name="category">Plugin category</param>
        /// <param name="commandName">Plugin command name</param>
        /// <param name="input">Input parameters for this command (dictionary from parameter name to corresponding value)</param>
        /// <param name="loggingId">identifier to track the command</param>
        public void NewMachineCommand(string category, string commandName, Dictionary<string, object> input, Guid loggingId)
        {
            MachineCommand machineCommand;
            Log.TraceEntryExit("NewMachineCommand called");
            // + 2 for Category and CommandName
            string[] propertyName = new string[input.Count + 2];
            object[] propertyValue = new object[input.Count + 2];

            var popSh = new StringBuilder();
            popSh.Append("PowerShell equivalent: ");
            popSh.AppendFormat("New-BrokerMachineCommand -Category {0} -CommandName {1} ", category, commandName);

            propertyName[0] = "Category";
            propertyValue[0] = category;
            propertyName[1] = "CommandName";
            propertyValue[1] = commandName;
            int index = 2;
            foreach (var kv in input)
            {
                propertyName[index] = kv.Key;

                // CommandData travels as ASCII bytes, with non-ASCII characters replaced by "?".
                // Values for DesktopGroups are passed as given, and any other key goes through
                // unchanged.
                switch (kv.Key)
                {
                    case "CommandData":
                        popSh.AppendFormat("-{0} (New-Object System.Text.ASCIIEncoding).GetBytes('{1}') ", kv.Key, kv.Value);
                        // A null CommandData value makes ToString throw NullReferenceException
                        // before the service is called.
                        propertyValue[index] = Encoding.ASCII.GetBytes(kv.Value.ToString()); // convert string to bytes
                        break;
                    case "DesktopGroups": // dg needs special handling because it must be list of SdkObjectReferences
                        popSh.AppendFormat("-{0} (Get-BrokerDesktopGroup) ", kv.Key);
                        propertyValue[index] = kv.Value; // should already be list of sdkobjectreferences
                        break;
                    default:
                        popSh.AppendFormat("-{0} {1} ", kv.Key, kv.Value);
                        propertyValue[index] = kv.Value;
                        break;
                }
                index++;
            }

            // replace { with {{ and } with }} since braces indicate string formatting
            popSh.Replace("{", "{{");
            popSh.Replace("}", "}}");
            Log.TraceMsg(popSh.ToString());

            string cmdletName = null;
            this.Invoke(i => i.NewChbMachineCommand(out machineCommand, propertyName, propertyValue, loggingId, cmdletName));
            Log.TraceEntryExit("NewMachineCommand exiting");
        }

        public System.Collections.ObjectModel.Collection<SynchronousCommandResponse> NewMachineSynchronousCommand(string category, int machineUid, Dictionary<string, byte[]> commandList, Guid loggingId)
        {
            Log.TraceEntryExit("NewMachineSynchronousCommand called");

            MachineSynchronousCommandResponse[] commandResponses;

            Obrotro.Dmc.Connector.Broker.Wcf.ReturnRecord returnRecord;
            var parameters = new Dictionary<string, object>[commandList.Count];

            // command name CAN be duplicated so pass an array of KeyValue pairs
            // to the web services, each KeyValue pair consist the CommandName and the CommandData

            // PowerShell command string looks like this:
            // $byte = (New-Object System.Text.ASCIIEncoding).GetBytes("CommandData")
            // $byte = [string](New-Object System.Text.ASCIIEncoding).GetBytes("CommandData")
            // $commandParams = @{CommandName='ABC'; CommandData=$byte}
            // $commandParams2 = @{CommandName='XXX'; CommandData=$byte}
            // New-BrokerMachineCommand -Category XDCOnsolePlugin -Synchronous -MachineUid 34 -CommandName UserEnum -CommandData $byte | foreach {(New-Object System.Text.ASCIIEncoding).GetString($_.CommandResponseData)}

            int j = 0;
            foreach (var kvp in commandList)
            {
                var h = new Dictionary<string, object>();
                var name = kvp.Key;
                var data = kvp.Value;
                var popSh = new StringBuilder();
                popSh.Append("PowerShell equivalent: ");
                popSh.AppendFormat(CultureInfo.InvariantCulture,
                                   "New-BrokerMachineCommand -Category {0} -Synchronous -MachineUid {1} -CommandName {2} -CommandData (New-Object System.Text.ASCIIEncoding).GetBytes('{3}') | {4}",
                                   category, machineUid, name, Encoding.UTF8.GetString(data).Replace("'", "\""), "foreach {(New-Object System.Text.ASCIIEncoding).GetString($_.CommandResponseData)}");

                // replace { with {{ and } with }} since braces indicate string formatting
                popSh.Replace("{", "{{");
                popSh.Replace("}", "}}");
                Log.TraceMsg(popSh.ToString());

                h.Add("CommandName", name);
                // Each payload is gzip-compressed before sending. The service returns response
                // data compressed as well, and it is unzipped below only for successful commands.
                h.Add("CommandData", ZipBytePayloadToByte(data));
                parameters[j++] = h;
            }

            try
            {
                using (this.impersonator.CreateContext())
                {
                    // The channel is opened here rather than through Invoke so that
                    // OperationTimeout can be set on this one channel before the call.
                    using (var client = factory.CreateChannel())
                    {
                        // If the command has password need assign longer time out for the client behind the scenes.
                        if (commandList.ContainsKey("GetRAConnectionString"))
                        {
                            // WCF timeout
                            ((IClientChannel)client).OperationTimeout = new TimeSpan(0, 0, 30);
                        }
                        returnRecord = client.NewChbMachineSynchronousCommand(out commandResponses, machineUid,
                            category,
                            parameters, null, loggingId, null);
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Log.TraceErr(@"TimeoutException caught: {0}", exception.Message);
                throw new CommunicationException(exception.Message, exception,
                    CommunicationErrorType.ConnectionTimeout);
            }
            catch (EndpointNotFoundException exception)
            {
                Log.TraceErr(@"EndpointNotFoundException caught: {0}", exception.Message);
                throw CreateCommunicationException(exception);
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
                Log.TraceErr(@"CommunicationException caught: {0}", exception.Message);
                throw new CommunicationException(exception.Message, exception);
            }
            catch (ObjectDisposedException exception)
            {
                Log.TraceErr(@"ObjectDisposedException caught: {0}, propogating it as CommunicationException",
                    exception.Message);
                throw new CommunicationException(exception.Message, exception);
            }

            // This runs before any response is read, so a failing ReturnValue throws even when
            // responses were returned.
            this.ThrowOnError(returnRecord);
            Collection<SynchronousCommandResponse> results;

            results = new Collection<SynchronousCommandResponse>();
            // If the service returns no responses, the result is an empty collection, not null.
            if (commandResponses != null)
            {
                foreach (var commandResponse in commandResponses)
                {
                    PluginSynchronousMessageSuccessStatus status;
                    SynchronousCommandResponse result;

                    // Status is parsed case-insensitively. A status string that is not a
                    // PluginSynchronousMessageSuccessStatus name makes Enum.Parse throw
                    // ArgumentException, and the responses already built are dropped.
                    status = (PluginSynchronousMessageSuccessStatus)Enum.Parse(typeof(PluginSynchronousMessageSuccessStatus), commandResponse.Status, true);
                    result = new SynchronousCommandResponse
                    {
                        CommandName = commandResponse.CommandName,
                        CommandStatus = status
                    };

                    // When the status is not Ok, CommandResponse stays unset and the result
                    // is still added. Callers must check CommandStatus before reading the data.
                    if (status == PluginSynchronousMessageSuccessStatus.Ok)
                    {
                        result.CommandResponse = UnzipBytePayloadFromByte(commandResponse.CommandResponseData);
                    }
                    else
                    {
                        Log.TraceErr("NewMachineSynchronousCommand: Failed to execute command {0} Error={1}",
                            result.CommandName, commandResponse.ErrorMessage);
                    }

                    results.Add(result);
                }
            }

            Log.TraceEntryExit("NewMachineSynchronousCommand exiting");
            return results;
        }

        /// <summary>
        /// Set maintenance mode on the machine
        /// </summary>
        /// <param name="machineId">The machine id that needs to be put in maintenance mode</param>
        /// <param name="loggingId">identifier to track the command</param>
        public void SetMaintenanceMode(int[] machineIds, bool inMaintenanceMode, Guid loggingId)
        {
            Log.TraceEntryExit("SetMaintenanceMode called");

            List<SdkObjectReference> objRefs = new List<SdkObjectReference>();
            // All machines are switched in one service call.
            foreach (int mId in machineIds)
            {
                SdkObjectReference s = new SdkObjectReference { IsUniqueId = true, TypeName = "Machine", PropertyName = "Uid", PropertyValue = mId };
                objRefs.Add(s);
            }

            this.Invoke(i => i.SetBrokerMachineMaintenanceMode(VersionUtil.GetDirectorVersion(), objRefs.ToArray(), inMaintenanceMode, loggingId));
            Log.TraceEntryExit("SetMaintenanceMode returning");
        }

        /// <summary>
        /// Initiate a power action (shutdown, power on, restart) on the machine
        /// </summary>
        /// <param name="machineName">Name of the machine for which the power action is performed</param>
        /// <param name="action">Type of power action to be performed</param>
        /// <param name="loggingId">identifier to track the command</param>
        public void InitiatePowerAction(string machineName, PowerManagementAction action, Guid loggingId)
        {
            Log.TraceEntryExit("InitiatePowerAction called on machine {0} with action = {1}", machineName, action);
            HostingPowerAction sdkObject;
            // The name and value arrays are matched by index, so "MachineName" pairs with
            // machineName and "Action" pairs with action.
            this.Invoke(i => i.NewChbHostingPowerAction(out sdkObject, VersionUtil.GetDirectorVersion(), new string[] { "MachineName", "Action" }, new object[] { machineName, action }, loggingId));
            Log.TraceEntryExit("InitiatePowerAction returning");
        }

        /// <summary>
        /// This Gets all the HypervisorAlert objects from XenDesktop Service within the last 24 hours
        /// Results are sorted in order of time descending
        /// Only returns the first 1000 objects
        /// </summary>        
        /// <returns>The HypervisorAlert objects</returns>
        public HypervisorAlert[] GetAllHypervisorAlerts()
        {
            Dictionary<string, object> arguments = new Dictionary<string, object>()
            {
                {"SortBy", "-Time"},
                {"Filter", "{Time -ge $param1}"}
            };

            // $param1 in the filter is bound from this dictionary to a UTC time 24 hours ago. For
            // example, a call at 10:00 UTC returns alerts from 10:00 UTC the previous day onward,
            // newest first.
            Dictionary<string, object> parameters = new Dictionary<string, object>()
                                                    {
                                                        {"$param1", DateTime.UtcNow.Subtract(new TimeSpan(1, 0, 0, 0))}
                                                    };
            int unused;
            // Only the first MaxBrokerResultCount alerts are returned; no paging is done.
            return GetBrokerObjects<HypervisorAlert>(arguments, parameters, null, 0, BrokerClientWrapper.MaxBrokerResultCount,
                false, out unused);
        }

        /// <summary>
        /// This Gets all the HypervisorAlert objects for the given hypervisor connection and optionally for the given HostingServerName, within the last 24 hours
        /// Results are sorted in order of time descending
        /// Only returns the first 1000 objects
        /// </summary>        
        /// <param name="valueHypervisorConnectionsUid">The id of the Hypervisor Connection for which the alerts are required</param>
        /// <param name="valueHostingServerName">The server name of the hosting server for which the alerts are required</param>
        /// <returns>The HypervisorAlert objects</returns>
        public HypervisorAlert[] GetHypervisorAlerts(int valueHypervisorConnectionsUid, string valueHostingServerName)
        {
            var arguments = new Dictionary<string, object>();
            arguments.Add("HypervisorConnectionUid", valueHypervisorConnectionsUid);

            // The host filter is added only when a name is given. An empty or null name returns
            // alerts for every host on the connection.
            if (!string.IsNullOrEmpty(valueHostingServerName))
            {
                arguments.Add("HostingServerName", valueHostingServerName);
            }

            arguments.Add("SortBy", "-Time");
            arguments.Add("Filter", "{Time -ge $param1}");

            Dictionary<string, object> parameters = new Dictionary<string, object>()
                                                    {
                                                        {"$param1", DateTime.UtcNow.Subtract(new TimeSpan(1, 0, 0, 0))}
                                                    };
            int unused;

            return GetBrokerObjects<HypervisorAlert>(arguments, parameters, null, 0, BrokerClientWrapper.MaxBrokerResultCount,
                false, out unused);
        }

        /// <summary>
        /// Retrieves the first broker object of the specified type.
        /// </summary>
        /// <param name="arguments">A collection of name value pairs that correspond to the set operation parameters.</param>
        /// <param name="properties">The array of desired object's properties to return. If null or empty then it returns all the properties.</param>
        /// <returns>Returns an instance of the specified broker object that was returned from the service call.</returns>
        public T TryGetBrokerObject<T>(Dictionary<string, object> arguments, string[] properties) where T : class
        {
            int totalAvailableResultCount;
            // Only one object is fetched, but the total match count is requested so that an
            // ambiguous filter can be logged. The first result is still returned.
            var results = GetBrokerObjects<T>(arguments, null, properties, 0, 1, true, out totalAvailableResultCount);
            // No match returns null rather than throwing, and GetBrokerObject passes that null on
            // to its callers.
            if (results.Length == 0)
            {
                return null;
            }

            if (totalAvailableResultCount > 1)
            {
                Log.TraceErr("Amiguous match found. Result count = {0}", totalAvailableResultCount);
                Log.TraceMsg("Returning first result");
            }
            return results[0];
        }

        /// <summary>
        /// Retrieves the first broker object of the specified type.
        /// </summary>
        /// <param name="arguments">A collection of name value pairs that correspond to the set operation parameters.</param>
        /// <param name="properties">The array of desired object's properties to return. If null or empty then it returns all the properties.</param>
        /// <returns>Returns an instance of the specified broker object that was returned from the service call.</returns>
        public T GetBrokerObject<T>(Dictionary<string, object> arguments, string[] properties) where T : class
        {
            return TryGetBrokerObject<T>(arguments, properties);
        }

        /// <summary>
        /// Retrieve all broker objects of the specified type.
        /// </summary>
        /// <returns>Returns all objects of the specified type that was returned from the service call.</returns>
        public T[] GetBrokerObjects<T>() where T : class
        {
            int unused;
            return GetBrokerObjects<T>(new Dictionary<string, object>(), null, null, 0, BrokerClientWrapper.MaxBrokerResultCount,
                false, out unused);
        }

        /// <summary>
        /// Retrieve all broker objects of the specified type using the provided arguments.
        /// </summary>
        /// <param name="arguments">A collection of name value pairs that correspond to the set operation parameters.</param>
        /// <returns>Returns all objects of the specified type that was returned from the service call.</returns>
        public T[] GetBrokerObjects<T>(Dictionary<string, object> arguments) where T : class
        {
            int unused;
            return GetBrokerObjects<T>(arguments, null, null, 0, BrokerClientWrapper.MaxBrokerResultCount,
                false, out unused);
        }

        /// <summary>
        /// Retrieve all broker objects of the specified type.
        /// </summary>
        /// <param name="properties">The array of desired object's properties to return. If null or empty then it returns all the properties.</param>
        /// <returns>Returns all objects of the specified type that was returned from the service call.</returns>
        public T[] GetBrokerObjects<T>(string[] properties, bool getAllResults = false) where T : class
        {
            return GetBrokerObjects<T>(new Dictionary<string, object>(), properties, getAllResults);
        }

        /// <summary>
        /// Retrieve all broker objects of the specified type using the provided arguments.
        /// </summary>
        /// <param name="arguments">A collection of name value pairs that correspond to the set operation parameters.</param>
        /// <param name="properties">The array of desired object's properties to return. If null or empty then it returns all the properties.</param>
        /// <returns>Returns all objects of the specified type that was returned from the service call.</returns>
        public T[] GetBrokerObjects<T>(Dictionary<string, object> arguments, string[] properties, bool getAllResults = false) where T : class
        {
            int totalAvailableResultCount;
            var list = new List<T>();
            // Only the first page asks the service for the total count, because the paging loop
            // below needs it. Without getAllResults the result stops at MaxBrokerResultCount
            // objects.
            list.AddRange(this.GetBrokerObjects<T>(arguments, null, properties, 0, BrokerClientWrapper.MaxBrokerResultCount, true, out totalAvailableResultCount));
            int maxCount = BrokerClientWrapper.MaxBrokerResultCount;

            if (getAllResults)
            {
                // The total is read once from the first page, which asked for it; later pages pass
                // false and overwrite totalAvailableResultCount, but the loop bound does not change. For example, a
                // total of 2500 gives offsets 1000 and 2000, so three calls return 1000 + 1000 +
                // 500 objects.
                for (int offset = maxCount, total = totalAvailableResultCount; offset < total; offset = offset + maxCount)
                {
                    list.AddRange(this.GetBrokerObjects<T>(arguments, null, properties, offset, BrokerClientWrapper.MaxBrokerResultCount, false, out totalAvailableResultCount));
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Retrieve all broker objects of the specified type using the provided arguments.
        /// </summary>
        /// <param name="arguments">A collection of name value pairs that correspond to the set operation parameters.</param>
        /// <param name="properties">The array of desired object's properties to return. If null or empty then it returns all the properties.</param>
        /// <param name="maximumResultCount">Maximum number of results to return.</param>
        /// <returns>Returns all objects of the specified type that was returned from the service call.</returns>
        public T[] GetBrokerObjects<T>(Dictionary<string, object> arguments, string[] properties, int maximumResultCount) where T : class
        {
            int unused;
            return GetBrokerObjects<T>(arguments, null, properties, 0, maximumResultCount,
                false, out unused);
        }

        /// <summary>
        /// Retrieve all broker objects of the specified type using the provided arguments.
        /// </summary>
        /// <param name="arguments">A collection of name value pairs that correspond to the set operation parameters.</param>
        /// <param name="maximumResultCount">Maximum number of results to return.</param>
        /// <returns>Returns all objects of the specified type that was returned from the service call.</returns>
        public T[] GetBrokerObjects<T>(Dictionary<string, object> arguments, int maximumResultCount) where T : class
        {
            int unused;
            return GetBrokerObjects<T>(arguments, null, null, 0, maximumResultCount,
                false, out unused);
        }
        /// <summary>
        /// Retrieve all broker objects of the specified type using the provided arguments.
        /// </summary>
        /// <param name="arguments">A collection of name value pairs that correspond to the set operation parameters.</param>
        /// <param name="properties">The array of desired object's properties to return. If null or empty then it returns all the properties.</param>
        /// <param name="skipCount">The zero-based location in the complete set of results where the returned results should begin.</param>
        /// <param name="maximumResultCount">The maximum number of results to return from the complete set of results.</param>
        /// <param name="returnTotalAvailableResultCount">Whether or not the returned objects should include the total available count in the result.</param>
        /// <param name="totalAvailableResultCount">out, Total number of results available</param>
        /// <returns>Returns all objects of the specified type that was returned from the service call.</returns>
        public T[] GetBrokerObjects<T>(Dictionary<string, object> arguments, Dictionary<string, object> parameters, string[] properties, int skipCount, int maximumResultCount,
            bool returnTotalAvailableResultCount, out int totalAvailableResultCount) where T : class
        {
            Log.TraceEntryExit("GetObjects called");

            var popSh = new StringBuilder();
            popSh.Append("PowerShell equivalent: ");
            popSh.AppendFormat("Get-Broker{0} ", typeof(T).Name);
            // Argument values are logged through their ToString output, so this line shows how
            // PowerShell would read them, not what is sent over the wire.
            foreach (var argument in arguments.Keys)
            {
                popSh.AppendFormat("-{0} {1} ", argument, arguments[argument]);
            }
            popSh.AppendFormat("-MaxRecordCount {0} ", maximumResultCount);
            popSh.AppendFormat("-ReturnTotalRecordCount {0}", returnTotalAvailableResultCount);
            // replace { with {{ and } with }} since braces indicate string formatting
            popSh.Replace("{", "{{");
            popSh.Replace("}", "}}");
            Log.TraceMsg(popSh.ToString());

            object[] untypedObjects = null;

            // The operation name comes from the type name; for example, Machine gives
            // "GetMachine", which the log shows as Get-BrokerMachine.
            var operationName = "Get"+typeof (T).Name;
            int totalAvailableCount = 0;
            this.Invoke(i => i.GetChbCommon(out totalAvailableCount, out untypedObjects, VersionUtil.GetDirectorVersion(),
                operationName, arguments, parameters, properties, skipCount,
                maximumResultCount, returnTotalAvailableResultCount));
            
            totalAvailableResultCount = totalAvailableCount;
            Log.TraceMsg("totalAvailableResultCount: {0}", totalAvailableResultCount);
            Log.TraceMsg("objects.length: {0}", untypedObjects != null ? untypedObjects.Length : 0);

            Log.TraceEntryExit("GetObjects returning");
            if (untypedObjects != null)
            {
                // Each returned object is cast to T, so an object of another type causes
                // InvalidCastException.
                return Array.ConvertAll(untypedObjects, o => (T)o);
            }
            else
            {
                return new T[0];
            }
        }

        public GroupInfo[] GroupBrokerObjectsByProperty<T>(Dictionary<string, object> arguments, string propertyName)
            where T : class
        {
            int unused;
            return GroupBrokerObjectsByProperty<T>(propertyName, arguments, null, BrokerClientWrapper.MaxBrokerResultCount, out unused);
        }

        public GroupInfo[] GroupBrokerObjectsByProperty<T>(string propertyName, Dictionary<string, object> arguments,
            Dictionary<string, object> parameters,
            int maximumResultCount, out int totalAvailableResultCount) where T : class
        {
            Log.TraceEntryExit("GroupBrokerObjectsByProperty called");

            var popSh = new StringBuilder();
            popSh.Append("PowerShell equivalent: ");
            popSh.AppendFormat("Group-Broker{0} ", typeof(T).Name);
            popSh.AppendFormat("-Property {0} ", propertyName);
            foreach (var argument in arguments.Keys)
            {
                popSh.AppendFormat("-{0} {1} ", argument, arguments[argument]);
            }
            popSh.AppendFormat("-MaxRecordCount {0} ", maximumResultCount);
            popSh.Append("-ReturnTotalRecordCount $true");
            // replace { with {{ and } with }} since braces indicate string formatting
            popSh.Replace("{", "{{");
            popSh.Replace("}", "}}");
            Log.TraceMsg(popSh.ToString());

            GroupInfo[] sdkObjects = null;
            var operationName = "Group" + typeof(T).Name;

            int totalCount = 0;
            // The total count is always requested here, so totalAvailableResultCount is filled
            // even by the overload that discards it.
            this.Invoke(i => i.GroupChbCommon(out totalCount, out sdkObjects, VersionUtil.GetDirectorVersion(),
                operationName, arguments, parameters, propertyName, 0,
                maximumResultCount, true, null));
            totalAvailableResultCount = totalCount;

            Log.TraceEntryExit("GroupBrokerObjectsByProperty returning");
            Log.TraceMsg("totalAvailableResultCount: {0}", totalAvailableResultCount);
            Log.TraceMsg("sdkObjects.length: {0}", sdkObjects.Length);
            return sdkObjects;
        }

        /// <summary>
        /// Retrieve the broker SDK version number.
        /// </summary>
        /// <param name="majorVersion">The major version number.</param>
        /// <param name="version">The full version number.</param>
        /// <returns>The SchemaId.</returns>
        public Guid GetSdkDetails(out int majorVersion, out Version version)
        {
            Log.TraceEntryExit("GetSdkDetails called");
            Guid schemaId;
            try
            {
                using (this.impersonator.CreateContext())
                {
                    using (var client = factory.CreateChannel())
                    {
                        // GetSdkDetails returns a Guid rather than a ReturnRecord, so it cannot go
                        // through Invoke and gets no ReturnValue check. The exception mapping is
                        // repeated here instead.
                        schemaId = client.GetSdkDetails(out majorVersion, out version, VersionUtil.GetDirectorVersion());
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Log.TraceErr(@"TimeoutException caught: {0}", exception.Message);
                throw new CommunicationException(exception.Message, exception,
                    CommunicationErrorType.ConnectionTimeout);
            }
            catch (EndpointNotFoundException exception)
            {
                Log.TraceErr(@"EndpointNotFoundException caught: {0}", exception.Message);
                throw CreateCommunicationException(exception);
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
                Log.TraceErr(@"CommunicationException caught: {0}", exception.Message);
                throw new CommunicationException(exception.Message, exception);
            }
            catch (ObjectDisposedException exception)
            {
                Log.TraceErr(@"ObjectDisposedException caught: {0}, propogating it as CommunicationException",
                    exception.Message);
                throw new CommunicationException(exception.Message, exception);
            }
            Log.TraceEntryExit("GetSdkDetails returning");
            return schemaId;
        }
        #region - Private Methods

        /// <summary>
        /// Every call that returns a ReturnRecord goes through here. This gives it the impersonated
        /// identity, a fresh channel per call, a single mapping from WCF exceptions to
        /// CommunicationException, and the ReturnValue check.
        /// </summary>
        private void Invoke(Func<IBrokerAdminServiceMockable, Obrotro.Dmc.Connector.Broker.Wcf.ReturnRecord> method)
        {
            Obrotro.Dmc.Connector.Broker.Wcf.ReturnRecord returnRecord;

            using (this.impersonator.CreateContext())
            {
                try
                {
                    using (var client = factory.CreateChannel())
                    {
                        returnRecord = method.Invoke(client);
                    }
                    
                }
                catch (TimeoutException exception)
                {
                    Log.TraceErr(@"TimeoutException caught: {0}", exception.Message);
                    throw new CommunicationException(exception.Message, exception,
                        CommunicationErrorType.ConnectionTimeout);
                }
                catch (EndpointNotFoundException exception)
                {
                    Log.TraceErr(@"EndpointNotFoundException caught: {0}", exception.Message);
                    throw CreateCommunicationException(exception);
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    Log.TraceErr(@"CommunicationException caught: {0}", exception.Message);
                    // Unqualified CommunicationException is the Obrotro.Dmc.Common type through
                    // the using alias; only the WCF type is written out in full.
                    throw new CommunicationException(exception.Message, exception);
                }
                catch (ObjectDisposedException exception)
                {
                    Log.TraceErr(@"ObjectDisposedException caught: {0}, propogating it as CommunicationException",
                        exception.Message);
                    throw new CommunicationException(exception.Message, exception);
                }
            }

            // The return record is checked only after the channel is disposed and the
            // impersonation context has ended. Broker-level failures therefore surface as the
            // exceptions from ThrowOnError, not as CommunicationException.
            this.ThrowOnError(returnRecord);
        }
        /// <summary>
        /// Zip the byte payload for transmission.
        /// </summary>
        /// <param name="data">input data</param>
        /// <returns>Zipped byte array</returns>
        public static byte[] ZipBytePayloadToByte(byte[] data)
        {
            byte[] compressedBytes = null;

            // Null or empty input returns null rather than an empty array, and
            // UnzipBytePayloadFromByte treats null and empty the same way.
            if (data != null && data.Length > 0)
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // GZipStream writes its footer only when it is disposed, so the buffer is read
                    // after this block closes; MemoryStream.ToArray still works on a closed
                    // stream.
                    using (GZipStream zip = new GZipStream(memoryStream, CompressionMode.Compress))
                    {
                        zip.Write(data, 0, data.Length);
                    }
                    compressedBytes = memoryStream.ToArray();
                }
            }
            return compressedBytes;
        }

        /// <summary>
        /// Unzip the byte payload for Receiving.
        /// </summary>
        /// <param name="data">compressed bytes</param>
        /// <returns>Decompressed bytearray</returns>
        public static byte[] UnzipBytePayloadFromByte(byte[] data)
        {
            byte[] uncompressedBytes = null;

            // Null or empty input returns null, so a zero-length response payload arrives as a
            // null CommandResponse.
            if (data != null && data.Length > 0)
            {
                using (MemoryStream compressed = new MemoryStream(data))
                {
                    using (MemoryStream uncompressed = new MemoryStream())
                    {
                        using (GZipStream zip = new GZipStream(compressed, CompressionMode.Decompress))
                        {
                            int read;
                            do
                            {
                                var buffer = new byte[DecompressBufferSize];
                                // GZipStream.Read returns 0 only at the end of the decompressed
                                // stream. The output is copied in chunks of DecompressBufferSize
                                // bytes, so its length is not limited by the buffer.
                                while ((read = zip.Read(buffer, 0, buffer.Length)) != 0)
                                {
                                    uncompressed.Write(buffer, 0, read);
                                }
                            } while (read != 0);
                        }

                        uncompressedBytes = uncompressed.ToArray();
                    }
                }
            }
            return uncompressedBytes;
        }

        /// <summary>
        /// Zip the string payload for transmission.
        /// </summary>
        /// <param name="payload">string payload</param>
        /// <returns>Zipped data bytes</returns>
        public static byte[] ZipStringPayloadToByte(string payload)
        {
            byte[] data = null;

            // A null or empty string gives null, not an empty array.
            if (!string.IsNullOrEmpty(payload))
            {
                // Each char is cast to one byte, keeping only its low eight bits.
                // UnzipBytePayloadToString reverses this by widening each byte back to a char.
                data = new byte[payload.Length];
                int byteCounter = 0;

                foreach (char payLetter in payload.ToCharArray())
                {
                    data[byteCounter++] = (byte)payLetter;
                }

                // convert to compressed bytes
                data = BrokerClientWrapper.ZipBytePayloadToByte(data);
            }
            return data;
        }

        /// <summary>
        /// Unzip the string payload for Receiving.
        /// </summary>
        /// <param name="payload">string payload</param>
        /// <returns>Unzipped string</returns>
        public static string UnzipBytePayloadToString(byte[] payload)
        {
            string result = null;

            if (payload != null)
            {
                byte[] decompressedBytes = UnzipBytePayloadFromByte(payload);

                // convert back to original bytes
                if (decompressedBytes != null && decompressedBytes.Length > 0)
                {
                    StringBuilder content = new StringBuilder(decompressedBytes.Length);
                    for (int index = 0; index < decompressedBytes.Length; index++)
                    {
                        content.Append((char)decompressedBytes[index]);
                    }
                    result = content.ToString();
                }
            }
            return result;
        }

        private void ThrowOnError(ReturnRecord returnRecord)
        {
            // Both Success and PartialData count as success, so a partial result reaches the
            // caller with no exception and no warning.
            if (returnRecord.ReturnValue != BrokerClientWrapper.ReturnValueSuccess && returnRecord.ReturnValue != BrokerClientWrapper.ReturnValuePartialData)
            {
                if (returnRecord.ReturnValue == BrokerClientWrapper.ReturnValueAccessDenied)
                {
                    throw new UnauthorizedAccessException();
                }
                if (returnRecord.ReturnValue == BrokerClientWrapper.ReturnValueUnknownDesktop)
                {
                    throw new NotFoundException();
                }

                if ((returnRecord.ReturnValue == ReturnValueDataStoreUnconfigured) || (returnRecord.ReturnValue == ReturnValueSiteUnconfigured))
                {
                    Log.TraceErr("Broker error: {0}", returnRecord.ReturnValue);
                    throw new SourceUnavailableException(DataSource.Broker, ErrorMessages.ServerConfigurationError)
                    {
                        DataSourceDescription = this.ConnectionAddress.Address.OriginalString,
                    };
                }

                var otherError = string.Empty;
                
                // For ExceptionThrown, the service's own exception text sits under the "Exception"
                // key in ErrorData and is only logged here. It is not carried on the thrown
                // exception.
                if (returnRecord.ReturnValue.Equals(ReturnValueExceptionThrown) && returnRecord.ErrorData != null && returnRecord.ErrorData.TryGetValue(OtherDataExceptionString, out otherError))
                {
                    Log.TraceErr("Broker exception string: {0}", otherError);
                }

                var returnValue = returnRecord.ReturnValue;
                var opsFailed = 0;
                var opsSucceeded = 0;
                // A count that is missing or not a number is reported as 0, so NumberOfFailures
                // and NumberOfSuccesses are always non-negative whenever the service sends
                // non-negative text.
                if (returnRecord.ErrorData != null)
                {
                    if (returnRecord.ErrorData.ContainsKey("OperationsSucceededCount"))
                    {
                        if (!Int32.TryParse(returnRecord.ErrorData["OperationsSucceededCount"], out opsSucceeded))
                        {
                            opsSucceeded = 0;
                        }
                    }
                    if (returnRecord.ErrorData.ContainsKey("OperationsFailedCount"))
                    {
                        if (!Int32.TryParse(returnRecord.ErrorData["OperationsFailedCount"], out opsFailed))
                        {
                            opsFailed = 0;
                        }
                    }
                }

                Log.TraceErr("Broker error: {0}", returnValue);
                // StatusCode is always 0 here. Callers have to tell errors apart by StatusName,
                // which holds the service's return value string.
                throw new DataSourceException { StatusCode = 0, StatusName = returnValue, NumberOfFailures = opsFailed, NumberOfSuccesses = opsSucceeded };
            }
        }

        private static CommunicationException CreateCommunicationException(EndpointNotFoundException exception)
        {
            // The type check is exact, so a subclass of WebException falls through to the plain
            // exception at the end.
            if (exception.InnerException != null && exception.InnerException.GetType() == typeof(WebException))
            {
                WebException webException = (WebException)exception.InnerException;
                if (webException.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    return new CommunicationException(exception.Message, exception.InnerException,
                        CommunicationErrorType.FailedToResolveAddress);
                }
                else if (webException.Status == WebExceptionStatus.ProtocolError)
                {
                    return new CommunicationException(exception.Message, exception.InnerException,
                        CommunicationErrorType.AuthenticationError);
                }
                else
                {
                    return new CommunicationException(exception.Message, exception.InnerException,
                        CommunicationErrorType.AuthenticationError);
                }
            }
            // When the inner exception is not a WebException, only the message is kept; neither
            // the inner exception nor an error type is attached.
            return new CommunicationException(exception.Message);
        }

        #endregion
        #region - Object IDisposable Pattern

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">Indicates whether being disposed by Dispose method(true) or by destructor(false)</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed factory is released, and only when called from Dispose();
            // Dispose(false) does nothing.
            if (disposing)
            {
                Log.TraceMsg("Closing BrokerConnector");
                // An exception from disposing the factory is logged and swallowed, so Dispose does
                // not throw.
                try
                {
                    this.factory.Dispose();
                }
                catch (Exception exception)
                {
                    Log.TraceErr("BrokerConnector.Dispose: exception caught: {0}", exception.Message);
                }
            }
        }

        #endregion
        /// <summary>
        /// This relationship name is passed to both the add and the remove user calls, so those two
        /// calls act on the same link.
        /// </summary>
        private readonly string userPrivateDesktopRelationshipName = "UserMachine";
    }
}
