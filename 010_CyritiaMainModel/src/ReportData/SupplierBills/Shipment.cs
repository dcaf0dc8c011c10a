/*
 * Builds a flat shipment record from one DataRow whose column names match the property names. The
 * record covers status, pickup and delivery addresses, route, scheduling windows, distances,
 * times, pricing and assigned resource ids. The DataRow constructor calls the private Load, and
 * this is the only path that fills fields from data; an instance from the parameterless
 * constructor can be filled only through setters. Load uses direct casts for columns that must be
 * present and non-null, and Util helpers for columns that may be DBNull. It derives HasManualPrice
 * from the manual price it has just read.
 */
using System.Data;

using Cyritia.Main.Utility;

using NodaTime;
using NodaTime.Extensions;

namespace Cyritia.Main.Model.ReportData.SupplierBills;

/// <summary>
/// Provides properties for accessing information about a shipment, including details of its pickup and delivery locations, associated resources, and related pricing or scheduling data.
/// </summary>
public class Shipment
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int SHI_DEL_Id { get; set; }
    public int SHI_STS_Id { get; set; }
    /// <summary>
    /// These two ids are plain int even though Load reads them through a null-checking helper, so
    /// they cannot hold null and an absent value becomes whatever that helper returns.
    /// </summary>
    public int SHI_PST_Id_ResourcePricing { get; set; }
    public int SHI_DEL_Id_Consignment { get; set; }

    public string STS_Name { get; set; }
    public string PST_Name_ResourcePricing { get; set; }
    /// <summary>
    /// All sixteen From and To address strings are read by direct string cast, so each of these
    /// columns must be non-null; a DBNull address part throws instead of becoming null, unlike
    /// ROU_Name or SHI_Info.
    /// </summary>
    public string ADR_AddrLine1_From { get; set; }
    public string ADR_Company_From { get; set; }
    public string ADR_AddrLine2_From { get; set; }
    public string ADR_AddrLine3_From { get; set; }
    public string ADR_Street_From { get; set; }
    public string ADR_StreetNo_From { get; set; }
    public string ADR_ZipCode_From { get; set; }
    public string ADR_City_From { get; set; }
    public string ADR_AddrLine1_To { get; set; }
    public string ADR_Company_To { get; set; }
    public string ADR_AddrLine2_To { get; set; }
    public string ADR_AddrLine3_To { get; set; }
    public string ADR_Street_To { get; set; }
    public string ADR_StreetNo_To { get; set; }
    public string ADR_ZipCode_To { get; set; }
    public string ADR_City_To { get; set; }

    /// <summary>
    /// The route ids and SHI_REG_Id are non-nullable ints fed by the null-checking helper, so a
    /// shipment without a route cannot be told apart by null here.
    /// </summary>
    public int SHI_ROU_OFF_Id { get; set; }

    public int SHI_ROU_Id { get; set; }
    public string ROU_Name { get; set; }
    public string SHI_Info { get; set; }

    public int SHI_REG_Id { get; set; }

    public int SHI_COU_Id_From { get; set; }
    public int SHI_COU_Id_To { get; set; }

    public decimal ZID_Distance { get; set; }
    public LocalDate? SHI_ShipmentDate { get; set; }
    /// <summary>
    /// A null manual price is the only thing that makes HasManualPrice false when the object is
    /// loaded from a row.
    /// </summary>
    public decimal? SHI_ManualPrice { get; set; }
    public decimal SHI_SharingFactor { get; set; }
    public decimal? SHI_DistanceKM { get; set; }
    public decimal? SHI_CalculatedDistanceKM { get; set; }
    /// <summary>
    /// The four window DateTimes are non-nullable and come from Util.CheckForNullDate, so unlike
    /// SHI_LogDeliveryTime they cannot express an absent time; Load does not check that earliest
    /// precedes latest.
    /// </summary>
    public DateTime SHI_EarliestPickupDateTime { get; set; }
    public DateTime SHI_EarliestDeliveryDateTime { get; set; }
    public DateTime SHI_LatestPickupDateTime { get; set; }
    public DateTime SHI_LatestDeliveryDateTime { get; set; }
    public DateTime? SHI_LogDeliveryTime { get; set; }
    public decimal? SHI_TimeMinutes { get; set; }
    public decimal? SHI_CalculatedTimeMinutes { get; set; }
    public bool SHI_ShipmentChecked { get; set; }
    public int STY_Id { get; set; }
    public string STY_Name { get; set; }
    public int SHI_Order { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
    public int SHI_CUR_Id { get; set; }
    public int SHI_TAX_Id { get; set; }
    /// <summary>
    /// HasManualPrice is only set by Load or by its own setter, so assigning SHI_ManualPrice
    /// afterwards does not update it and the two can drift apart.
    /// </summary>
    public bool HasManualPrice { get; set; }

    public Shipment() { }
    /// <summary>
    /// Any missing column or failed cast in Load surfaces as an exception from this constructor.
    /// </summary>
    public Shipment(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
        /// Initializes the properties of the shipment instance using data from the specified data row.
        /// </summary>
        /// <remarks>Some properties may be set to null if the corresponding data columns contain DBNull
        /// values. The method expects the data row to include all fields defined in the shipment schema; missing or
        /// incorrectly typed columns may result in exceptions.</remarks>
        /// <param name="dr">A DataRow containing shipment attributes to populate the instance properties.</param>
        private void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        SHI_Id = (int)dr["SHI_Id"];
        SHI_DEL_Id = (int)dr["SHI_DEL_Id"];
        SHI_STS_Id = (int)dr["SHI_STS_Id"];
        SHI_REG_Id = Util.CheckForNullInteger(dr["SHI_REG_Id"]);
        SHI_PST_Id_ResourcePricing = Util.CheckForNullInteger(dr["SHI_PST_Id_ResourcePricing"]);
        SHI_DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"]);
        STS_Name = (string)dr["STS_Name"];
        PST_Name_ResourcePricing = Util.CheckForNullString(dr["PST_Name_ResourcePricing"]);
        ADR_AddrLine1_From = (string)dr["ADR_AddrLine1_From"];
        ADR_Company_From = (string)dr["ADR_Company_From"];
        ADR_AddrLine2_From = (string)dr["ADR_AddrLine2_From"];
        ADR_AddrLine3_From = (string)dr["ADR_AddrLine3_From"];
        ADR_Street_From = (string)dr["ADR_Street_From"];
        ADR_StreetNo_From = (string)dr["ADR_StreetNo_From"];
        ADR_ZipCode_From = (string)dr["ADR_ZipCode_From"];
        ADR_City_From = (string)dr["ADR_City_From"];
        ADR_AddrLine1_To = (string)dr["ADR_AddrLine1_To"];
        ADR_Company_To = (string)dr["ADR_Company_To"];
        ADR_AddrLine2_To = (string)dr["ADR_AddrLine2_To"];
        ADR_AddrLine3_To = (string)dr["ADR_AddrLine3_To"];
        ADR_Street_To = (string)dr["ADR_Street_To"];
        ADR_StreetNo_To = (string)dr["ADR_StreetNo_To"];
        ADR_ZipCode_To = (string)dr["ADR_ZipCode_To"];
        ADR_City_To = (string)dr["ADR_City_To"];
        SHI_ROU_OFF_Id = Util.CheckForNullInteger(dr["SHI_ROU_OFF_Id"]);
        SHI_ROU_Id = Util.CheckForNullInteger(dr["SHI_ROU_Id"]);
        ROU_Name = Util.CheckForNullString(dr["ROU_Name"]);
        SHI_Info = Util.CheckForNullString(dr["SHI_Info"]);
        SHI_ShipmentDate = Util.CheckForNullableLocalDate(dr["SHI_ShipmentDate"]);
        SHI_ManualPrice = Util.CheckForNullableDecimal(dr["SHI_ManualPrice"]);
        // This must stay after the line above, since it reads the value just assigned. A manual
        // price of 0 still has a value, so HasManualPrice is true; only a null returned by the
        // helper makes it false.
        HasManualPrice = SHI_ManualPrice.HasValue;
        SHI_SharingFactor = Util.CheckForNullDecimal(dr["SHI_SharingFactor"]);
        SHI_DistanceKM = Util.CheckForNullableDecimal(dr["SHI_DistanceKM"]);
        SHI_CalculatedDistanceKM = Util.CheckForNullableDecimal(dr["SHI_CalculatedDistanceKM"]);
        SHI_ShipmentChecked = Util.CheckForNullBool(dr["SHI_ShipmentChecked"]);
        SHI_EarliestPickupDateTime = Util.CheckForNullDate(dr["SHI_EarliestPickupDateTime"]);
        SHI_LatestPickupDateTime = Util.CheckForNullDate(dr["SHI_LatestPickupDateTime"]);
        SHI_EarliestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_EarliestDeliveryDateTime"]);
        SHI_LatestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_LatestDeliveryDateTime"]);
        SHI_LogDeliveryTime = Util.CheckForNullableDate(dr["SHI_LogDeliveryTime"]);
        SHI_TimeMinutes = Util.CheckForNullableDecimal(dr["SHI_TimeMinutes"]);
        SHI_CalculatedTimeMinutes = Util.CheckForNullableDecimal(dr["SHI_CalculatedTimeMinutes"]);
        ZID_Distance = Util.CheckForNullDecimal(dr["ZID_Distance"]);
        // STY_Id, SHI_Order and OFF_Id_Resource use direct int casts, so these columns must be
        // present and non-null for every shipment row.
        STY_Id = (int)dr["STY_Id"];
        // ToString is used instead of a cast, so a DBNull type name yields an empty string rather
        // than throwing.
        STY_Name = dr["STY_Name"].ToString();
        SHI_Order = (int)dr["SHI_Order"];
        OFF_Id_Resource = (int)dr["OFF_Id_Resource"];
        // EMP_Id, VHC_Id and SCO_Id are non-nullable ints read through the helper, so a shipment
        // lacking one of them stores the helper's fallback value rather than null.
        EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
        VHC_Id = Util.CheckForNullInteger(dr["VHC_Id"]);
        SCO_Id = Util.CheckForNullInteger(dr["SCO_Id"]);
        SHI_TAX_Id = Util.CheckForNullInteger(dr["SHI_TAX_Id"]);
        SHI_CUR_Id = Util.CheckForNullInteger(dr["SHI_CUR_Id"]);
        // The country ids follow the same helper pattern and are read last; the order of these
        // assignments carries no dependency except HasManualPrice.
        SHI_COU_Id_From = Util.CheckForNullInteger(dr["SHI_COU_Id_From"]);
        SHI_COU_Id_To = Util.CheckForNullInteger(dr["SHI_COU_Id_To"]);
    }
}
