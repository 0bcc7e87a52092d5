/*
 * Directory operations a connector offers: user search with an optional result limit, attribute
 * lookup for one user returned as name/value pairs, security group membership, SID recognition,
 * user data, computer OU lookup by SID or by name, and the default domain name. It extends
 * IConnector and IDisposable.
 */
using Obrotro.Dmc.Common;
using System;
using System.Collections.Generic;

namespace Obrotro.Dmc.Connector
{
    public interface IADConnector : IConnector, IDisposable
    {
        System.Collections.ObjectModel.Collection<UserEntry> SearchUsers(string token);
        System.Collections.ObjectModel.Collection<UserEntry> SearchUsers(string token, int limit);
        System.Collections.ObjectModel.Collection<NameValueData> GetUserDetails(string userId, System.Collections.Generic.ICollection<string> attributes);
        
        System.Collections.ObjectModel.Collection<string> GetSecurityGroupMembershipForUser(string userId);
        bool IsKnownSid(string userSid);
        UserEntry GetUserData(string userId);
        string GetComputerOU(string computerSid);
        
        string GetDefaultDomainName();
        string GetComputerOUByComputerName(string computerName);
    }
}
