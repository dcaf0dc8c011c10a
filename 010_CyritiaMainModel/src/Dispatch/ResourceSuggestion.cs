/*
 * Carries the suggested employee, vehicle, address indexes and estimated pickup and delivery times
 * for one SHI_Id, plus a change time and an update counter. Load fills it from a DataRow, and it
 * is also usable through IResourceSuggestionData.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class ResourceSuggestion : ModelBase, IResourceSuggestionData
{
    public int SHI_Id { get; set; }
    public int SHI_OFF_Id_Resource_Suggestion { get; set; }
    public int SHI_EMP_Id_Suggestion { get; set; }
    public int SHI_VHC_Id_Suggestion { get; set; }
    public int? SHI_AddressIndexFrom_Suggestion { get; set; }
    public int? SHI_AddressIndexTo_Suggestion { get; set; }
    public DateTime? SHI_EstimatedPickupTime_Suggestion { get; set; }
    public DateTime? SHI_EstimatedDeliveryTime_Suggestion { get; set; }
    public DateTime SHI_Changed { get; set; }
    public byte SHI_ResourceSuggestionUpdateCounter { get; set; }
    public int REG_Id { get; set; }

    public ResourceSuggestion()
    {
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int) dr["OFF_Id"];
        SHI_Id = (int) dr["SHI_Id"];
        // This column, like SHI_Id, OFF_Id, SHI_Changed and REG_Id, is a direct cast, so DBNull in
        // any of them throws InvalidCastException.
        SHI_OFF_Id_Resource_Suggestion = (int) dr["SHI_OFF_Id_Resource_Suggestion"];
        SHI_EMP_Id_Suggestion = Util.CheckForNullInteger(dr["SHI_EMP_Id_Suggestion"]);
        SHI_VHC_Id_Suggestion = Util.CheckForNullInteger(dr["SHI_VHC_Id_Suggestion"]);
        SHI_AddressIndexFrom_Suggestion = Util.CheckForNullableInteger(dr["SHI_AddressIndexFrom_Suggestion"]);
        SHI_AddressIndexTo_Suggestion = Util.CheckForNullableInteger(dr["SHI_AddressIndexTo_Suggestion"]);
        SHI_EstimatedPickupTime_Suggestion = Util.CheckForNullableDate(dr["SHI_EstimatedPickupTime_Suggestion"]);
        SHI_EstimatedDeliveryTime_Suggestion = Util.CheckForNullableDate(dr["SHI_EstimatedDeliveryTime_Suggestion"]);
        SHI_Changed = (DateTime) dr["SHI_Changed"];
        // The boxed value must be exactly a byte, because unboxing does not convert. A boxed int 5
        // throws InvalidCastException even though 5 fits in the 0 to 255 range.
        SHI_ResourceSuggestionUpdateCounter = (byte) dr["SHI_ResourceSuggestionUpdateCounter"];
        REG_Id = (int) dr["REG_Id"];
    }
}
