using System;
using System.IO;
using System.Configuration;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="UpgradeCommand" />
    /// </summary>
    public class UpgradeCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpgradeCommand"/> class.
        /// </summary>
        public UpgradeCommand ()
        {
            this.Name = CommandConstant.UpgradeCommand;
        }

        #region ICommand Members

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Data
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// The Execute performs an inline upgrade of the product
        /// </summary>
        /// <param name="siteName">The <see cref="string"/></param>
        public void Execute (string siteName)
        {
            var site = string.IsNullOrEmpty(siteName) ? CommandConstant.DefaultSiteName : siteName;

            // Only this fixed path is treated as a legacy deployment; data elsewhere is not
            // migrated.
            var oldPath = @"C:\inetpub\wwwroot\DesktopDirector";

            var newPath = ConfigUtility.GetSitePath (site, string.Empty);

            // Since WebConfigGenerator application does not have to be run post upgrade to merge
            // web.config and this functionality is now a part of Director release, we need to maintain
            // a copy of the web.config that contains all the new entries post upgrade. This web.config
            // can then be merged with the user settings. Therefore, copy web.config to
            // web.config.customer and web.config.original to web.config. This will be used later
            // to merge new user defined settings with any future web.config changes.
            var newConfigFile =  newPath + Path.DirectorySeparatorChar + CommandConstant.WebConfigFile;
            
            var newMergedFile = newPath + Path.DirectorySeparatorChar + CommandConstant.WebConfigFile + ".original";

            var newCustomerFile = newPath + Path.DirectorySeparatorChar + CommandConstant.WebConfigFile + ".customer";

            var stateFile = newPath + Path.DirectorySeparatorChar + CommandConstant.StateFolder + Path.DirectorySeparatorChar
                + "Controllers.xml";


            // If upgrade is being performed on an active virtual directory, which is "DesktopDirector", copy config, state, user files 
            // and web.config from the existing deployment. Delete the old virtual directory from wwwroot

            if (Directory.Exists(oldPath))
            {
                var oldConfigFolder = oldPath + Path.DirectorySeparatorChar + CommandConstant.ConfigFolder;

                var oldUserDataFolder = oldPath + Path.DirectorySeparatorChar + CommandConstant.UserDataFolder;

                var oldStateFolder = oldPath + Path.DirectorySeparatorChar + CommandConstant.StateFolder;

                var newConfigFolder = newPath + Path.DirectorySeparatorChar + CommandConstant.ConfigFolder;

                var newUserDataFolder = newPath + Path.DirectorySeparatorChar + CommandConstant.UserDataFolder;

                var newStateFolder = newPath + Path.DirectorySeparatorChar + CommandConstant.StateFolder;

                // CopyUserFiles copies the files from the old to the new site.
                // The last boolean parameter is set to true to copy files from the sub directories if any.
                if (Directory.Exists(oldConfigFolder))
                {
                    // Legacy files overwrite files of the same name in the new site.
                    CopyUserFiles(oldConfigFolder, newConfigFolder, true);
                }

                if (Directory.Exists(oldUserDataFolder))
                {
                    CopyUserFiles(oldUserDataFolder, newUserDataFolder, true);
                }

                if (Directory.Exists(oldStateFolder))
                {
                    CopyUserFiles(oldStateFolder, newStateFolder, true);
                }

                // Copy the old web.config file, if exists
                var oldIncludeFolderMergeConfigFile = oldPath + Path.DirectorySeparatorChar + CommandConstant.WebConfigFile;

                if (File.Exists(oldIncludeFolderMergeConfigFile))
                {
                    // The legacy web.config replaces the new one, so its settings are carried into
                    // the .customer copy below.
                    File.Copy(oldIncludeFolderMergeConfigFile, newConfigFile, true);
                }

                if (Directory.Exists(oldPath))
                {
                    // The legacy directory is removed only after its data has been copied.
                    Directory.Delete(oldPath, true);
                }
            }

            // Save the current web.config as web.config.customer
            File.Copy(newConfigFile, newCustomerFile, true);

            // Copied new webconfig
            var appPath = ConfigUtility.GetSiteVirtualPath(site, string.Empty);
            // Settings are read before the shipped file replaces web.config, so customer values
            // survive to be written back below.
            var keyValCollection = ConfigUtility.GetAppSettingsSection(appPath);
            // web.config.original must exist; it becomes the new base file.
            File.Copy(newMergedFile, newConfigFile, true);

            // Because the list of controllers is now also ssl enabled, refresh Controllers.xml to have the status
            // as "Initializing". The user will then be prompted to reset the credentials to update the status.            
            File.Delete (stateFile);

            // Old predefined views are deleted as there are some changes in the OOB views patch and also for condition based unlinking. 
            // Any intentional customer changes done previously will be lost.
            DeletePredefinedXmlFiles(newPath);

            // Delete the old sample CustomViews xml file so that it will be written again through the UI reload.            
            var sampleViewFile = newPath + Path.DirectorySeparatorChar + CommandConstant.UserDataFolder + Path.DirectorySeparatorChar + "Sample-CustomViews.xml";
            if (File.Exists(sampleViewFile))
            {
                File.Delete(sampleViewFile);
            }

            // Settings in the excluded list keep the shipped value; all others are copied back
            // from the old configuration.
            var defaultSettingsNames = ConfigUtility.ExcludedAppSettings();

            foreach (KeyValueConfigurationElement element in keyValCollection)
            {
                if (!defaultSettingsNames.Contains(element.Key))
                {
                    ConfigUtility.ModifyAppSettings(appPath, element.Key, element.Value);
                }                
            }

            Console.WriteLine(" command {0} executed successfully on site {1} ", this.Name, siteName);
        }
        #endregion

        /// <summary>
        ///  If the user modifies predefinedViews.xml, it will be lost after upgrade
        /// </summary>
        /// <param name="sitePath">The physical path of Director IIS site</param>
        private static void DeletePredefinedXmlFiles(string sitePath)
        {
            //Delete the English file
            string defaultOOBPath = sitePath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "PredefinedViews.xml";
            // The English file and five language variants share one pattern; a new language needs
            // its own entry here.
            if (File.Exists(defaultOOBPath))
            {
                File.Delete(defaultOOBPath);
            }

            //Delete the French file
            string frenchOOBPath = sitePath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "predefinedViews_fr.xml";
            if (File.Exists(frenchOOBPath))
            {
                File.Delete(frenchOOBPath);
            }

            //Delete the Japanese file
            string japaneseOOBPath = sitePath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "predefinedViews_ja.xml";
            if (File.Exists(japaneseOOBPath))
            {
                File.Delete(japaneseOOBPath);
            }

            //Delete the German file
            string germanOOBPath = sitePath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "predefinedViews_de.xml";
            if (File.Exists(germanOOBPath))
            {
                File.Delete(germanOOBPath);
            }

            //Delete the Spanish file
            string spanishOOBPath = sitePath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "predefinedViews_es.xml";
            if (File.Exists(spanishOOBPath))
            {
                File.Delete(spanishOOBPath);
            }

            //Delete the Chinese file
            string chineseOOBPath = sitePath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "predefinedViews_zh_CN.xml";
            if (File.Exists(chineseOOBPath))
            {
                File.Delete(chineseOOBPath);
            }
        }

        /// <summary>
        ///  Copies the directory files tree from the old IIS site into the new DDC site
        /// </summary>
        /// <param name="oldSiteFolder">The path of the source (old) site directory</param>
        /// <param name="newSiteFolder">The path of the destination (new) site directory</param>
        /// <param name="copySubdirectories">If the directory files tree should be copied</param>
        /// <exception cref="DirectoryNotFoundException">The 'oldSiteFolder' directory does not exist or could not be found</exception>
        private void CopyUserFiles(string oldSiteFolder, string newSiteFolder, bool copySubdirectories)
        {
            // Get the subdirectories for the specified directory.
            var dir = new DirectoryInfo(oldSiteFolder);

            // GetDirectories throws for a missing folder before the Exists check below is reached,
            // so callers check first.
            var dirDirectories = dir.GetDirectories();

            if (!dir.Exists)
            {
                Console.WriteLine("Source directory does not exist or could not be found: " + oldSiteFolder);

                return;
            }

            // Creates the target folder, including missing parents, before any file copy.
            Directory.CreateDirectory(newSiteFolder);

            // Get the files in the directory and copy them to the new location.
            var files = dir.GetFiles();
            foreach (var file in files)
            {
                var tempPath = Path.Combine(newSiteFolder, file.Name);
                try
                {
                    file.CopyTo(tempPath, true);
                }
                catch (Exception exc)
                {
                    Console.WriteLine("Error {0} in copying the file {1}", exc.Message, file.Name);
                    throw new CommandException(exc.Message);
                }                
            }

            // If copying subdirectories, copy them and their contents to new location.
            foreach (var subdir in dirDirectories)
            {
                var temppath = Path.Combine(newSiteFolder, subdir.Name);
                CopyUserFiles(subdir.FullName, temppath, copySubdirectories);
            }
        }
    }
}
