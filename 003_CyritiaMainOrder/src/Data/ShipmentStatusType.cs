namespace Cyritia.Main.Order.Data;

/// <summary>
/// Shipment statuses that are set without asking a delivery life cycle.
/// </summary>
public static class ShipmentStatusType
{
    public enum ShipmentStatusTypes
    {
        /// <summary>
        /// No status yet (SHI_STS_Id 0); SetStatus later gives the shipment its life cycle's
        /// start status.
        /// </summary>
        NotDone = 0,
    }
}
