using System.ServiceModel;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// A generated WCF client whose channel can be closed by the connector that used it.
    /// </summary>
    public interface IWcfClient
    {
        /// <summary>
        /// Gets the state of the client's channel.
        /// </summary>
        CommunicationState State { get; }

        /// <summary>
        /// Closes the client's channel.
        /// </summary>
        void Close();

        /// <summary>
        /// Aborts the client's channel.
        /// </summary>
        void Abort();
    }
}
