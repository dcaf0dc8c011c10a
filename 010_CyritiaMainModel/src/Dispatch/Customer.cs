/*
 * Holds one customer's dispatch settings: identity and contact text, optional fore and back
 * colours, Pod flags, freight-bill check switches, delay flags and a list of opening-hours
 * entries. The constructor fills every text field except CUS_PodLegalInformation with an empty
 * string. It also marks the record active through the inherited IsActive and starts an empty
 * opening-hours list. Load then overwrites the scalar fields from one DataRow. It reads some
 * columns through Util helpers and all others by direct cast.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class Customer : ModelBase
{
    public int CUS_Id { get; set; }

    public int CUS_PTL_Id { get; set; }

    public Color? CUS_ForeColor { get; set; }

    public Color? CUS_BackColor { get; set; }

    public int CUS_POT_Id { get; set; }

    public string CUS_CustomerNumber { get; set; }

    public string CUS_CustomerCode { get; set; }

    public string CUS_Name { get; set; }

    public string CUS_Phone1 { get; set; }

    public string CUS_Phone2 { get; set; }

    public string CUS_DispatchInfo { get; set; }

    public string CUS_DriverInfo { get; set; }

    public bool CUS_PodNameAlwaysOptional { get; set; }

    public bool CUS_PodRemarkAlwaysOptional { get; set; }

    public bool CUS_PodCommentAlwaysOptional { get; set; }

    public bool CUS_PodPictureAlwaysOptional { get; set; }

    public bool CUS_PodSignatureAlwaysOptional { get; set; }

    public bool CUS_PodLockMainPodType { get; set; }

    public bool CUS_FreightBillCheckPickup { get; set; }

    public bool CUS_ForceFreightBillCheckPickup { get; set; }

    public bool CUS_FreightBillCheckDelivery { get; set; }

    public bool CUS_ForceFreightBillCheckDelivery { get; set; }

    public int CUS_CDC_Id_FreightBillCheckMobile { get; set; }

    /// <summary>
    /// Kept as int? unlike the other integer columns, which go through CheckForNullInteger into
    /// plain ints; Load fills it through CheckForNullableInteger instead.
    /// </summary>
    public int? CUS_FreightBillNumberLength { get; set; }

    public int CUS_IMG_Id_Mobile { get; set; }

    public string CUS_PodLegalInformation { get; set; }

    /// <summary>
    /// Nullable, unlike the other flags, and read through CheckForNullableBool rather than a bool
    /// cast.
    /// </summary>
    public bool? CUS_ForceDelayReasonOnDelay { get; set; }

    public bool? CUS_ForceDamageOnDelay { get; set; }

    /// <summary>
    /// Load does not touch this list and nothing in this file fills it, so it keeps whatever was
    /// assigned to it before or after Load.
    /// </summary>
    public List<CustomerOpeningHours> CustomerOpeningHours { get; set; }

    public bool CUS_WarnIfEarlyPickup { get; set; }

    public Customer()
    {
        CUS_CustomerNumber = string.Empty;
        CUS_CustomerCode = string.Empty;
        CUS_Name = string.Empty;
        CUS_Phone1 = string.Empty;
        CUS_Phone2 = string.Empty;
        CUS_DispatchInfo = string.Empty;
        CUS_DriverInfo = string.Empty;
        IsActive = true;

        // Starts empty rather than null, so callers can add entries or enumerate without a null
        // check.
        CustomerOpeningHours = [];
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        // LoadAsSearchResult reads nothing from the row; because Load calls it first, anything
        // added there runs before the column reads below.
        LoadAsSearchResult(dr);

        // Direct casts such as this one throw InvalidCastException when the column holds DBNull,
        // and the DataRow indexer throws when the column is missing, so each column cast this way
        // must be present and non-null.
        OFF_Id = (int)dr["OFF_Id"];
        CUS_Id = (int)dr["CUS_Id"];
        CUS_PTL_Id = Util.CheckForNullInteger(dr["CUS_PTL_Id"]);
        CUS_ForeColor = Util.CheckForNullableColor(dr["CUS_ForeColor"]);
        CUS_BackColor = Util.CheckForNullableColor(dr["CUS_BackColor"]);
        CUS_CustomerNumber = (string)dr["CUS_CustomerNumber"];
        CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
        CUS_Name = (string)dr["CUS_Name"];
        CUS_Phone1 = (string)dr["CUS_Phone1"];
        CUS_Phone2 = (string)dr["CUS_Phone2"];
        CUS_DispatchInfo = (string)dr["CUS_DispatchInfo"];
        CUS_DriverInfo = (string)dr["CUS_DriverInfo"];
        CUS_PodNameAlwaysOptional = (bool)dr["CUS_PodNameAlwaysOptional"];
        CUS_PodRemarkAlwaysOptional = (bool)dr["CUS_PodRemarkAlwaysOptional"];
        CUS_PodCommentAlwaysOptional = (bool)dr["CUS_PodCommentAlwaysOptional"];
        CUS_PodPictureAlwaysOptional = (bool)dr["CUS_PodPictureAlwaysOptional"];
        CUS_PodSignatureAlwaysOptional = (bool)dr["CUS_PodSignatureAlwaysOptional"];
        CUS_POT_Id = Util.CheckForNullInteger(dr["CUS_POT_Id"]);
        CUS_ForceDamageOnDelay = Util.CheckForNullableBool(dr["CUS_ForceDamageOnDelay"]);
        CUS_ForceDelayReasonOnDelay = Util.CheckForNullableBool(dr["CUS_ForceDelayReasonOnDelay"]);
        CUS_PodLockMainPodType = (bool)dr["CUS_PodLockMainPodType"];
        // CUS_PodLegalInformation has no constructor default, so it stays null until Load sets it
        // here.
        CUS_PodLegalInformation = (string)dr["CUS_PodLegalInformation"];
        CUS_FreightBillCheckPickup = (bool)dr["CUS_FreightBillCheckPickup"];
        CUS_ForceFreightBillCheckPickup = (bool)dr["CUS_ForceFreightBillCheckPickup"];
        CUS_FreightBillCheckDelivery = (bool)dr["CUS_FreightBillCheckDelivery"];
        CUS_ForceFreightBillCheckDelivery = (bool)dr["CUS_ForceFreightBillCheckDelivery"];
        CUS_CDC_Id_FreightBillCheckMobile = Util.CheckForNullInteger(dr["CUS_CDC_Id_FreightBillCheckMobile"]);
        CUS_FreightBillNumberLength = Util.CheckForNullableInteger(dr["CUS_FreightBillNumberLength"]);
        CUS_IMG_Id_Mobile = Util.CheckForNullInteger(dr["CUS_IMG_Id_Mobile"]);
        CUS_WarnIfEarlyPickup = (bool)dr["CUS_WarnIfEarlyPickup"];
    }
}
