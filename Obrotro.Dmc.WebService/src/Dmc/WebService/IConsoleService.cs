/*
 * Declares the JSON-over-HTTP service contract for a monitoring and control console, covering two
 * machine/session families: one addressed by site id and one by farm id (the names carrying IMA).
 * Every operation is marked OperationContract and WebInvoke with a JSON response and a wrapped
 * body, and none sets a Method or UriTemplate. So WCF's defaults apply: each call is an HTTP POST
 * to the operation's own name under the service address, with all parameters read from the body.
 * Reads return data objects. Writes are void or string-returning commands. Bulk commands take
 * either explicit id arrays or a filter set with exclusions. Most operations also declare
 * DmcServiceFault as their typed fault.
 */
namespace Obrotro.Dmc.WebService
{
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Collections.ObjectModel;

    /// <summary>
    /// The Namespace on this attribute qualifies the contract's XML and metadata names. Changing it
    /// alters the contract identity seen by any SOAP or generated-proxy client, even though JSON
    /// callers over the web binding do not see it in their payloads.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Obrotro.Dmc.WebService")]
    public interface IConsoleService
    {
        /// <summary>
        /// With BodyStyle Wrapped, the return value comes back inside an object named after the
        /// operation. Ping answers as {"PingResult": "..."}, so renaming this method changes both
        /// the default URL segment and the JSON member name clients read.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        string Ping();

        /// <summary>
        /// Unlike most operations below, this one and the small group of early site-level reads do
        /// not declare DmcServiceFault. The contract gives no typed fault shape for them, and a
        /// client must not expect one from these calls.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        bool IsValidSession(string userId);

        /// <summary>
        /// All five parameters are strings, utcOffset included, so the contract does no numeric
        /// parsing or range checking of the offset. With no UriTemplate, every parameter goes in
        /// the wrapped JSON body, e.g.
        /// {"userId":"u","password":"p","domain":"d","locale":"en-US","utcOffset":"-60"}. Because
        /// member names must match parameter names exactly, renaming any parameter here breaks
        /// existing callers.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DmcServiceFault))]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        void LogOn(string userId, string password, string domain, string locale, string utcOffset);

        /// <summary>
        /// LogOff takes no parameters at all. Nothing in its signature says which logon it ends, so
        /// that link has to come from the call context rather than from anything passed in this
        /// contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DmcServiceFault))]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        void LogOff();

        /// <summary>
        /// The complete and dynamic reads share the same (siteId, machineId) key and differ only in
        /// the data type returned. Callers choose between them by what they need back, not by how
        /// they address the machine.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        MachineCompleteData GetMachineCompleteData(string siteId, string machineId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        MachineDynamicData GetMachineDynamicData(string siteId, string machineId);

        /// <summary>
        /// This site-family session read takes no machineId. Here a session is addressed by site
        /// and session id alone, unlike the farm-family session calls further down, which also need
        /// the machine.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        FMASessionData GetSessionData(string siteId, string sessionId);

        /// <summary>
        /// The blank line between the attributes and the method does not detach them. Both
        /// attributes still apply to GetUserADDetails, which like its neighbours declares no fault
        /// contract.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]

        UserADDetailsData GetUserADDetails(string userId);

        /// <summary>
        /// Takes no arguments. The payload it returns can depend only on the call context, not on
        /// any id the client sends.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        InitializationData GetInitializationData();

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        FMAMachineHardwareData GetMachineHardwareData(string siteId, string machineId);
        
        /// <summary>
        /// The targets travel as a JSON array under the member sessionIds, so one call addresses
        /// any number of sessions within one site. An empty array is accepted by the contract; what
        /// it does is left to the implementation.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        void SendMessageToSessions(string subject, string message, string siteId, string[] sessionIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        PoliciesData GetPolicies(string siteId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        SiteInfrastructureData GetSiteInfrastructureData(string siteId);

        /// <summary>
        /// Keyed only by userId. AbortUserVirtualResourcesRetrieval further down takes the same
        /// single userId, and no request handle appears in either signature, so the user id is the
        /// only value tying an abort to this retrieval.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        UserVirtualResourcesData GetUserVirtualResources(string userId);

