using Obrotro.Dmc.Common.Utilities;
using System;
using System.Web;


namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Needed to attach ASP.Net session subsystem events into the application
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// The resolver is attached at application start so plugin assemblies can be resolved from
        /// the first request.
        /// </summary>
        void Application_Start(object sender, EventArgs e)
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        /// <summary>
        /// Search the plugin directory for files that match the needed assembly references.
        /// This is needed because .NET doesn't search sub-folders for assemblies when trying to resolved them.  This doesn't
        /// handle other locations we've properly registered but will handle the typical cases.
        /// </summary>
        /// <param name="sender">the event instance.</param>
        /// <param name="args">Assembly info.</param>
        /// <returns>the resolved assemlby or NULL if not found.</returns>
        System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string[] assemblyInfo = args.Name.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // Plugin assemblies live in the "Plugin" folder under the application root, which the
            // default probing does not search.
            string pluginDirectory = System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath, "Plugin");
            string[] assemblies = System.IO.Directory.GetFiles(pluginDirectory, "*.dll");
            foreach (string assemblyFullPath in assemblies)
            {
                // Only a DLL whose file name (without extension) equals the simple assembly name
                // is loaded.
                if (string.Equals(System.IO.Path.GetFileNameWithoutExtension(assemblyFullPath), assemblyInfo[0], StringComparison.OrdinalIgnoreCase))
                {
                    return System.Reflection.Assembly.LoadFrom(assemblyFullPath);
                }
            }
            // Returning null lets the runtime continue resolution and raise its normal load
            // failure.
            return null;
        }

        void Session_End(object sender, EventArgs e)
        {
            // Exceptions are caught and only logged, so a failing cleanup at session end cannot
            // escape the handler.
            try
            {
                LogOnSessionFactory.Instance.Cleanup(Session);
            }
            catch (Exception ex)
            {
                Log.TraceMsg("Error during session cleanup {0} ", ex.ToString());
            }
        }
    }
}
