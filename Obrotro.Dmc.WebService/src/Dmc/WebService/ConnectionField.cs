/*
 * Names the columns of a connection record, covering user, failure, client, endpoint, machine and
 * delivery group data.
 */
namespace Obrotro.Dmc.WebService
{
    public enum ConnectionField
    {
        AssociatedUserName,

        AssociatedUserUpn,

        AssociatedUserFullName,

        ConnectionFailureType,

        ConnectionFailureReason,

        ConnectionFailureTime,

        ConnectionStartTime,

        BrokeringDurationInMS,

        ClientName,

        ClientAddress,

        ClientVersion,
 
        Protocol,

        SecureICAActive,

        ConnectedViaHostName,

        ConnectedViaIP,

        LaunchedViaHostName,

        LaunchedViaIP,

        MachineName,

        DnsName,

        IPAddress,

        AgentVersion,

        DeliveryGroupName,

        /// <summary>
        /// The comma after this last member is legal C# and adds no member.
        /// </summary>
        SessionSupport,
    }
}
