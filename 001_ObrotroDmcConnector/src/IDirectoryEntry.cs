using System;
using System.DirectoryServices;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// Only the members the connector sets on a directory entry; disposing releases the entry.
    /// </summary>
    public interface IDirectoryEntry : IDisposable
    {
        AuthenticationTypes AuthenticationType { set; get; }

        string Path { set; get; }
    }
}
