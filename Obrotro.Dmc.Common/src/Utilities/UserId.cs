using System;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// A user name split from its domain.
    /// </summary>
    public class UserId
    {
        private UserId(string userName, string domain)
        {
            this.UserName = userName;
            this.Domain = domain;
        }

        /// <summary>
        /// Gets the user name without a domain part.
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Gets the domain.
        /// </summary>
        public string Domain { get; private set; }

        /// <summary>
        /// Splits a user name given as "domain\user" or "user@domain"; a plain user name takes the
        /// domain passed in.
        /// </summary>
        /// <param name="user">The user name, with or without a domain part.</param>
        /// <param name="domain">The domain used when the user name has none.</param>
        /// <returns>The parsed user id.</returns>
        /// <exception cref="ArgumentException">The user name is empty or its parts are empty.</exception>
        public static UserId Parse(string user, string domain)
        {
            if (string.IsNullOrEmpty(user))
            {
                throw new ArgumentException("The user name is empty.", "user");
            }

            string userName = user;
            int separator = user.IndexOf('\\');
            if (separator >= 0)
            {
                domain = user.Substring(0, separator);
                userName = user.Substring(separator + 1);
            }
            else if ((separator = user.LastIndexOf('@')) >= 0)
            {
                userName = user.Substring(0, separator);
                domain = user.Substring(separator + 1);
            }

            if (userName.Length == 0 || (separator >= 0 && domain.Length == 0))
            {
                throw new ArgumentException("The user name is not valid: " + user, "user");
            }

            return new UserId(userName, domain);
        }
    }
}
