using System;
using System.IO;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="DisableHdxCommand" />
    /// </summary>
    public class DisableHdxCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisableHdxCommand"/> class.
        /// </summary>
        public DisableHdxCommand()
        {
            Name = CommandConstant.DisableHdxCommand;
        }

        /// <summary>
        /// Gets or sets the name of the command being executed.
        /// </summary>
        public string Name { get;  set; }

        /// <summary>
        /// Gets or sets the command input provided from user prompt - not used in this scenario.
        /// </summary>
        public string Data { get;  set; }

        /// <summary>
        /// The <see cref="Execute"/> method removes the Hdx obrotro rooms from files XASessionDetailsPageConfig.xml.
        /// </summary>
        /// <param name="siteName">
        /// The name of the site on which to execute command.
        /// </param>
        public void Execute(string siteName)
        {
            var site = string.IsNullOrEmpty(siteName) ? CommandConstant.DefaultSiteName : siteName;

            // Display layout files sit in the DisplayConfig folder under the site.
            var sitePath = ConfigUtility.GetSitePath(site, string.Empty) + Path.DirectorySeparatorChar + "DisplayConfig";

            var xaDetailsConfigFilePath = sitePath + Path.DirectorySeparatorChar + "XASessionDetailsPageConfig.xml";

            // The layout is only rewritten where the file already exists; nothing is created on a
            // site without it.
            if (File.Exists(xaDetailsConfigFilePath))
            {
                // This fixed layout has three columns and none of the panels the summary says are
                // removed, so any other edits in the file are lost too.
                String content = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<page id=\"XASessionDetails\">\n<column>\n<panel type=\"Applications\"/>\n<panel type=\"XAServerDetails\"/>\n</column>\n<column>\n<panel type=\"XASessionDetails\"/>\n</column>\n<column>\n<panel type=\"Activity\"/>\n</column>\n</page>";
                StreamWriter sw = new StreamWriter(xaDetailsConfigFilePath);
                sw.Write(content);
                sw.Close();
            }
        }
}
}