        /// <summary>
        /// From here the farm-family operations begin. They take farmId where the site family takes
        /// siteId, and they return their own IMA-prefixed data types rather than the site types, so
        /// the two families cannot share result handling without mapping.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMAMachineCompleteData GetIMAMachineCompleteData(string farmId, string machineId);

        /// <summary>
        /// Four keys are needed here: user, farm, machine and session. All are strings, so the
        /// contract places no format rule on any of them.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMASessionPersonalizationData GetIMASessionPersonalizationData(string userId, string farmId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMAPoliciesData GetIMAPolicies(string farmId, string machineId, string sessionId);

        /// <summary>
        /// The operation to perform arrives as a free string, not an enum. The contract accepts any
        /// text, and the accepted values are fixed only by whatever handles the call. The same
        /// holds for every later operation parameter.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformSessionControlOperationOnIMASession(string operation, string farmId, string machineId, string sessionId);
        
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SendMessageToIMASession(string subject, string message, string farmId, string machineId, string sessionId);

        /// <summary>
        /// Availability, authorization-and-availability, and task-manager authorization are
        /// separate reads with the same three keys. A client wanting both kinds of answer either
        /// calls the combined operation or issues two requests.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMASessionActionAvailabilityData GetIMASessionActionAvailabilityData(string farmId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMASessionActionAuthorizationAndAvailabilityData GetIMASessionActionAuthorizationAndAvailabilityData(string farmId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMASessionTaskManagerActionAuthorizationData GetIMASessionTaskManagerActionAuthorizationData(string farmId, string machineId, string sessionId);

        /// <summary>
        /// The detailed flag is a plain JSON boolean in the wrapped body. Because it is a
        /// non-nullable bool, omitting it leaves the default false rather than producing an error
        /// at the contract level.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        RunningIMAApplicationsData GetRunningIMAApplicationsData(string farmId, string machineId, string sessionId, bool detailed);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        RunningIMAProcessesData GetRunningIMAProcessesData(string farmId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMAMachineDynamicData GetIMAMachineDynamicData(string farmId, string machineId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMAMachineHardwareDynamicData GetIMAMachineHardwareDynamicData(string farmId, string machineId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMAMachineHardwareData GetIMAMachineHardwareData(string farmId, string machineId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMASessionData GetIMASessionData(string farmId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        IMALatencyData GetIMALatency(string farmId, string machineId, string sessionId);

        /// <summary>
        /// The application is identified by both applicationId and applicationName. The contract
        /// requires both members in the body, though it does not say how they are used.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void EndIMAApplication(string farmId, string machineId, string sessionId, string applicationId, string applicationName);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void EndIMAProcess(string farmId, string machineId, string sessionId, string processId, string processName);

        /// <summary>
        /// Returns a string rather than a structured object. A JSON client gets it as
        /// {"ShadowIMASessionResult": "..."} and must treat the content as opaque text.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ShadowIMASession(string farmId, string machineId, string sessionId);

        /// <summary>
        /// byte[] results are written by the JSON serializer as an array of numbers, one per byte,
        /// not as a base64 string. A 3-byte icon arrives as [137,80,78] inside the wrapped result,
        /// so payload size grows several-fold over the raw bytes.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        byte[] GetIMAApplicationIcon(string farmId, string browserName);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        byte[] GetIMATaskManagerIcon(string farmId, string machineId, string sessionId, string applicationId);

        /// <summary>
        /// The site-family resource read needs deliveryGroupId in addition to user, site, machine
        /// and session. The farm-family counterpart below has no delivery group parameter.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        UserFMAVirtualResourceData GetUserFMAVirtualResource(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        UserIMAVirtualResourceData GetUserIMAVirtualResource(string userId, string farmId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        byte[] GetApplicationIcon(string siteId, string machineId, string sessionId, string applicationId);

        /// <summary>
        /// iconId is an int, so a JSON caller must send a number. A quoted string there is a type
        /// mismatch for the serializer, unlike the string ids used almost everywhere else.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        byte[] GetRdsApplicationIcon(string siteId, int iconId);

