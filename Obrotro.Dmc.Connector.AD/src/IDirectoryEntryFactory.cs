/*
 * Creates directory entries, either with no location or with a location string.
 */
namespace Obrotro.Dmc.Connector
{
    public interface IDirectoryEntryFactory
    {
        IDirectoryEntry CreateDirectoryEntry();
        IDirectoryEntry CreateDirectoryEntry(string location);
    }
}
