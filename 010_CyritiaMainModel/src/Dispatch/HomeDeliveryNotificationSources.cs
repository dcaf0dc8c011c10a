using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch
{
    /// <summary>
    /// Defines the source types a home delivery notfication would be triggered from.
    /// </summary>
    public enum HomeDeliveryNotificationSources
    {
        /// <summary>
        /// Shipment creation.
        /// </summary>
        Create = 0,
        /// <summary>
        /// Shipment has been routed to a destination terminal.
        /// </summary>
        Routed = 1,
        /// <summary>
        /// Shipment has been scanned in.
        /// </summary>
        FirstScan = 2,
        /// <summary>
        /// Shipment has been scanned out at final destination terminal.
        /// </summary>
        LastTerminalScan = 3,
        /// <summary>
        /// Shipment has been scanned in at destination terminal, final... pickup.
        /// </summary>
        Pickup = 4
    }
}
