/*
 * Serializable data point for an app usage trend: a long Date paired with the highest number of
 * concurrent instances of one app.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HostedAppUsageTrendItem
    {
        #region constructor

        public HostedAppUsageTrendItem() {}

        /// <summary>
        /// Copies both values unchanged; the parameterless constructor leaves Date and the count at
        /// 0.
        /// </summary>
        public HostedAppUsageTrendItem(long date, int maxConcurrentAppInstances)
        {
            Date = date;
            MaxConcurrentAppInstances = maxConcurrentAppInstances;
        }

        #endregion //constructor

        #region properties

        [DataMember]
        public long Date { get; set; }

        [DataMember]
        public int MaxConcurrentAppInstances { get; set; }

        #endregion //properties
    }
}
