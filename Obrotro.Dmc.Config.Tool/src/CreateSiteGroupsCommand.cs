using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines a command to get the user input and generate SiteGroupsData
    /// </summary>
    public class CreateSiteGroupsCommand : ICommand
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateSiteGroupsCommand"/> class.
        /// </summary>
        public CreateSiteGroupsCommand()
        {
            Name = CommandConstant.CreateSiteGroupsCommand;
        }
        #endregion

        #region ICommand Members

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Data provided by as a user input.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Requests the user input for Site groups and its respective site address.
        /// Validates and Generates the SiteGroupsData xml object
        /// </summary>
        /// <param name="siteName">The site name supplied by the user</param>
        public void Execute(string siteName)
        {
            // An empty or null site falls back to "Director".
            var site = string.IsNullOrEmpty(siteName) ? CommandConstant.DefaultSiteName : siteName;

            var siteGroupsConfigPath = ConfigUtility.GetSitePath(site, string.Empty) + Path.DirectorySeparatorChar + CommandConstant.ConfigFolder;

            // Creates the Config folder when missing and does nothing when it exists, so the file
            // path below is always reachable.
            Directory.CreateDirectory(siteGroupsConfigPath);

            var siteGroupsFileName = Path.Combine(siteGroupsConfigPath, "SiteGroups.xml");

            // Loads existing groups so that new input is merged into them rather than replacing
            // them.
            var siteGroupsData = File.Exists(siteGroupsFileName) ? XmlHelper.GetDataFromXml<Collection<SiteGroupsData>>(siteGroupsFileName) : new Collection<SiteGroupsData>();

            do
            {
                SiteGroupsData currentSiteGroups;
                string groupName;
                while (true)
                {
                    Console.Write("\n\nEnter Group name : ");
                    // ReadLine returns null at end of input, so Trim throws when input is
                    // redirected and runs out.
                    groupName = Console.ReadLine().Trim();

                    if (!string.IsNullOrEmpty(groupName))
                    {
                        break;
                    }

                    Console.WriteLine("\nGroup name cannot be empty !!");
                }

                // Group names are compared case-sensitively; "Sales" and "sales" become two
                // groups.
                var existingSiteGroup = siteGroupsData.FirstOrDefault(siteGroup => siteGroup.GroupName == groupName);

                if (existingSiteGroup == null)
                {
                    currentSiteGroups = new SiteGroupsData { GroupName = groupName, SiteAddresses = new Collection<string>() };
                    siteGroupsData.Add(currentSiteGroups);
                }
                else
                {
                    currentSiteGroups = siteGroupsData.Where(x => x.GroupName.Equals(groupName)).First();
                }

                // Addresses entered for an existing group are added to its list; they do not
                // replace it.
                Console.WriteLine("\nEnter site address - <IP Address or Fully qualified domain name>. To stop enter \"EXIT\" .");

                var siteAddresses = new Collection<string>();

                while (true)
                {
                    var siteAddress = Console.ReadLine().Trim();
                    // "exit" in any case ends address input for this group, even when no address
                    // has been given.
                    if (siteAddress.ToUpperInvariant().Equals("EXIT"))
                    {
                        break;
                    }

                    if (ValidateIPAddress(siteAddress) || ValidateFqdn(siteAddress))
                    {
                        siteAddresses.Add(siteAddress);

                        // Duplicates within a group are skipped, so entering the same address
                        // twice stores it once.
                        if (currentSiteGroups.SiteAddresses.FirstOrDefault(siteaddress => siteaddress == siteAddress) == null)
                        {
                            currentSiteGroups.SiteAddresses.Add(siteAddress);
                        }
                    }
                    else
                    {
                        Console.WriteLine("Site Address '{0}' is not valid. Please re-enter valid site address.", siteAddress);
                    }
                }

                Console.Write("\n\nDo you want to add more group ? Y/N : ");
            }
            while (Console.ReadKey().Key == ConsoleKey.Y);

            // Deleting first means the serializer writes a fresh file and leaves no trailing
            // content from a longer old one.
            File.Delete(siteGroupsFileName);
            XmlHelper.WriteToXmlFile(siteGroupsData, siteGroupsFileName);

            Console.WriteLine("\nCommand {0} executed successfully on site {1}\n ", this.Name, site);
        }
        #endregion

        /// <summary>
        /// Validates whether the fqdn is valid.
        /// </summary>
        /// <param name="fqdn">
        /// The fqdn.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        internal static bool ValidateFqdn(string fqdn)
        {
            // Allows up to 254 characters and labels of 1 to 63 characters, and requires the last
            // label to be letters only, so a bare IPv4 address never matches.
            string fqdnValidator = @"(?=^.{1,254}$)(^(?:(?!\d+\.)[a-zA-Z0-9_\-]{1,63}\.?)+(?:[a-zA-Z]{1,})$)";
            return Regex.IsMatch(fqdn, fqdnValidator);
        }

        /// <summary>
        /// Validates whether the ipAddress is valid.
        /// </summary>
        /// <param name="ipAddress">
        /// The site IP address.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool ValidateIPAddress(string ipAddress)
        {
            // TryParse accepts short forms such as "10.1" or a plain integer; requiring four
            // dotted parts keeps only full IPv4 addresses.
            var octets = ipAddress.Split('.');

            IPAddress temp;

           return (octets.Length == 4) && (IPAddress.TryParse(ipAddress, out temp));
        }
    }
}