        /// <summary>
        /// Addressed by site and machine only. Like the other void commands, success is signalled
        /// only by the absence of a fault.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void ResetVDisk(string siteId, string machineId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        UserAdditionalResourcesAvailabilityForFMA GetUserAdditionalResourcesAvailabilityForFMA(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        UserAdditionalResourcesAvailabilityForIMA GetUserAdditionalResourcesAvailabilityForIMA(string userId, string farmId, string machineId, string sessionId);

        /// <summary>
        /// The only operation keyed by endpointId together with a site, machine and session. It
        /// ties the endpoint queries below to a specific site-family session.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        EndpointAdditionalSessionsAvailability GetEndpointAdditionalSessionsAvailability(string endpointId, string siteId, string machineId, string sessionId);

        /// <summary>
        /// Declares no fault contract, unlike the endpoint logon-duration read further down, which
        /// takes a similar key set but does declare DmcServiceFault.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        UserLogonDurationData GetUserLogonDurationData(string userId, string siteId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        RunningApplicationsData GetRunningApplicationsData(string siteId, string machineId, string sessionId, bool detailed);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        RunningProcessesData GetRunningProcessesData(string siteId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void EndApplication(string siteId, string machineId, string sessionId, string applicationId, string applicationName);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void EndProcess(string siteId, string machineId, string sessionId, string processId, string processName);

        /// <summary>
        /// Power control is split into separate VDI and RDS operations with identical signatures. A
        /// caller has to pick the operation by machine kind, because the contract carries no
        /// machine-type argument to choose for it.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformPowerControlOperationOnVDIMachines(string operation, string siteId, string[] machineIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformPowerControlOperationOnRDSMachines(string operation, string siteId, string[] machineIds);

        /// <summary>
        /// Session control over an explicit id list. The matching "All" variant later replaces the
        /// array with filters and exclusions, and the two must be kept in step when the operation
        /// vocabulary changes.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformSessionControlOperationOnSessions(string operation, string siteId, string[] sessionIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ShadowSession(string siteId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        DesktopPersonalizationData GetDesktopPersonalizationData(string userId, string siteId, string machineId, string sessionId);

        /// <summary>
        /// profileType is a string and the call is void, so which profile is reset depends on that
        /// text alone. The contract returns nothing describing the result.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void ResetUserProfile(string userId, string siteId, string machineId, string profileType);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        RDSMachineCompleteData GetRDSMachineCompleteData(string siteId, string machineId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        RDSMachineDynamicData GetRDSMachineDynamicData(string siteId, string machineId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FMAResourceActionAvailabilityData GetFMAResourceActionAvailabilityData(string siteId, string machineId, string deliveryGroupId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FMAResourceActionAuthorizationAndAvailabilityData GetFMAResourceActionAuthorizationAndAvailabilityData(string siteId, string machineId, string deliveryGroupId, string sessionId);

        /// <summary>
        /// Key order here is user, site, machine, then delivery group, unlike the FMA resource
        /// reads just above, which put delivery group before session. C# callers binding
        /// positionally must follow each signature separately.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        ConnectionData GetUserLastConnectionData(string userId, string siteId, string machineId, string deliveryGroupId);

        /// <summary>
        /// Results come back as Collection&lt;T&gt;, which the JSON serializer writes as a plain
        /// array. An empty search returns an empty array inside the wrapped result rather than a
        /// missing member.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        Collection<UserSearchResultData> SearchUsers(string token);

        /// <summary>
        /// Both the latency and round-trip reads take only site and session and declare no fault
        /// contract. They are the last site-family reads without a typed fault.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        LatencyData GetLatency(string siteId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        RoundTripData GetRoundTripTime(string siteId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FMAResourceTaskManagerActionAuthorizationData GetFMAResourceTaskManagerActionAuthorizationData(string siteId, string machineId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FMAMachineHardwareDynamicData GetMachineHardwareDynamicData(string siteId, string machineId);

        /// <summary>
        /// inMaintenanceMode is a required bool naming the target state. Passing false with a list
        /// of machine ids asks to clear maintenance mode on those machines, so one operation covers
        /// both directions.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SetMaintenanceModeOnVDIMachines(bool inMaintenanceMode, string siteId, string[] machineIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SetMaintenanceModeOnRDSMachines(bool inMaintenanceMode, string siteId, string[] machineIds);
        
