using System;
using System.DirectoryServices;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// IDirectoryEntry is an interface for System.DirectoryServices.DirectoryEntry. 
    /// The interface is used to support unit test. 
    /// </summary>
    public interface IDirectoryEntry : IDisposable
    {
        /// <summary>
        /// Only these two members are exposed; any other DirectoryEntry feature needs the concrete
        /// type.
        /// </summary>
        AuthenticationTypes AuthenticationType { get; set; }
        string Path { get; set; }
    }

    /// <summary>
    /// DirectoryEntryProxy is a proxy class for System.DirectoryServices.DirectoryEntry 
    /// which provides support for unit tests by implementing an interface
    /// (IDirectoryEntry) to which one can then code, as opposed to the native
    /// implementation of System.DirectoryServices.DirectoryEntry.
    /// </summary>
    public class DirectoryEntryProxy : IDirectoryEntry
    {
        private DirectoryEntry wrapped;

        public DirectoryEntryProxy()
        {
            wrapped = new DirectoryEntry();
        }

        public DirectoryEntryProxy(string location)
        {
            wrapped = new DirectoryEntry(location);
        }

        /// <summary>
        /// Hands back the same wrapped instance, not a copy, so disposing this proxy also disposes
        /// the DirectoryEntry the caller received.
        /// </summary>
        public static explicit operator DirectoryEntry(DirectoryEntryProxy proxy)
        {
            return ToDirectoryEntry(proxy);
        }

        /// <summary>
        /// A null proxy throws NullReferenceException here.
        /// </summary>
        public static DirectoryEntry ToDirectoryEntry(DirectoryEntryProxy proxy)
        {
            return proxy.wrapped;
        }

        public AuthenticationTypes AuthenticationType
        {
            get { return wrapped.AuthenticationType; }
            set { wrapped.AuthenticationType = value; }
        }

        public string Path
        {
            get { return wrapped.Path; }
            set { wrapped.Path = value; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing unmanaged is held directly, so a finalizer call (disposing false) has nothing to
        /// release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                wrapped.Dispose();
            }
        }
    }
}
