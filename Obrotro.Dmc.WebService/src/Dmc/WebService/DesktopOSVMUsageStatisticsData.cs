/*
 * Flattens a delivery group's desktop counts into a serializable record, with one int per desktop
 * state plus the group's id and name.
 */
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class DesktopOSVMUsageStatisticsData
    {
        /// <summary>
        /// Leaves every count at zero and both strings null.
        /// </summary>
        public DesktopOSVMUsageStatisticsData()
        {
        }

        /// <summary>
        /// Copies the group's Desktops* counters one-to-one, so DesktopsConnected becomes
        /// Connected. desktopGroup is dereferenced immediately, so it must not be null.
        /// </summary>
        public DesktopOSVMUsageStatisticsData(VMUsageDeliveryGroup desktopGroup)
        {
            DeliveryGroupId = desktopGroup.DeliveryGroupId;
            DeliveryGroupName = desktopGroup.DeliveryGroupName;
            Available = desktopGroup.DesktopsAvailable;
            Connected = desktopGroup.DesktopsConnected;
            Disconnected = desktopGroup.DesktopsDisconnected;
            Unregistered = desktopGroup.DesktopsUnregistered;
            Preparing = desktopGroup.DesktopsPreparing;
            Unavailable = desktopGroup.DesktopsUnavailable;
        }

        [DataMember]
        public string DeliveryGroupId
        {
            get;
            set;
        }

        [DataMember]
        public string DeliveryGroupName
        {
            get;
            set;
        }

        /// <summary>
        /// Counts are copied, not computed, so nothing here checks them against each other or
        /// against a total.
        /// </summary>
        [DataMember]
        public int Connected
        {
            get;
            set;
        }

        [DataMember]
        public int Disconnected
        {
            get;
            set;
        }

        [DataMember]
        public int Available
        {
            get;
            set;
        }

        [DataMember]
        public int Unavailable
        {
            get;
            set;
        }

        [DataMember]
        public int Unregistered
        {
            get;
            set;
        }

        [DataMember]
        public int Preparing
        {
            get;
            set;
        }
    }
}