        /// <summary>
        /// FailuresData is generic over the failure type. The VDI, RDS and connection variants
        /// differ only in that type argument and in the operation name, which together decide the
        /// result shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FailuresData<VDIMachineFailureType> GetFailedVDIMachinesData(string siteId);

        /// <summary>
        /// startTime is a long and intervalInMin an int, both sent as JSON numbers. JSON parsers
        /// that read numbers as doubles stay exact only up to 9007199254740992, so a larger
        /// startTime could be rounded before it reaches the service.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FailuresDetailsByTypeData<VDIMachineFailureType> GetFailedVDIMachinesDetailsByType(string siteId, string failureType, long startTime, int intervalInMin);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FailuresData<RDSMachineFailureType> GetFailedRDSMachinesData(string siteId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FailuresDetailsByTypeData<RDSMachineFailureType> GetFailedRDSMachinesDetailsByType(string siteId, string failureType, long startTime, int intervalInMin);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FailuresData<ConnectionFailureType> GetConnectionFailuresData(string siteId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FailuresDetailsByTypeData<ConnectionFailureType> GetConnectionFailuresDetailsByType(string siteId, string failureType, long startTime, int intervalInMin);

        /// <summary>
        /// Connected sessions and average logon duration take the same site, start time and
        /// interval triple as the failure detail reads. They omit the failure type, since neither
        /// result is grouped by one.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        ConnectedSessionsData GetConnectedSessionsData(string siteId, long startTime, int intervalInMin);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        AverageLogonDurationData GetAverageLogonDurationData(string siteId, long startTime, int intervalInMin);

        /// <summary>
        /// The whole query, including paging, is a single SearchConfig parameter. With the wrapped
        /// style it still arrives under the member searchConfig, e.g. {"searchConfig": {...}}, not
        /// as the bare object.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<VDIMachineDetailsData> SearchVDIMachines(SearchConfig<VDIMachineField> searchConfig);

        /// <summary>
        /// Returns only a count for the same kind of filter list the "All" bulk operations take. A
        /// client can use it to learn how many machines such a filter set matches before issuing a
        /// bulk call with it.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        int GetNumberOfMatchingVDIMachines(string siteId, Collection<SearchCriterion<VDIMachineField>> filters);

        /// <summary>
        /// The "All" form names its target set as filters applied within the site, minus
        /// excludedMachineIds. So excluding ids ["a","b"] from a filter that matches 100 machines
        /// targets the other 98 without listing them.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformPowerControlOperationOnAllVDIMachines(string operation, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SendMessageToVDIMachines(string subject, string message, string siteId, string[] machineIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SendMessageToAllVDIMachines(string subject, string message, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds);
        
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SetMaintenanceModeOnAllVDIMachines(bool inMaintenanceMode, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds);

        /// <summary>
        /// Connection search uses its own ConnectionSearchConfig type rather than the generic
        /// SearchConfig used by machine and session searches, so its shape is defined separately.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<ConnectionDetailsData> SearchConnections(ConnectionSearchConfig searchConfig);

        /// <summary>
        /// Power control on connections is keyed by machineIds, while the session-control and
        /// message operations on connections below take sessionIds. Each target list must use the
        /// kind of id its operation names.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformPowerControlOperationOnConnections(string operation, string siteId, string[] machineIds);

        /// <summary>
        /// Connection "All" operations add a timeRange string that the machine and session "All"
        /// operations lack. The filter set is applied within that range, whose format the contract
        /// leaves as free text.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformPowerControlOperationOnAllConnections(string operation, string siteId, string timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedMachineIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformSessionControlOperationOnConnections(string operation, string siteId, string[] sessionIds);

        /// <summary>
        /// Here the exclusion list is named excludedConnectionIds, while the power and maintenance
        /// "All" connection operations name theirs excludedMachineIds. JSON callers must use the
        /// exact member name for each operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformSessionControlOperationOnAllConnections(string operation, string siteId, string timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedConnectionIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SendMessageToConnections(string subject, string message, string siteId, string[] sessionIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SendMessageToAllConnections(string subject, string message, string siteId, string timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedConnectionIds);
        
