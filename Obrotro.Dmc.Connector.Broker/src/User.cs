namespace Obrotro.Dmc.Connector.Broker
{
    using BrokerWcf = Wcf;

    /// <summary>
    /// Represents a user.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Initializes a new instance of the User class.
        /// </summary>
        /// <param name="sid">The user SID.</param>
        /// <param name="name">The user name.</param>
        public User(string sid, string name)
        {
            // Built from a bare SID and name, as when no WCF user record is present, so FullName
            // is left null.
            this.Sid = sid;
            this.UserName = name;
            this.FullName = null;
        }

        /// <summary>
        /// Initializes a new instance of the User class.
        /// </summary>
        /// <param name="user">The WCF user instance to translate.</param>
        public User(BrokerWcf.User user)
        {
            this.Sid = user.SID;
            this.UserName = user.Name;
            // All three fields are copied as is, so any of them may be null when the broker omits
            // it.
            this.FullName = user.FullName;
        }

        /// <summary>
        /// Gets or sets the SID of the user.
        /// </summary>
        public string Sid { get; set; }

        /// <summary>
        /// Gets or sets a user name of the user.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets a full name of the user.
        /// </summary>
        public string FullName { get; set; }
    }
}
