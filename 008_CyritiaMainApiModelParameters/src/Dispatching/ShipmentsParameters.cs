/*
 * Carries inputs for single-shipment and delivery calls: messages, status lookups, the problem and
 * late flags, freight-bill scans, consignment removal and notification flags. Every type has
 * OFF_Id and names its record by SHI_Id, DEL_Id or DEL_Id_Consignment, and several also add
 * USR_Id. The two freight-bill scan types share their id set, PSY_Id and scanTime. Only the plain
 * one adds FBS_Pod, undo, coordinates, FBS_Comment, FBS_Routes and FBS_BatchId.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsSaveMessageParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public string DEL_Text { get; set; }
    /// <summary>
    /// type is a bare int that defaults to 0, and nothing in this class limits its range.
    /// </summary>
    public int type { get; set; }
}

public class ShipmentsGetPickupStatusForShipmentParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
}

public class ShipmentsGetAssignStatusForShipmentParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
}

public class ShipmentsUpdateProblemParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public bool SHI_Problem { get; set; }
}

/// <summary>
/// This type carries both cleared flags at once, and the two types below each carry only one.
/// Because the bools are non-nullable, a caller here always sends both values.
/// </summary>
public class ShipmentsSetLatePickupDeliveryFlagsParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public bool SHI_LatePickupCleared { get; set; }
    public bool SHI_LateDeliveryCleared { get; set; }
}

public class ShipmentsSetLatePickupFlagParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public bool SHI_LatePickupCleared { get; set; }
}

public class ShipmentsSetLateDeliveryFlagParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public bool SHI_LateDeliveryCleared { get; set; }
}

public class ShipmentsRegisterFreightBillScanParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int HUB_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
    public bool FBS_Pod { get; set; }
    public bool undo { get; set; }
    /// <summary>
    /// PSY_Id is typed as PSY_PackageScanType rather than int, so callers must pass that type; when
    /// unset it holds that type's default value.
    /// </summary>
    public PSY_PackageScanType PSY_Id { get; set; }
    /// <summary>
    /// scanTime is nullable, so leaving it unset is distinct from any real time.
    /// </summary>
    public System.DateTime? scanTime { get; set; }
    /// <summary>
    /// Latitude and longitude are nullable decimals, so null marks a missing coordinate. A value of
    /// 0 would instead be a real position on the equator or the prime meridian.
    /// </summary>
    public decimal? FBS_Latitude { get; set; }
    public decimal? FBS_Longitude { get; set; }
    public string FBS_Comment { get; set; }
    public string FBS_Routes { get; set; }
    /// <summary>
    /// FBS_BatchId is nullable, while the assignment-list types use non-nullable int batch ids. A
    /// missing batch is therefore null here but 0 there.
    /// </summary>
    public int? FBS_BatchId { get; set; }
}

public class ShipmentsRegisterFloorCheckFreightBillScanParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int HUB_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
    public PSY_PackageScanType PSY_Id { get; set; }
    public System.DateTime? scanTime { get; set; }
}

public class ShipmentsRemoveFromConsignmentParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int USR_Id { get; set; }
    /// <summary>
    /// overrideReset defaults to false when a caller does not set it.
    /// </summary>
    public bool overrideReset { get; set; }
}

public class ShipmentsRemoveAllFromConsignmentParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id_Consignment { get; set; }
    public int USR_Id { get; set; }
}

public class ShipmentsSetHomeDeliveryMessageSentDateTimeParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int USR_Id { get; set; }
    /// <summary>
    /// These are four independent bools. A caller that means to set only one still sends the other
    /// three, each false by default.
    /// </summary>
    public bool dateSelectionMessageSent { get; set; }
    public bool infoMessageSent { get; set; }
    public bool timeWindowMessageSent { get; set; }
    public bool etaMessageSent { get; set; }
}

public class ShipmentsSetAllowDeliveryNotHomeParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int USR_Id { get; set; }
    public bool DEL_AllowDeliveryNotHome { get; set; }
}
