/*
 * Returns a new DirectoryEntryProxy on each call, built with no arguments or with the given
 * location.
 */
namespace Obrotro.Dmc.Connector
{
    public class DirectoryEntryFactory : IDirectoryEntryFactory
    {
        public IDirectoryEntry CreateDirectoryEntry()
        {
            return new DirectoryEntryProxy();
        }

        public IDirectoryEntry CreateDirectoryEntry(string location)
        {
            return new DirectoryEntryProxy(location);
        }
    }
}
