using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="ConfigUtility" /> that finds a site's folder and edits the appSettings
    /// of its web.config
    /// </summary>
    public static class ConfigUtility
    {
        /// <summary>
        /// Prefix of the tool's own appSettings keys that name the folder of each site, as in
        /// "Site.Director"; this setting stands where IIS resolves a site to its folder.
        /// </summary>
        private const string SiteFolderKeyPrefix = "Site.";

        /// <summary>
        /// The GetSitePath finds the physical folder of a site
        /// </summary>
        /// <param name="siteName">The <see cref="string"/> site (application) name, such as "Director"</param>
        /// <param name="webSiteName">The <see cref="string"/> web site holding the application; empty for the default one</param>
        /// <returns>The folder, or an empty string when the site is unknown</returns>
        public static string GetSitePath (string siteName, string webSiteName)
        {
            // The tool's configuration file is read at each look-up, as IIS would be asked.
            var setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[SiteFolderKeyPrefix + siteName];

            if (null == setting || string.IsNullOrEmpty(setting.Value))
            {
                return string.Empty;
            }

            // A relative folder is taken from the tool's own folder.
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting.Value));
        }

        /// <summary>
        /// The GetSiteVirtualPath gives the virtual path of a site
        /// </summary>
        /// <param name="siteName">The <see cref="string"/> site (application) name</param>
        /// <param name="webSiteName">The <see cref="string"/> web site holding the application; empty for the default one</param>
        /// <returns>The virtual path, such as "/Director"</returns>
        public static string GetSiteVirtualPath (string siteName, string webSiteName)
        {
            return "/" + siteName;
        }

        /// <summary>
        /// The ModifyAppSettings adds a setting, or replaces its value when the key exists
        /// </summary>
        /// <param name="virtualPath">The <see cref="string"/> virtual path of the site</param>
        /// <param name="key">The <see cref="string"/> setting key</param>
        /// <param name="value">The <see cref="string"/> setting value</param>
        public static void ModifyAppSettings (string virtualPath, string key, string value)
        {
            var configuration = OpenWebConfiguration(virtualPath);

            configuration.AppSettings.Settings.Remove(key);
            configuration.AppSettings.Settings.Add(key, value);
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// The RemoveAppSettings removes a setting
        /// </summary>
        /// <param name="virtualPath">The <see cref="string"/> virtual path of the site</param>
        /// <param name="key">The <see cref="string"/> setting key</param>
        public static void RemoveAppSettings (string virtualPath, string key)
        {
            var configuration = OpenWebConfiguration(virtualPath);

            configuration.AppSettings.Settings.Remove(key);
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// The GetAppSettingsSection reads all settings of a site
        /// </summary>
        /// <param name="virtualPath">The <see cref="string"/> virtual path of the site</param>
        /// <returns>The <see cref="KeyValueConfigurationCollection"/>, held in memory after the file changes</returns>
        public static KeyValueConfigurationCollection GetAppSettingsSection (string virtualPath)
        {
            return OpenWebConfiguration(virtualPath).AppSettings.Settings;
        }

        /// <summary>
        /// The ExcludedAppSettings lists the settings whose shipped value an upgrade keeps
        /// </summary>
        /// <returns>The <see cref="Collection{String}"/> of setting keys</returns>
        public static Collection<string> ExcludedAppSettings ()
        {
            return new Collection<string>
            {
                CommandConstant.CentralConfigurationAddressFormat,
                CommandConstant.UIGlobalSearchMaxResults,
                CommandConstant.UIGlobalMachineSearchMaxResults
            };
        }

        /// <summary>
        /// The OpenWebConfiguration opens the web.config of the site at a virtual path
        /// </summary>
        /// <param name="virtualPath">The <see cref="string"/> virtual path, such as "/Director"</param>
        /// <returns>The <see cref="Configuration"/></returns>
        private static Configuration OpenWebConfiguration (string virtualPath)
        {
            var siteName = virtualPath.TrimStart('/');
            var sitePath = GetSitePath(siteName, string.Empty);

            if (string.IsNullOrEmpty(sitePath))
            {
                throw new CommandException(string.Format(CultureInfo.CurrentCulture, "Invalid site name {0} provided", siteName));
            }

            var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(sitePath, CommandConstant.WebConfigFile) };

            return ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
        }
    }
}
