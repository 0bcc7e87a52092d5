/*
 * Converts a service-returned server description into a local object holding its version and a
 * capability-name-to-URI dictionary.
 */
using System.Collections.Generic;

namespace Obrotro.Dmc.Connector.Licensing
{
    internal class ServerInfo
    {
        public ServerInfo(Wcf.ServerInfo serverInfo)
        {
            Version = serverInfo.version_sls;
            // Always created, so it is empty rather than null when no capabilities arrive.
            Capabilities = new Dictionary<string, string>();
            if (serverInfo.capabilities != null && serverInfo.capabilities.Length > 0)
            {
                foreach (Wcf.TypeCapability capability in serverInfo.capabilities)
                {
                    // For a repeated name, the first URI wins; Add would throw on the duplicate
                    // key.
                    if (!Capabilities.ContainsKey(capability.name))
                    {
                        Capabilities.Add(capability.name, capability.uri);
                    }
                }
            }
        }
        /// <summary>
        /// Gets and sets version
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Gets and sets capabilities
        /// </summary>
        public Dictionary<string, string> Capabilities { get; set; }
    }
}
