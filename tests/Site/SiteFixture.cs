/*
 * Runs start.sh with bash from the repository root to start the site detached, once for a test
 * collection, and stops it again on disposal. Free ports and a fresh run folder are picked first
 * and passed in as environment variables, so separate runs do not share them. The constructor
 * looks for the console log-on URL in the script output and disposes and throws if it is missing.
 * Dispose runs the script with "stop" under the same variables and then deletes the run folder.
 * SiteCollection binds the fixture to the "Site" collection.
 */
namespace Obrotro.Dmc.Tests.Site
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using Xunit;

    /// <summary>
    /// The program started as the README starts it (start.sh, detached, on free ports and with its
    /// own run folder), stopped again when the tests of the collection are done.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        /// <summary>
        /// CallerFilePath gives this source file's path at build time, and two levels up from
        /// tests/Site is the root holding start.sh. The source tree must therefore exist where the
        /// tests run.
        /// </summary>
        private readonly string root = Path.GetFullPath(Path.Combine(SourceFolder(), "..", ".."));

        /// <summary>
        /// The GUID in the name gives each fixture its own run folder.
        /// </summary>
        private readonly string runDirectory = Path.Combine(Path.GetTempPath(), "dmc-run-" + Guid.NewGuid().ToString("N"));

        private readonly string administrator;

        /// <summary>
        /// xUnit uses this parameterless constructor for the collection fixture, and null keeps the
        /// script's own administrator settings.
        /// </summary>
        public SiteFixture()
            : this(null)
        {
        }

        /// <summary>
        /// Starts the program with the stand-ins answering as the given administrator.
        /// </summary>
        /// <param name="administrator">The administrator the stand-ins answer as (STANDIN_ADMINISTRATOR),
        /// or null for their settings.</param>
        protected SiteFixture(string administrator)
        {
            this.administrator = administrator;
            // BaseUrl must be set before StartScript runs, because StartScript reads its port into
            // PORT.
            this.BaseUrl = "http://127.0.0.1:" + FreePort() + "/Director/";
            this.FastCgiPort = FreePort();
            string output = this.StartScript(string.Empty);
            if (!output.Contains("Console: " + this.BaseUrl + "LogOn.aspx"))
            {
                // Disposing first stops whatever the script may have half started and removes the
                // run folder before the failure is raised.
                this.Dispose();
                throw new InvalidOperationException("start.sh did not start the site:\n" + output);
            }
        }

        public string BaseUrl { get; private set; }

        private int FastCgiPort { get; set; }

        public void Dispose()
        {
            // The stop call gets the same PORT, FASTCGI_PORT and RUN_DIR as the start call,
            // because StartScript sets them again from these fields.
            this.StartScript("stop");
            if (Directory.Exists(this.runDirectory))
            {
                Directory.Delete(this.runDirectory, true);
            }
        }

        private static string SourceFolder([CallerFilePath] string path = "")
        {
            return Path.GetDirectoryName(path);
        }

        private static int FreePort()
        {
            // Port 0 asks the system for any free loopback port. The listener is stopped at once
            // so that the site can bind the port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private string StartScript(string argument)
        {
            // An empty argument means start detached, and any other argument is passed to the
            // script as is.
            ProcessStartInfo start = new ProcessStartInfo("bash", "start.sh " + (argument.Length == 0 ? "--detach" : argument))
            {
                WorkingDirectory = this.root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["PORT"] = new Uri(this.BaseUrl).Port.ToString();
            start.EnvironmentVariables["FASTCGI_PORT"] = this.FastCgiPort.ToString();
            start.EnvironmentVariables["RUN_DIR"] = this.runDirectory;
            if (this.administrator != null)
            {
                start.EnvironmentVariables["STANDIN_ADMINISTRATOR"] = this.administrator;
            }

            using (Process process = Process.Start(start))
            {
                // Standard error is read in the background while standard output is read to its
                // end, so neither pipe can fill up and stall the script.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // The text holds all of standard output first, then all of standard error, so the
                // constructor's check sees both.
                return output + error.Result;
            }
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
