namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Which identity a connector runs its calls as (setting Connector.{Name}.Identity).
    /// </summary>
    public enum ConnectorIdentityMode
    {
        /// <summary>The logged-on console user.</summary>
        User,

        /// <summary>The account of the hosting process, without impersonation.</summary>
        Service,

        /// <summary>The account named by Connector.{Name}.Username and Connector.{Name}.Password.</summary>
        Explicit
    }
}
