/*
 * Declares the licensing connector contract: a disposable connector that retrieves licensing
 * alerts for a product at an address.
 */
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.Licensing
{
    /// <summary>
    /// Licensing connector interface
    /// </summary>
    public interface ILicensingConnector : IConnector, System.IDisposable
    {
        /// <summary>
        /// The threshold is nullable, so callers may omit it.
        /// </summary>
        Alerts GetAlerts(ConnectorAddress address, string locale, string product, string edition, string model, string burnInDate, string certificateHash, int? licensingAlertThreshold);
    }
}
