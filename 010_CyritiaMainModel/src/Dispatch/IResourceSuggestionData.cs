/*
 * Holds a shipment's suggested resource, EMP and VHC ids, address indexes and estimated times,
 * along with its change time and a byte update counter. The indexes and times are nullable, so
 * each can be absent.
 */
namespace Cyritia.Main.Model.Dispatch;

public interface IResourceSuggestionData
{
    int? SHI_AddressIndexFrom_Suggestion { get; set; }
    int? SHI_AddressIndexTo_Suggestion { get; set; }
    DateTime SHI_Changed { get; set; }
    int SHI_EMP_Id_Suggestion { get; set; }
    DateTime? SHI_EstimatedDeliveryTime_Suggestion { get; set; }
    DateTime? SHI_EstimatedPickupTime_Suggestion { get; set; }
    int SHI_OFF_Id_Resource_Suggestion { get; set; }
    byte SHI_ResourceSuggestionUpdateCounter { get; set; }
    int SHI_VHC_Id_Suggestion { get; set; }
}
