namespace Obrotro.Dmc.Connector.Broker
{
    /// <summary>
    /// Holds data related to command response from plugin.
    /// </summary>
    public class SynchronousCommandResponse
    {
        /// <summary>
        /// Gets or sets command name.
        /// </summary>
        public string CommandName { get; set; }

        /// <summary>
        /// Gets or sets command status.
        /// </summary>
        public PluginSynchronousMessageSuccessStatus CommandStatus { get; set; }

        /// <summary>
        /// Gets or sets command response.
        /// </summary>
        public byte[] CommandResponse { get; set; }
    }
}
