using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="ConfigureNetScalerInsightCommand" /> that writes, or removes, the
    /// encrypted configuration file of the NetScaler Insight plug-in panels. The web service reads
    /// the file named by a plug-in panel's configFilePath, decrypts it and takes its key=value lines
    /// (machinename, secureconnection and the log-on request keys).
    /// </summary>
    public class ConfigureNetScalerInsightCommand : ICommand
    {
        /// <summary>
        /// The file in the site's Config folder; plug-in panel definitions name it as
        /// ..\Config\NetScalerInsight.config
        /// </summary>
        public const string ConfigurationFileName = "NetScalerInsight.config";

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigureNetScalerInsightCommand"/> class.
        /// </summary>
        /// <param name="mode">CONFIGNETSCALER to write the file, UNCONFIGNETSCALER to remove it</param>
        public ConfigureNetScalerInsightCommand (string mode)
        {
            this.Name = mode;
        }

        #region ICommand Members

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Data - not used in this scenario; the values are asked for on the console
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// The Execute
        /// </summary>
        /// <param name="siteName">The <see cref="string"/></param>
        public void Execute (string siteName)
        {
            var site = string.IsNullOrEmpty(siteName) ? CommandConstant.DefaultSiteName : siteName;

            var configFolder = ConfigUtility.GetSitePath(site, string.Empty) + Path.DirectorySeparatorChar + CommandConstant.ConfigFolder;

            var configFile = Path.Combine(configFolder, ConfigurationFileName);

            if (this.Name.Equals(CommandConstant.UnConfigureNetScalerInsightCommand, StringComparison.Ordinal))
            {
                // Without the file the plug-in panels report missing configuration.
                if (File.Exists(configFile))
                {
                    File.Delete(configFile);
                }

                Console.WriteLine(" command {0} executed successfully on site {1} ", this.Name, site);

                return;
            }

            string machineName;
            while (true)
            {
                Console.Write("\nEnter NetScaler Insight Center address - <IP Address or Fully qualified domain name> : ");
                machineName = Console.ReadLine().Trim();

                if (CreateSiteGroupsCommand.ValidateIPAddress(machineName) || CreateSiteGroupsCommand.ValidateFqdn(machineName))
                {
                    break;
                }

                Console.WriteLine("Address '{0}' is not valid. Please re-enter valid address.", machineName);
            }

            Console.Write("\nEnter user name : ");
            var userName = Console.ReadLine().Trim();

            Console.Write("\nEnter password : ");
            var password = Console.ReadLine();

            Console.Write("\nConnect over HTTPS ? Y/N : ");
            var secureConnection = Console.ReadLine().Trim().ToUpperInvariant().Equals("Y", StringComparison.Ordinal) ? "1" : "0";

            // One key=value pair a line, split by the reader on Environment.NewLine.
            var configData = string.Join(
                Environment.NewLine,
                "machinename=" + machineName,
                "secureconnection=" + secureConnection,
                "username=" + userName,
                "password=" + password);

            // Protected as the service's CryptoHelper.DecryptData unprotects it: machine scope, no
            // additional entropy.
            Directory.CreateDirectory(configFolder);
            File.WriteAllBytes(configFile, ProtectedData.Protect(Encoding.ASCII.GetBytes(configData), null, DataProtectionScope.LocalMachine));

            Console.WriteLine("\nCommand {0} executed successfully on site {1}\n ", this.Name, site);
        }

        #endregion
    }
}
