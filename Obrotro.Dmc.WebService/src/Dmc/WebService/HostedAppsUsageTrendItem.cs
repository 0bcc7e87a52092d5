/*
 * Serializable data point for a trend across all hosted apps: a long Date paired with the highest
 * number of concurrent app instances.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HostedAppsUsageTrendItem
    {
        #region constructor

        public HostedAppsUsageTrendItem() {}

        /// <summary>
        /// Copies both values unchanged; the parameterless constructor leaves them at 0.
        /// </summary>
        public HostedAppsUsageTrendItem(long date, int maxConcurrentAppsInstances)
        {
            Date = date;
            MaxConcurrentAppsInstances = maxConcurrentAppsInstances;
        }

        #endregion //constructor

        #region properties

        [DataMember]
        public long Date { get; set; }

        [DataMember]
        public int MaxConcurrentAppsInstances { get; set; }

        #endregion //properties
    }
}
