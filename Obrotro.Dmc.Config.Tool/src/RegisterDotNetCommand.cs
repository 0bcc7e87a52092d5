/*
 * Registers ASP.NET with IIS by starting an external tool chosen from the Windows version, then
 * waiting for it to finish. Version 6.0 runs aspnet_regiis with "-ir" from the Framework or
 * Framework64 folder, depending on OS bitness. Version 6.1 always runs the Framework64 copy, and
 * 6.2 or later minor versions run Dism to enable the IIS ASP.NET 4.5 and WCF HTTP activation
 * features. Any other platform or major version, a failed start and a nonzero exit code all end in
 * a CommandException. CommandChain appends this command after DefaultCommand unless UNINSTALL or
 * CREATESITEGROUPS was given.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="RegisterDotNetCommand" />
    /// </summary>
    public class RegisterDotNetCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterDotNetCommand"/> class.
        /// </summary>
        public RegisterDotNetCommand()
        {
            Name = CommandConstant.RegisterDotNetCommand;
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
        /// The Execute
        /// </summary>
        /// <param name="siteName">The <see cref="string"/></param>
        public void Execute(string siteName)
        {
            // The site name appears only in the console messages; the started tool gets no site
            // argument.
            var site = string.IsNullOrEmpty(siteName) ? CommandConstant.DefaultSiteName : siteName;

            // .NET Framework is already installed. Therefore, we can assume .NET is at %windir%\System32\inetsrv\config
            // by register only its asp.net settings.
            var process = new Process();
            // Every tool path below is built relative to this Windows folder.
            string windir = Environment.GetEnvironmentVariable("windir");

            OperatingSystem os = Environment.OSVersion;
            switch (os.Platform)
            {
                case PlatformID.Win32NT:
                    int majorOsVersion = os.Version.Major;
                    switch (majorOsVersion)
                    {
                        case 6:
                            if (os.Version.Minor == 0)
                            {
                                //windows server 2008
                                string filename = "";
                                // The bitness of the operating system, not of this process,
                                // selects the folder. A 32-bit build of this tool on a 64-bit OS
                                // still runs the Framework64 copy.
                                if (Environment.Is64BitOperatingSystem)
                                {
                                    filename = Path.Combine(windir, "Microsoft.NET\\Framework64\\v4.0.30319\\aspnet_regiis.exe");
                                }
                                else
                                {
                                    filename = Path.Combine(windir, "Microsoft.NET\\Framework\\v4.0.30319\\aspnet_regiis.exe");
                                }

                                process.StartInfo.FileName = filename;

                                process.StartInfo.Arguments = "-ir";
                            }
                            else if (os.Version.Minor == 1)
                            {
                                // windows server 2008 R2
                                process.StartInfo.FileName = Path.Combine(windir, "Microsoft.NET\\Framework64\\v4.0.30319\\aspnet_regiis.exe");

                                process.StartInfo.Arguments = "-ir";
                            }
                            else if (os.Version.Minor >= 2)
                            {
                                // windows 2012, windows 2012 R2
                                process.StartInfo.FileName = Path.Combine(windir, "system32\\Dism.exe");
                                // Dism enables the three features on the running system; no
                                // Framework version folder is involved on this path.
                                process.StartInfo.Arguments = "/Online /Enable-Feature /FeatureName:IIS-NetFxExtensibility45 /FeatureName:IIS-ASPNET45 /FeatureName:WCF-HTTP-Activation45";
                            }
                            else
                            {
                                throw new CommandException("Tool does not support this operating system. Failed to start the process to register .Net Framwework");
                            }
                           
                            break;
                        default:
                            // Any Windows NT major version other than 6 lands here. Such versions
                            // are rejected rather than mapped to one of the tools above.
                            throw new CommandException("Tool does not support this operating system.Failed to start the process to register .Net Framwework.");
                    }
                    break;
                default:
                    throw new CommandException("Failed to start the process to register .Net Framwework.");
            }

            // Starts FileName directly as an executable rather than through the shell.
            process.StartInfo.UseShellExecute = false;

            if (process.Start())
            {
                Console.WriteLine(" command {0} started executing on site {1} ", this.Name, site);

                // Blocks until the tool finishes, so the chain does not move on while registration
                // is still running.
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    // Example: an exit code of 1 gives "Registration failed with error code 1" and
                    // stops the rest of the chain.
                    throw new CommandException("Registration failed with error code " + process.ExitCode);
                }
                else
                {
                    Console.WriteLine("\n Command {0} executed successfully on site {1}\n ", this.Name, site);
                }
            }
            else
            {
                throw new CommandException("Failed to start the process to register .Net Framwework ");
            }
        }
        #endregion
    }
}