        /// <summary>
        /// Maintenance mode on connections is set per machine, matching the power operation on
        /// connections rather than the session-keyed ones.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SetMaintenanceModeOnConnections(bool inMaintenanceMode, string siteId, string[] machineIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SetMaintenanceModeOnAllConnections(bool inMaintenanceMode, string siteId, string timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedMachineIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<SessionDetailsData> SearchSessions(SearchConfig<SessionField> searchConfig);

        /// <summary>
        /// Session counting mirrors the machine counting above: the same site plus filter list,
        /// with an int result wrapped as {"GetNumberOfMatchingSessionsResult": n}.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        int GetNumberOfMatchingSessions(string siteId, Collection<SearchCriterion<SessionField>> filters);
        
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformSessionControlOperationOnAllSessions(string operation, string siteId, Collection<SearchCriterion<SessionField>> filters, Collection<string> excludedSessionIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SendMessageToAllSessions(string subject, string message, string siteId, Collection<SearchCriterion<SessionField>> filters, Collection<string> excludedSessionIds);

        /// <summary>
        /// The RDS machine search, count and bulk operations repeat the VDI set with
        /// RDSMachineField in place of VDIMachineField. A filter built for one field type cannot be
        /// sent to the other family's operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<RDSMachineDetailsData> SearchRDSMachines(SearchConfig<RDSMachineField> searchConfig);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        int GetNumberOfMatchingRDSMachines(string siteId, Collection<SearchCriterion<RDSMachineField>> filters);
        
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void PerformPowerControlOperationOnAllRDSMachines(string operation, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds);
        
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SendMessageToRDSMachines(string subject, string message, string siteId, string[] machineIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SendMessageToAllRDSMachines(string subject, string message, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void SetMaintenanceModeOnAllRDSMachines(bool inMaintenanceMode, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds);

        /// <summary>
        /// Create takes and returns a ViewDefinition&lt;MachineField&gt;. Update takes the same
        /// type and returns nothing, so any value the service assigns during creation reaches the
        /// client only through Create's return.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        ViewDefinition<MachineField> CreateMachinesViewDefinition(ViewDefinition<MachineField> viewDefinition);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void UpdateMachinesViewDefinition(ViewDefinition<MachineField> viewDefinition);
        
        /// <summary>
        /// Delete takes only a string id rather than the definition. The caller must already hold
        /// that id, and the contract gives no result to confirm deletion beyond the absence of a
        /// fault.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void DeleteMachinesViewDefinition(string viewDefinitionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        ViewDefinition<SessionField> CreateSessionsViewDefinition(ViewDefinition<SessionField> viewDefinition);
        
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void UpdateSessionsViewDefinition(ViewDefinition<SessionField> viewDefinition);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void DeleteSessionsViewDefinition(string viewDefinitionId);

        /// <summary>
        /// Connection views use the non-generic ConnectionsViewDefinition type, while machine and
        /// session views use ViewDefinition&lt;T&gt;. Shared client code for views has to handle
        /// the two shapes separately.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        ConnectionsViewDefinition CreateConnectionsViewDefinition(ConnectionsViewDefinition viewDefinition);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void UpdateConnectionsViewDefinition(ConnectionsViewDefinition viewDefinition);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void DeleteConnectionsViewDefinition(string viewDefinitionId);
        
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        SiteDeliveryGroupsData GetSiteDeliveryGroups(string siteId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<DeliveryGroupStatisticsData> SearchDeliveryGroupStatistics(DeliveryGroupStatisticsSearchConfig searchConfig);

        /// <summary>
        /// Trend reads take both startTime and endTime plus an interval, unlike the earlier failure
        /// reads, which take only a start. deliveryGroupId narrows the trend within the site.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        TrendData<SessionsTrendItem> GetSessionsTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        /// <summary>
        /// Export mirrors the trend read's arguments and adds reportName, format, sortField,
        /// ascending and exportTrendsDataType. Format and data type are free strings, and the
        /// result is a string rather than file bytes.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ExportSessionsTrend(string reportName, string format, string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        ConfigurationEventsData GetConfigurationEvents(string siteId, long startTime, long endTime);

        /// <summary>
        /// The connection failure trend adds machineType and failureType strings to the usual site,
        /// delivery group and time window. Both narrow the trend only by whatever text values the
        /// implementation accepts.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        ConnectionFailuresTrendData GetConnectionFailuresTrend(string siteId, string machineType, string failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ExportConnectionFailuresTrend(string reportName, string format, string siteId, string machineType, string failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FailuresTrendData<VDIMachineFailureType> GetFailedVDIMachinesTrend(string siteId, string failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        /// <summary>
        /// As with GetUserADDetails, the blank line after the attributes leaves them attached to
        /// this export operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        
        string ExportFailedVDIMachinesTrend(string reportName, string format, string siteId, string failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        FailuresTrendData<RDSMachineFailureType> GetFailedRDSMachinesTrend(string siteId, string failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ExportFailedRDSMachinesTrend(string reportName, string format, string siteId, string failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType);

        /// <summary>
        /// baselineTimeRange is an extra string beside the explicit start and end times. The logon
        /// performance trend takes a second window description that the other trends do not.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        TrendData<LogonPerformanceTrendItem> GetLogonPerformanceTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin, string baselineTimeRange);

        /// <summary>
        /// This export has no sortField, ascending or exportTrendsDataType, unlike the neighbouring
        /// trend exports. Callers cannot reuse one argument builder for all export operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ExportLogonPerformanceTrend(string reportName, string format, string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin, string baselineTimeRange);
        
        /// <summary>
        /// The RDS load evaluation trend is the only trend keyed down to a single machineId. Its
        /// export below carries the same keys and, like the logon performance export, no sort
        /// arguments.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        RDSLoadEvaluationTrendData GetRDSLoadEvaluationTrend(string siteId, string deliveryGroupId, string machineId, long startTime, long endTime, int intervalInMin);
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ExportRDSLoadEvaluationTrend(string reportName, string format, string siteId, string deliveryGroupId, string machineId, long startTime, long endTime, int intervalInMin);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        DeliveryGroupMachinesData GetMachinesInDeliveryGroup(string siteId, string deliveryGroupId);

        /// <summary>
        /// Takes nothing and returns nothing. A successful empty response is its only positive
        /// signal, while a failure can surface as DmcServiceFault.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void KeepAlive();

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        LicenseServerAlertData GetLicenseServerAlertData(string siteId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        BrokerLicenseStatusesData GetBrokerLicenseStatusesData(string siteId);

        /// <summary>
        /// Machine and endpoint search take a tenantId plus a free-text token, not a siteId, so
        /// these searches are not scoped by site in their signatures.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        Collection<MachineSearchResultData> SearchMachines(string tenantId, string token);

        /// <summary>
        /// The machine detail reads from here take machineId before siteId, reversed from the
        /// site-first order used elsewhere. JSON bodies are matched by name, but C# callers passing
        /// arguments positionally must follow this order.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        MachineDetailsPrimaryData GetMachineDetailsPrimaryData(string machineId, string siteId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        MachineUtilizationData GetMachineUtilizationData(string machineId, string siteId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        MachineSessionsCountData GetMachineSessionsCountData(string machineId, string siteId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        MachineInfrastructureData GetMachineInfrastructureData(string machineId, string siteId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        MachineHotfixesData GetMachineHotfixesData(string machineId, string siteId);

        /// <summary>
        /// Keyed only by userId, the same key GetUserVirtualResources takes. Nothing in the
        /// contract can abort one particular overlapping retrieval for the same user separately
        /// from another.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void AbortUserVirtualResourcesRetrieval(string userId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        Collection<SearchResultData> SearchEndpoints(string tenantId, string token);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        EndpointSessionsData GetEndpointSessions(string endpointId);

        /// <summary>
        /// The endpoint abort takes only endpointId, matching GetEndpointSessions above, with the
        /// same single-id link between the read and its abort.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void AbortEndpointSessionsRetrieval(string endpointId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        EndpointSessionData GetEndpointSession(string endpointId, string siteId, string machineId, string sessionId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        EndpointLogonDurationData GetEndpointLogonDurationData(string endpointId, string siteId, string sessionId);

        /// <summary>
        /// Takes a reportId and returns a string. A JSON client reads it from the wrapped
        /// GetReportDownloadURLResult member.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string GetReportDownloadURL(string reportId);

        /// <summary>
        /// Historical searches each have their own search config type. The VDI and RDS
        /// machine-failure forms share one generic config closed over the failure type, mirroring
        /// the live failure reads.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<HistoricalSessionData> SearchHistoricalSessions(HistoricalSessionSearchConfig searchConfig);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<HistoricalConnectionFailureData> SearchHistoricalConnectionFailures(HistoricalConnectionFailureSearchConfig searchConfig);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<HistoricalVDIMachineFailureData> SearchHistoricalVDIMachineFailures(HistoricalMachineFailureSearchConfig<VDIMachineFailureType> searchConfig);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<HistoricalRDSMachineFailureData> SearchHistoricalRDSMachineFailures(HistoricalMachineFailureSearchConfig<RDSMachineFailureType> searchConfig);

        /// <summary>
        /// machineType is a free string that selects which machines within the site are searched.
        /// The result reuses the same SearchResultData shape as endpoint search.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        Collection<SearchResultData> SearchSiteMachines(string siteId, string machineType, string token);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        UsersAssignedToDesktopData GetUsersAssignedToDesktop(string siteId, string machineId);

        /// <summary>
        /// Assign and unassign are a symmetric void pair with identical (siteId, machineId, userId)
        /// arguments. The current assignments are read back through GetUsersAssignedToDesktop with
        /// the first two keys.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void AssignUserToDesktop(string siteId, string machineId, string userId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        void UnassignUserFromDesktop(string siteId, string machineId, string userId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        TrendData<HostedAppsUsageTrendItem> GetHostedAppsUsageTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<HostedAppsUsageStatisticsData> SearchHostedAppsUsageStatistics(HostedAppsUsageStatisticsSearchConfig searchConfig);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ExportHostedAppsUsageTrend(string reportName, string format, string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType);

        /// <summary>
        /// Hosted app search is scoped by site and token. The appId values needed by the per-app
        /// reads below come from outside their own signatures.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        Collection<HostedAppSearchResultData> SearchHostedApps(string siteId, string token);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        HostedAppDeliveryGroupsData GetHostedAppDeliveryGroups(string siteId, string appId);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        TrendData<HostedAppUsageTrendItem> GetHostedAppUsageTrend(string siteId, string appId, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<UserBasedHostedAppUsageStatisticsData> SearchUserBasedHostedAppUsageStatistics(UserBasedHostedAppUsageStatisticsSearchConfig searchConfig);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ExportHostedAppUsageTrend(string reportName, string format, string siteId, string appId, string deliveryGroupId, long startTime, long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<DesktopOSVMUsageStatisticsData> SearchDesktopOSVMUsageStatistics(DesktopOSVMUsageStatisticsSearchConfig searchConfig);

        /// <summary>
        /// The desktop and server OS usage exports carry no start, end or interval, only site,
        /// delivery group, sort and format arguments. They therefore export without an explicit
        /// time window parameter.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ExportDesktopOSVMUsageStatistics(string reportName, string format, string siteId, string deliveryGroupId, string sortField, bool ascending, string exportTrendsDataType);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        PagingResult<ServerOSVMUsageStatisticsData> SearchServerOSVMUsageStatistics(ServerOSVMUsageStatisticsSearchConfig searchConfig);

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        string ExportServerOSVMUsageStatistics(string reportName, string format, string siteId, string deliveryGroupId, string sortField, bool ascending, string exportTrendsDataType);

        /// <summary>
        /// Returns the same SiteDeliveryGroupsData type as GetSiteDeliveryGroups with the same
        /// single siteId. The two differ only in operation name, and so in URL and wrapped result
        /// member name.
        /// </summary>
        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [FaultContract(typeof(DmcServiceFault))]
        SiteDeliveryGroupsData GetCurrentDeliveryGroups(string siteId);
    }
}
