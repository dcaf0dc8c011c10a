/*
 * Maps one shipment row into public fields, including its _From and _To address columns and its
 * resource, vehicle, trailer and employee text. Constructing from a DataRow runs Load, which is
 * public so an existing instance can also be refilled from another row. Ids, flags and address
 * strings are cast directly and must be non-null in the row. Dates, distances, amounts and
 * resource text pass through Util helpers, with the nullable or non-nullable helper chosen to
 * match each field's type. Fields after the address block start as empty strings in a
 * parameterless instance.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.ReportData.Invoices
{
    /// <summary>
    /// Holds one shipment's pickup and delivery windows, logged times, distances, money and
    /// emission values, and two address blocks.
    /// </summary>
    public class DeliveryShipment
    {
        public int OFF_Id;
        public int SHI_Id;
        public int SHI_DEL_Id;
        public int SHI_DEL_Id_Consignment;
        public bool SHI_Trashed;
        public decimal SHI_CalculatedDistanceKM;
        public decimal SHI_CalculatedCustomerDistanceKM;
        public decimal SHI_CustomerTimeMinutes;
        /// <summary>
        /// Only the shipment date uses NodaTime's LocalDate; the pickup and delivery times below
        /// stay System.DateTime.
        /// </summary>
        public LocalDate? SHI_ShipmentDate;
        /// <summary>
        /// These four window bounds are non-nullable and are filled through CheckForNullDate,
        /// whereas the two logged times are nullable and use CheckForNullableDate.
        /// </summary>
        public DateTime SHI_EarliestPickupDateTime;
        public DateTime SHI_EarliestDeliveryDateTime;
        public DateTime SHI_LatestPickupDateTime;
        public DateTime SHI_LatestDeliveryDateTime;
        public DateTime? SHI_LogPickupTime;
        public DateTime? SHI_LogDeliveryTime;
        public int SHI_REG_Id;
        public decimal SHI_Income;
        public decimal SHI_Cost;
        public decimal? SHI_EmissionEstimate;
        public decimal? SHI_CalculatedEmissionEstimate;
        public string ADT_Name_From;
        public string ADR_AddrLine1_From;
        public string ADR_AddrLine2_From;
        public string ADR_AddrLine3_From;
        public string ADR_Street_From;
        public string ADR_StreetNo_From;
        public string ADR_ZipCode_From;
        public string ADR_City_From;
        public string ADR_CountryCode_From;
        public string ADR_CountryName_From;
        public string ADR_Info_From;
        public bool ADR_CustomerVisible_From;
        public string ADT_Name_To;
        public string ADR_AddrLine1_To;
        public string ADR_AddrLine2_To;
        public string ADR_AddrLine3_To;
        public string ADR_Street_To;
        public string ADR_StreetNo_To;
        public string ADR_ZipCode_To;
        public string ADR_City_To;
        public string ADR_CountryCode_To;
        public string ADR_CountryName_To;
        public string ADR_Info_To;
        public bool ADR_CustomerVisible_To;
        /// <summary>
        /// These start as empty strings so a parameterless instance has non-null text here, and
        /// Load replaces each one with the Util helper's result.
        /// </summary>
        public string Resource = "";
        public string ResourceName = "";
        public string VHC_Number = "";
        public string VHC_Name = "";
        public string VHC_RegNo = "";
        public string VHT_Name = "";
        public string VHC_Number_Trailer = "";
        public string VHC_Name_Trailer = "";
        public string VHC_RegNo_Trailer = "";
        public string VHT_Name_Trailer = "";
        public string EMP_CallNo = "";
        public string EMP_Name = "";
        public string SCO_Code = "";
        public string SCO_Name = "";

        public DeliveryShipment() { }

        public DeliveryShipment(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Assigns every field declared above, so after a completed reload no value from an earlier
        /// row survives. If a cast throws partway through, the fields already assigned hold the new
        /// row's values while the rest keep their old ones.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SHI_Id = (int)dr["SHI_Id"];
            SHI_DEL_Id = (int)dr["SHI_DEL_Id"];
            // The consignment id goes through the integer helper, unlike the three ids above,
            // which are cast directly and throw on DBNull.
            SHI_DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"]);
            SHI_Trashed = (bool)dr["SHI_Trashed"];
            // The LocalDate and nullable DateTime fields use nullable helpers, while the four
            // window bounds take whatever CheckForNullDate returns.
            SHI_ShipmentDate = Util.CheckForNullableLocalDate(dr["SHI_ShipmentDate"]);
            SHI_EarliestPickupDateTime = Util.CheckForNullDate(dr["SHI_EarliestPickupDateTime"]);
            SHI_LatestPickupDateTime = Util.CheckForNullDate(dr["SHI_LatestPickupDateTime"]);
            SHI_EarliestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_EarliestDeliveryDateTime"]);
            SHI_LatestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_LatestDeliveryDateTime"]);
            SHI_LogPickupTime = Util.CheckForNullableDate(dr["SHI_LogPickupTime"]);
            SHI_LogDeliveryTime = Util.CheckForNullableDate(dr["SHI_LogDeliveryTime"]);
            // Distances, customer minutes, income and cost are plain decimals, all read via
            // CheckForNullDecimal.
            SHI_CalculatedDistanceKM = Util.CheckForNullDecimal(dr["SHI_CalculatedDistanceKM"]);
            SHI_CalculatedCustomerDistanceKM = Util.CheckForNullDecimal(dr["SHI_CalculatedCustomerDistanceKM"]);
            SHI_CustomerTimeMinutes = Util.CheckForNullDecimal(dr["SHI_CustomerTimeMinutes"]);
            SHI_REG_Id = Util.CheckForNullInteger(dr["SHI_REG_Id"]);
            SHI_Income = Util.CheckForNullDecimal(dr["SHI_Income"]);
            SHI_Cost = Util.CheckForNullDecimal(dr["SHI_Cost"]);
            ADT_Name_From = (string)dr["ADT_Name_From"];
            ADR_AddrLine1_From = (string)dr["ADR_AddrLine1_From"];
            ADR_AddrLine2_From = (string)dr["ADR_AddrLine2_From"];
            ADR_AddrLine3_From = (string)dr["ADR_AddrLine3_From"];
            ADR_Street_From = (string)dr["ADR_Street_From"];
            ADR_StreetNo_From = (string)dr["ADR_StreetNo_From"];
            ADR_ZipCode_From = (string)dr["ADR_ZipCode_From"];
            ADR_City_From = (string)dr["ADR_City_From"];
            ADR_CountryCode_From = (string)dr["ADR_CountryCode_From"];
            ADR_CountryName_From = (string)dr["ADR_CountryName_From"];
            ADR_CustomerVisible_From = (bool)dr["ADR_CustomerVisible_From"];
            ADR_Info_From = (string)dr["ADR_Info_From"];
            ADT_Name_To = (string)dr["ADT_Name_To"];
            ADR_AddrLine1_To = (string)dr["ADR_AddrLine1_To"];
            ADR_AddrLine2_To = (string)dr["ADR_AddrLine2_To"];
            ADR_AddrLine3_To = (string)dr["ADR_AddrLine3_To"];
            ADR_Street_To = (string)dr["ADR_Street_To"];
            ADR_StreetNo_To = (string)dr["ADR_StreetNo_To"];
            ADR_ZipCode_To = (string)dr["ADR_ZipCode_To"];
            ADR_City_To = (string)dr["ADR_City_To"];
            ADR_CountryCode_To = (string)dr["ADR_CountryCode_To"];
            ADR_CountryName_To = (string)dr["ADR_CountryName_To"];
            ADR_CustomerVisible_To = (bool)dr["ADR_CustomerVisible_To"];
            ADR_Info_To = (string)dr["ADR_Info_To"];
            Resource = Util.CheckForNullString(dr["Resource"]);
            ResourceName = Util.CheckForNullString(dr["ResourceName"]);
            VHC_Number = Util.CheckForNullString(dr["VHC_Number"]);
            VHC_Name = Util.CheckForNullString(dr["VHC_Name"]);
            VHC_RegNo = Util.CheckForNullString(dr["VHC_RegNo"]);
            VHC_Number_Trailer = Util.CheckForNullString(dr["VHC_Number_Trailer"]);
            VHC_Name_Trailer = Util.CheckForNullString(dr["VHC_Name_Trailer"]);
            VHC_RegNo_Trailer = Util.CheckForNullString(dr["VHC_RegNo_Trailer"]);
            EMP_CallNo = Util.CheckForNullString(dr["EMP_CallNo"]);
            EMP_Name = Util.CheckForNullString(dr["EMP_Name"]);
            SCO_Code = Util.CheckForNullString(dr["SCO_Code"]);
            SCO_Name = Util.CheckForNullString(dr["SCO_Name"]);
            // The two emission estimates are the only decimals read through
            // CheckForNullableDecimal, matching their decimal? field type.
            SHI_EmissionEstimate = Util.CheckForNullableDecimal(dr["SHI_EmissionEstimate"]);
            SHI_CalculatedEmissionEstimate = Util.CheckForNullableDecimal(dr["SHI_CalculatedEmissionEstimate"]);
            VHT_Name = Util.CheckForNullString(dr["VHT_Name"]);
            VHT_Name_Trailer = Util.CheckForNullString(dr["VHT_Name_Trailer"]);
        }
    }
}
