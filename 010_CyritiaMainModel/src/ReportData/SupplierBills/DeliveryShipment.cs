/*
 * Holds one flattened shipment row for a supplier-bill report: keys and flags, time windows and
 * logged times, distances, income, cost and emission estimate, resource, vehicle, trailer,
 * employee and SCO values, and the from and to addresses. The DataRow constructor fills every
 * field through Load, while the parameterless constructor leaves them at their defaults. Columns
 * read by a plain cast must exist and be non-null, or loading throws; columns read through the
 * Util helpers may hold nulls. Load is public, so an existing instance can also be refilled from
 * another row.
 */
using System;
using NodaTime;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class DeliveryShipment
    {
        public int    OFF_Id;
        public int    SHI_Id;
        public int    SHI_DEL_Id;
        public int    SHI_DEL_Id_Consignment;
        public bool   SHI_Trashed;
        public decimal SHI_CalculatedDistanceKM;
        public decimal SHI_CalculatedCustomerDistanceKM;
        public decimal SHI_CustomerTimeMinutes;
        public LocalDate? SHI_ShipmentDate;
        /// <summary>
        /// Pickup and delivery windows are non-nullable, so the Util helper used for them in Load
        /// must yield some DateTime even when the column is null; only the logged times below keep
        /// absence as null.
        /// </summary>
        public DateTime SHI_EarliestPickupDateTime;
        public DateTime SHI_EarliestDeliveryDateTime;
        public DateTime SHI_LatestPickupDateTime;
        public DateTime SHI_LatestDeliveryDateTime;
        public DateTime? SHI_LogPickupTime;
        public DateTime? SHI_LogDeliveryTime;
        public int    SHI_REG_Id;
        public decimal SHI_Income;
        public decimal SHI_Cost;
        /// <summary>
        /// Unlike income and cost, the emission estimate is nullable and is read with the nullable
        /// helper, so an absent value can stay null.
        /// </summary>
        public decimal? SHI_EmissionEstimate;

        /// <summary>
        /// These empty-string defaults only show on instances made with the parameterless
        /// constructor; Load assigns each of these fields from the row.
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
        /// <summary>
        /// The address fields have no initializer, so they are null until Load runs.
        /// </summary>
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

        public DeliveryShipment()
        {
        }

        public DeliveryShipment(DataRow dr)
        {
            Load(dr);
        }
        /// <summary>
        /// Reads columns by name, so the row's table must contain every column listed here; the
        /// DataRow indexer throws for a missing one, and any fields assigned before that point keep
        /// their new values, leaving a half-filled object.
        /// </summary>
        public void Load(DataRow dr)
        {
            // Plain casts throw InvalidCastException on DBNull, so OFF_Id, SHI_Id and SHI_DEL_Id
            // must never be null in the source, and each must be boxed exactly as int, so a bigint
            // column would also fail; the consignment id below may be null.
            OFF_Id = (int) dr["OFF_Id"];
            SHI_Id = (int) dr["SHI_Id"];
            SHI_DEL_Id = (int) dr["SHI_DEL_Id"];
            SHI_DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"]);
            // The trashed flag is unboxed directly, so the column must be a non-null bool.
            SHI_Trashed = (bool) dr["SHI_Trashed"];
            // The shipment date is a NodaTime LocalDate, a date with no time of day or zone, and
            // unlike the four DateTime windows it may be null.
            SHI_ShipmentDate = Util.CheckForNullableLocalDate(dr["SHI_ShipmentDate"]);
            SHI_EarliestPickupDateTime = Util.CheckForNullDate(dr["SHI_EarliestPickupDateTime"]);
            SHI_LatestPickupDateTime = Util.CheckForNullDate(dr["SHI_LatestPickupDateTime"]);
            SHI_EarliestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_EarliestDeliveryDateTime"]);
            SHI_LatestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_LatestDeliveryDateTime"]);
            SHI_LogPickupTime = Util.CheckForNullableDate(dr["SHI_LogPickupTime"]);
            SHI_LogDeliveryTime = Util.CheckForNullableDate(dr["SHI_LogDeliveryTime"]);
            SHI_CalculatedDistanceKM = Util.CheckForNullDecimal(dr["SHI_CalculatedDistanceKM"]);
            SHI_CalculatedCustomerDistanceKM = Util.CheckForNullDecimal(dr["SHI_CalculatedCustomerDistanceKM"]);
            SHI_CustomerTimeMinutes = Util.CheckForNullDecimal(dr["SHI_CustomerTimeMinutes"]);
            SHI_REG_Id = Util.CheckForNullInteger(dr["SHI_REG_Id"]);
            SHI_Income = Util.CheckForNullDecimal(dr["SHI_Income"]);
            SHI_Cost = Util.CheckForNullDecimal(dr["SHI_Cost"]);
            // All address strings and the customer-visible flags are cast directly, so the query
            // must supply non-null values for both endpoints even when an address field is blank.
            ADT_Name_From = (string) dr["ADT_Name_From"];
            ADR_AddrLine1_From = (string) dr["ADR_AddrLine1_From"];
            ADR_AddrLine2_From = (string) dr["ADR_AddrLine2_From"];
            ADR_AddrLine3_From = (string) dr["ADR_AddrLine3_From"];
            ADR_Street_From = (string) dr["ADR_Street_From"];
            ADR_StreetNo_From = (string) dr["ADR_StreetNo_From"];
            ADR_ZipCode_From = (string) dr["ADR_ZipCode_From"];
            ADR_City_From = (string) dr["ADR_City_From"];
            ADR_CountryCode_From = (string) dr["ADR_CountryCode_From"];
            ADR_CountryName_From = (string) dr["ADR_CountryName_From"];
            ADR_CustomerVisible_From = (bool) dr["ADR_CustomerVisible_From"];
            ADR_Info_From = (string)dr["ADR_Info_From"];
            ADT_Name_To = (string) dr["ADT_Name_To"];
            ADR_AddrLine1_To = (string) dr["ADR_AddrLine1_To"];
            ADR_AddrLine2_To = (string) dr["ADR_AddrLine2_To"];
            ADR_AddrLine3_To = (string) dr["ADR_AddrLine3_To"];
            ADR_Street_To = (string) dr["ADR_Street_To"];
            ADR_StreetNo_To = (string) dr["ADR_StreetNo_To"];
            ADR_ZipCode_To = (string) dr["ADR_ZipCode_To"];
            ADR_City_To = (string) dr["ADR_City_To"];
            ADR_CountryCode_To = (string) dr["ADR_CountryCode_To"];
            ADR_CountryName_To = (string)dr["ADR_CountryName_To"];
            ADR_CustomerVisible_To = (bool) dr["ADR_CustomerVisible_To"];
            ADR_Info_To = (string)dr["ADR_Info_To"];
            // Resource, vehicle, trailer, employee, SCO and vehicle-type names go through the
            // null-tolerant string helper, so these columns may be null in the row.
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
            SHI_EmissionEstimate = Util.CheckForNullableDecimal(dr["SHI_EmissionEstimate"]);
            VHT_Name = Util.CheckForNullString(dr["VHT_Name"]);
            VHT_Name_Trailer = Util.CheckForNullString(dr["VHT_Name_Trailer"]);
        }
    }

}
