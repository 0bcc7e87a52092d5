/*
 * Holds desktop counts for one delivery group, either derived from a DesktopGroup or passed in
 * directly through one of two constructors. The DesktopGroup constructor branches on multiSession:
 * multi-session groups fill DesktopsInUse, while single-session groups fill DesktopsConnected,
 * DesktopsDisconnected and DesktopsPreparing instead. All setters are private, so the counts are
 * fixed once the object is constructed.
 */
using Obrotro.Dmc.Connector.Broker.Wcf;

namespace Obrotro.Dmc.Connector.Broker
{
    public class VMUsageDeliveryGroup
    {
        public VMUsageDeliveryGroup(DesktopGroup desktopGroup, bool multiSession)
        {
            DeliveryGroupId = desktopGroup.UUID.ToString();
            DeliveryGroupName = desktopGroup.Name;

            DesktopsAvailable = desktopGroup.DesktopsAvailable;
            DesktopsUnregistered = desktopGroup.DesktopsUnregistered;

            if (multiSession)
            {
                DesktopsInUse = desktopGroup.DesktopsInUse;
                // Unavailable is what remains of TotalDesktops after the counted states. For
                // example, 10 total, 4 available, 1 unregistered, 1 preparing and 2 in use leaves
                // 2.
                DesktopsUnavailable = desktopGroup.TotalDesktops - desktopGroup.DesktopsAvailable - desktopGroup.DesktopsUnregistered - desktopGroup.DesktopsPreparing -
                                      desktopGroup.DesktopsInUse;
            }
            else
            {
                DesktopsConnected = desktopGroup.DesktopsInUse;
                DesktopsDisconnected = desktopGroup.DesktopsDisconnected;
                DesktopsPreparing = desktopGroup.DesktopsPreparing;
                // Single-session groups also subtract disconnected desktops. For example, 10
                // total, 3 available, 1 unregistered, 0 preparing, 4 in use and 1 disconnected
                // leaves 1.
                DesktopsUnavailable = desktopGroup.TotalDesktops - desktopGroup.DesktopsAvailable - desktopGroup.DesktopsUnregistered - desktopGroup.DesktopsPreparing -
                                      desktopGroup.DesktopsInUse - desktopGroup.DesktopsDisconnected;
            }
            // Clamps a negative remainder to zero, as happens when the subtracted counts add up to
            // more than TotalDesktops.
            DesktopsUnavailable = DesktopsUnavailable > 0 ? DesktopsUnavailable : 0;
        }

        /// <summary>
        /// Takes the single-session counts as given, with no derivation or clamping. DesktopsInUse
        /// stays 0.
        /// </summary>
        public VMUsageDeliveryGroup(string deliveryGroupId, string deliveryGroupName, int connected, int disconnected, int available, int unavailable, int unregistered, int preparing)
        {
            DeliveryGroupId = deliveryGroupId;
            DeliveryGroupName = deliveryGroupName;
            DesktopsConnected = connected;
            DesktopsDisconnected = disconnected;
            DesktopsAvailable = available;
            DesktopsUnavailable = unavailable;
            DesktopsUnregistered = unregistered;
            DesktopsPreparing = preparing;
        }

	/// <summary>
	/// This is the multi-session form. It sets DesktopsInUse and leaves DesktopsConnected,
	/// DesktopsDisconnected and DesktopsPreparing at 0.
	/// </summary>
	public VMUsageDeliveryGroup(string deliveryGroupId, string deliveryGroupName, int available, int unavailable, int unregistered, int inUse)
        {
            DeliveryGroupId = deliveryGroupId;
            DeliveryGroupName = deliveryGroupName;
            DesktopsAvailable = available;
            DesktopsUnavailable = unavailable;
            DesktopsUnregistered = unregistered;
            DesktopsInUse = inUse;
        }

        public string DeliveryGroupId { get; private set; }
        public string DeliveryGroupName { get; private set; }
        public int DesktopsAvailable { get; private set; }
        public int DesktopsUnregistered { get; private set; }
        public int DesktopsDisconnected { get; private set; }
        public int DesktopsPreparing { get; private set; }
        public int DesktopsInUse { get; private set; }
        public int DesktopsConnected { get; private set; }
        public int DesktopsUnavailable { get; private set; }
    }
}
