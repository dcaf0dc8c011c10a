/*
 * Carries a shipment's cost figures with a change time and a byte update counter. The RCU costs
 * are nullable, and the SHI costs are not.
 */
namespace Cyritia.Main.Model.Dispatch;

public interface IShipmentCostData
{
    DateTime SHI_Changed { get; set; }
    decimal SHI_Cost { get; set; }
    decimal SHI_IndirectCost { get; set; }
    decimal SHI_InternalIndirectCost { get; set; }
    byte SHI_ShipmentCostUpdateCounter { get; set; }
    decimal? RCU_Cost { get; set; }
    decimal? RCU_IndirectCost { get; set; }
}
