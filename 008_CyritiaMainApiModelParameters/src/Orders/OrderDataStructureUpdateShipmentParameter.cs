/*
 * Carries OFF_Id and SHI_Id plus the USR_Id and the subset of SHI_ fields to change, with the
 * shipment date as a NodaTime LocalDate.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureUpdateShipmentParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int SHI_Id { get; set; }

    // obj structure
    public int USR_Id { get; set; }
    public int SHI_DEL_Id_Consignment { get; set; }
    public int SHI_DEL_Id_StatisticsConsignment { get; set; }
    public int SHI_OFF_Id_Resource { get; set; }
    public int SHI_EMP_Id { get; set; }
    public int SHI_VHC_Id { get; set; }
    public int SHI_WSE_Id { get; set; }
    public int SHI_SCO_Id { get; set; }
    public int SHI_PST_Id_ResourcePricing { get; set; }
    public decimal? SHI_ManualPrice { get; set; }
    /// <summary>
    /// Plain decimal here, while the save parameter declares SHI_SharingFactor as decimal?, so this
    /// one cannot carry null and reads 0 when unset.
    /// </summary>
    public decimal SHI_SharingFactor { get; set; }
    public bool SHI_SharingFactorManualEdit { get; set; }
    public bool SHI_ValidOrder { get; set; }
    public bool SHI_NotToBeCredited { get; set; }
    public bool SHI_NoFuelExtra { get; set; }
    public bool SHI_NoCurrencyExtra { get; set; }
    public bool SHI_DoNotAutoConsign { get; set; }
    public bool SHI_MainShipment { get; set; }
    public decimal? SHI_MainShipmentDeductionShare { get; set; }
    /// <summary>
    /// LocalDate? holds a date with no time or zone and may be null.
    /// </summary>
    public LocalDate? SHI_ShipmentDate { get; set; }
}
