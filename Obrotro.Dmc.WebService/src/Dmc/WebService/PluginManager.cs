using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web.Hosting;
using Obrotro.Dmc.Common.Plugin;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebService
{
    using System.Collections.ObjectModel;
    using System.Reflection;

    /// <summary>
    /// Class responsible for loading all DMC Web Service plugin assemblies from the default plugin folder.
    /// It first searches for all available interfaces with the <see cref="PluginAttribute"/>. These
    /// interfaces will then be exposed on a service endpoint, meaning that its methods can be
    /// invoked over the network. The plugin manager offers an interface <see cref="PluginManager.GetPluginInterfaceImplementation"/>
    /// which provides the implementation for a given plugin interface.
    /// </summary>
    internal sealed class PluginManager
    {
        /// <summary>
        /// Collection that stores all types that are marked with the <see cref="PluginAttribute"/>.
        /// </summary>
        private static Collection<Type> pluginInterfaces;

        /// <summary>
        /// Mapping of plugin interface and its implementation.
        /// </summary>
        private static IDictionary<Type, Type> pluginInterfaceToImplementation;

        /// <summary>
        /// Initializes static members of the <see cref="PluginManager"/> class.
        /// </summary>
        static PluginManager()
        {
            // Runs once per AppDomain, on first use of any static member; an exception escaping
            // here would make every later access throw TypeInitializationException.
            LoadPlugins();
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="PluginManager"/> class from being created.
        /// </summary>
        private PluginManager()
        {
        }
        
        /// <summary>
        /// Loads all the .net assemblies in the Plugin folder and analyzes its types for plugin interfaces having
        /// the <see cref="PluginAttribute"/>. Each plugin interface found is mapped to the public class implementing it.
        /// </summary>
        private static void LoadPlugins()
        {
            pluginInterfaces = new Collection<Type>();
            pluginInterfaceToImplementation = new Dictionary<Type, Type>();
            // Requires a hosted ASP.NET environment, since ApplicationPhysicalPath is only set
            // when running under the hosting layer. A missing Plugin folder leaves both
            // collections empty rather than failing.
            string dllDirectory = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "Plugin");
            if (Directory.Exists(dllDirectory))
            {               
                string[] dllFiles = Directory.GetFiles(dllDirectory, "*.dll");

                foreach (string dllFile in dllFiles)
                {
                    try
                    {
                        // LoadFile loads by exact path, so two copies of the same assembly in
                        // different places load as distinct assemblies with distinct, non-matching
                        // types.
                        Assembly assembly = Assembly.LoadFile(dllFile);
                        // GetTypes throws ReflectionTypeLoadException when any dependency is
                        // missing; the catch below then skips that whole file, not just the bad
                        // type.
                        foreach (Type type in assembly.GetTypes())
                        {
                            if (type.IsNotPublic || (!type.IsClass))
                            {
                                // not a public class
                                continue;
                            }

                            foreach (Type iface in type.GetInterfaces())
                            {
                                // Plugin interfaces are distinguished by the plugin attribute
                                if (iface.GetCustomAttributes(typeof(PluginAttribute), false).Length > 0)
                                {
                                    // When two public classes implement the same plugin interface,
                                    // the last one seen wins here, while the interface is still
                                    // added to the list once per implementing class.
                                    pluginInterfaceToImplementation[iface] = type;
                                    pluginInterfaces.Add(iface);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // One faulty file is logged and skipped so the remaining plugins still
                        // load.
                        Log.TraceErr(ex.Message, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the plugin interfaces that have been exposed on service endpoints.
        /// </summary>
        /// <returns>A collection of plugin interface types.</returns>
        public static Collection<Type> GetPluginInterfaceTypes()
        {
            return pluginInterfaces;
        }

        /// <summary>
        /// Gets the plugin implementation type for a given plugin interface type.
        /// </summary>
        /// <param name="pluginInterface">Plugin interface type.</param>
        /// <returns>The plugin implementation type.</returns>
        public static Type GetPluginInterfaceImplementation(Type pluginInterface)
        {
            // Throws KeyNotFoundException for an interface that was not found at load time.
            return pluginInterfaceToImplementation[pluginInterface];
        }
    }
}
