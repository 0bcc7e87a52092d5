using System;
using System.Text;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Location of Data Source.
    /// </summary>
    public sealed class ConnectorAddress
    {
        /// <summary>
        /// Gets or sets name of the server to where to connect to.
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets address of the service.
        /// </summary>
        public Uri Address { get; set; }
        
        /// <summary>
        /// Gets or sets data source version.
        /// </summary>
        public Version Version { get; set; }

        /// <summary>
        /// Gets or sets data source SDK version number.
        /// </summary>
        public int SdkVersion { get; set; }

        /// <summary>
        /// Creates an instance of ConnectorAddress.
        /// </summary>
        public ConnectorAddress()
        {
        }

        /// <summary>
        /// Creates an instance of ConnectorAddress.
        /// </summary>
        /// <param name="address">Address of the service.</param>
        public ConnectorAddress(Uri address)
        {
            Address = address;
        }
        
        /// <summary>
        /// Used in Logging to trace the DataSourceConnectionAddress
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("(");
            str.Append(Address);
            str.Append(",");
            str.Append(Version);
            str.Append(")");

            return str.ToString();
        }

        /// <summary>
        /// Used by an external component to compare two instances of type DataSourceConnectionAddress
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equality compares Address text case-insensitively, so ServerName, Version and
            // SdkVersion take no part in cache lookups. A null Address, or an obj that is not a
            // ConnectorAddress, throws here.
            return Address.ToString().Equals(((ConnectorAddress)obj).Address.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Used to get the hashcode of the DataSourceConnectionAddress on top of which it can be put in a hashtable.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the same case-insensitive Address text that Equals compares.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Address.ToString());
        }
    }
}
