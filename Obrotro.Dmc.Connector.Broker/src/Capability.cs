/*
 * Enumerates six named capability values with default ordinals zero through five.
 */
namespace Obrotro.Dmc.Connector.Broker
{
    public enum Capability
    {
        AlertCPU,
        AlertDisk,
        AlertMemory,
        AlertNetwork,
        EnumerateMacAddresses,
        UpdateEvents
    }
}
