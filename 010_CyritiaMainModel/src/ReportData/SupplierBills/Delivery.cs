/*
 * Maps one delivery record from an ADO.NET DataRow into typed properties: the DataRow constructor
 * calls the private Load once, and the parameterless constructor leaves every property at its
 * default for code that fills it by hand. Load reads each column by name, so the row must carry
 * every column listed there, and any extra columns are ignored. Columns that must hold a value are
 * cast or unboxed directly. These throw InvalidCastException on DBNull or on a different stored
 * type, while columns that may be empty go through the Util.CheckForNull* helpers. No static state
 * is kept.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    /// <summary>
    /// Each property matches the column of the same name read in Load, but the lookup uses the
    /// literal strings in Load, not the property names, so renaming a column means changing that
    /// string too.
    /// </summary>
    public class Delivery
    {
        // Properties
        public int OFF_Id { get; set; }
        /// <summary>
        /// Unboxed with a direct (int) cast, so the column must hold a non-null 32-bit integer; a
        /// stored long or short throws on unboxing just as DBNull does.
        /// </summary>
        public int DEL_Id { get; set; }
        public bool RegularOrder { get; set; }
        public bool CombinationChild { get; set; }
        public bool ConsignmentMember { get; set; }
        public bool ConsignmentParent { get; set; }
        /// <summary>
        /// Declared int rather than int?, so whatever Util.CheckForNullInteger yields for a DBNull
        /// column is kept as an ordinary number and can't be told from a real id by its type.
        /// </summary>
        public int DEL_Id_Combination { get; set; }
        public int DEL_Id_CollectionFreight { get; set; }
        public string? DEL_FreightBill_CollectionFreight { get; set; }
        public int DEL_Id_Presentation { get; set; }
        /// <summary>
        /// The address parts are typed string? but loaded by direct string casts, so Load never
        /// leaves them null; a DBNull column throws instead.
        /// </summary>
        public string? ADR_AddrLine1_From { get; set; }
        public string? ADR_AddrLine2_From { get; set; }
        public string? ADR_AddrLine3_From { get; set; }
        public string? ADR_Street_From { get; set; }
        public string? ADR_StreetNo_From { get; set; }
        public string? ADR_ZipCode_From { get; set; }
        public string? ADR_City_From { get; set; }
        public string? ADR_AddrLine1_To { get; set; }
        public string? ADR_AddrLine2_To { get; set; }
        public string? ADR_AddrLine3_To { get; set; }
        public string? ADR_Street_To { get; set; }
        public string? ADR_StreetNo_To { get; set; }
        public string? ADR_ZipCode_To { get; set; }
        public string? ADR_City_To { get; set; }
        /// <summary>
        /// A non-nullable NodaTime LocalDate; the value stored when the column is DBNull is decided
        /// by Util.CheckForNullLocalDate, not here.
        /// </summary>
        public LocalDate DEL_OrderDate { get; set; }
        public LocalDate DEL_SenderReferenceDate { get; set; }
        public bool DEL_CollectionFreight { get; set; }
        public string? DEL_ProjectNumber { get; set; }
        public string? DEL_GoodsType { get; set; }
        public string? DEL_Text { get; set; }
        public string? DEL_ExtraText { get; set; }
        public string? DEL_ExternalMessage { get; set; }
        public string? DEL_SenderInstruction { get; set; }
        /// <summary>
        /// Non-nullable and unboxed with (decimal), so the column must hold a decimal; a boxed
        /// double or integer throws even when its number would fit.
        /// </summary>
        public decimal DEL_OffTimeFactor { get; set; }
        /// <summary>
        /// The entered measures, the calculated ones from DEL_CalculatedVolume on and the weights
        /// from DEL_VolumeWeight on are all nullable, so their helpers can pass an absent value on
        /// as null rather than as a number.
        /// </summary>
        public decimal? DEL_Volume { get; set; }
        public decimal? DEL_Area { get; set; }
        public decimal? DEL_LoadMeter { get; set; }
        public decimal? DEL_Weight { get; set; }
        public decimal? DEL_ExtraDimension1 { get; set; }
        public decimal? DEL_ExtraDimension2 { get; set; }
        public decimal? DEL_ExtraDimension3 { get; set; }
        public decimal? DEL_ExtraDimension4 { get; set; }
        public decimal? DEL_ExtraDimension5 { get; set; }
        public int? DEL_Packages { get; set; }
        public decimal? DEL_CalculatedVolume { get; set; }
        public decimal? DEL_CalculatedArea { get; set; }
        public decimal? DEL_CalculatedLoadMeter { get; set; }
        public decimal? DEL_CalculatedWeight { get; set; }
        public decimal? DEL_CalculatedExtraDimension1 { get; set; }
        public decimal? DEL_CalculatedExtraDimension2 { get; set; }
        public decimal? DEL_CalculatedExtraDimension3 { get; set; }
        public decimal? DEL_CalculatedExtraDimension4 { get; set; }
        public decimal? DEL_CalculatedExtraDimension5 { get; set; }
        public int? DEL_CalculatedPackages { get; set; }
        public decimal? DEL_VolumeWeight { get; set; }
        public decimal? DEL_AreaWeight { get; set; }
        public decimal? DEL_LoadMeterWeight { get; set; }
        public decimal? DEL_ExtraDimension1Weight { get; set; }
        public decimal? DEL_ExtraDimension2Weight { get; set; }
        public decimal? DEL_ExtraDimension3Weight { get; set; }
        public decimal? DEL_ExtraDimension4Weight { get; set; }
        public decimal? DEL_ExtraDimension5Weight { get; set; }
        public decimal? DEL_PricingWeight { get; set; }
        public decimal? DEL_TimeMinutes { get; set; }
        public decimal? DEL_DistanceKM { get; set; }
        public decimal? DEL_CalculatedDistanceKM { get; set; }
        public string? DEL_TimeFailureComment { get; set; }
        public string? DEL_FreightBill { get; set; }
        public string? DEL_SenderReference { get; set; }
        public string? DEL_ReceiverReference { get; set; }
        public string? DEL_ExternalId { get; set; }
        public string? DEL_ExternalSubId { get; set; }
        /// <summary>
        /// Filled from the column's ToString, so a Guid-typed or text column works alike and DBNull
        /// does not throw.
        /// </summary>
        public string? DEL_Guid { get; set; }
        public string? DEL_ExtraId1 { get; set; }
        public string? DEL_ExtraId2 { get; set; }
        public string? DEL_ExtraId3 { get; set; }
        public string? DEL_ExtraId4 { get; set; }
        public string? DEL_ExtraId5 { get; set; }
        /// <summary>
        /// Of the keys below, DEL_CUS_Id, DEL_PST_Id, DEL_PVT_Id, DEL_PLI_Id and DEL_STS_Id are
        /// unboxed directly and must be present; the rest are read through
        /// Util.CheckForNullInteger.
        /// </summary>
        public int DEL_CUS_Id { get; set; }
        public int DEL_CRE_Id { get; set; }
        public int DEL_PST_Id { get; set; }
        public int DEL_PVT_Id { get; set; }
        public int DEL_PLI_Id { get; set; }
        public int DEL_STS_Id { get; set; }
        public int DEL_TAX_Id { get; set; }
        public int DEL_TFR_Id { get; set; }
        public int DEL_REG_Id { get; set; }
        public int DEL_COU_Id_From { get; set; }
        public int DEL_COU_Id_To { get; set; }

        /// <summary>
        /// Leaves every property at its default: 0, false, null strings and default(LocalDate) for
        /// the two dates.
        /// </summary>
        public Delivery()
        {
        }

        /// <summary>
        /// The row must be non-null; indexing a null row throws NullReferenceException before any
        /// property is set.
        /// </summary>
        public Delivery(DataRow dr)
        {
            Load(dr);
        }

        // Metoder
        private void Load(DataRow dr)
        {
            // Each assignment reads one column by name; a column missing from the row's table
            // throws ArgumentException, and because the constructor then fails, no partly loaded
            // object reaches the caller.
            OFF_Id = (int)dr["OFF_Id"];
            DEL_Id = (int)dr["DEL_Id"];
            // Convert.ToBoolean lets these four flag columns hold a bool, a number or True/False
            // text, e.g. a stored 1 becomes true and 0 false, though DBNull still throws.
            RegularOrder = Convert.ToBoolean(dr["RegularOrder"]);
            CombinationChild = Convert.ToBoolean(dr["CombinationChild"]);
            ConsignmentMember = Convert.ToBoolean(dr["ConsignmentMember"]);
            ConsignmentParent = Convert.ToBoolean(dr["ConsignmentParent"]);
            // These two links may be DBNull and go through the helper, whereas DEL_Id_Presentation
            // below is unboxed directly and must always be set.
            DEL_Id_Combination = Util.CheckForNullInteger(dr["DEL_Id_Combination"]);
            DEL_Id_CollectionFreight = Util.CheckForNullInteger(dr["DEL_Id_CollectionFreight"]);
            DEL_FreightBill_CollectionFreight = Util.CheckForNullString(dr["DEL_FreightBill_CollectionFreight"]);
            DEL_Id_Presentation = (int)dr["DEL_Id_Presentation"];
            ADR_AddrLine1_From = (string)dr["ADR_AddrLine1_From"];
            ADR_AddrLine2_From = (string)dr["ADR_AddrLine2_From"];
            ADR_AddrLine3_From = (string)dr["ADR_AddrLine3_From"];
            ADR_Street_From = (string)dr["ADR_Street_From"];
            ADR_StreetNo_From = (string)dr["ADR_StreetNo_From"];
            ADR_ZipCode_From = (string)dr["ADR_ZipCode_From"];
            ADR_City_From = (string)dr["ADR_City_From"];
            ADR_AddrLine1_To = (string)dr["ADR_AddrLine1_To"];
            ADR_AddrLine2_To = (string)dr["ADR_AddrLine2_To"];
            ADR_AddrLine3_To = (string)dr["ADR_AddrLine3_To"];
            ADR_Street_To = (string)dr["ADR_Street_To"];
            ADR_StreetNo_To = (string)dr["ADR_StreetNo_To"];
            ADR_ZipCode_To = (string)dr["ADR_ZipCode_To"];
            ADR_City_To = (string)dr["ADR_City_To"];
            DEL_OrderDate = Util.CheckForNullLocalDate(dr["DEL_OrderDate"]);
            DEL_SenderReferenceDate = Util.CheckForNullLocalDate(dr["DEL_SenderReferenceDate"]);
            // Unboxed with (bool), so this column must hold a real boolean; an integer 1, which
            // Convert.ToBoolean accepts for RegularOrder, throws here.
            DEL_CollectionFreight = (bool)dr["DEL_CollectionFreight"];
            DEL_ProjectNumber = (string)dr["DEL_ProjectNumber"];
            DEL_GoodsType = (string)dr["DEL_GoodsType"];
            DEL_Text = (string)dr["DEL_Text"];
            DEL_ExtraText = (string)dr["DEL_ExtraText"];
            DEL_ExternalMessage = (string)dr["DEL_ExternalMessage"];
            DEL_SenderInstruction = (string)dr["DEL_SenderInstruction"];
            DEL_OffTimeFactor = (decimal)dr["DEL_OffTimeFactor"];
            DEL_Volume = Util.CheckForNullableDecimal(dr["DEL_Volume"]);
            DEL_Area = Util.CheckForNullableDecimal(dr["DEL_Area"]);
            DEL_LoadMeter = Util.CheckForNullableDecimal(dr["DEL_LoadMeter"]);
            DEL_Weight = Util.CheckForNullableDecimal(dr["DEL_Weight"]);
            DEL_ExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension1"]);
            DEL_ExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension2"]);
            DEL_ExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension3"]);
            DEL_ExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension4"]);
            DEL_ExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension5"]);
            DEL_Packages = Util.CheckForNullableInteger(dr["DEL_Packages"]);
            DEL_CalculatedVolume = Util.CheckForNullableDecimal(dr["DEL_CalculatedVolume"]);
            DEL_CalculatedArea = Util.CheckForNullableDecimal(dr["DEL_CalculatedArea"]);
            DEL_CalculatedLoadMeter = Util.CheckForNullableDecimal(dr["DEL_CalculatedLoadMeter"]);
            DEL_CalculatedWeight = Util.CheckForNullableDecimal(dr["DEL_CalculatedWeight"]);
            // Read before the calculated extra dimensions, out of declaration order; each
            // assignment stands alone, so the order of these lines has no effect.
            DEL_CalculatedPackages = Util.CheckForNullableInteger(dr["DEL_CalculatedPackages"]);
            DEL_CalculatedExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension1"]);
            DEL_CalculatedExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension2"]);
            DEL_CalculatedExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension3"]);
            DEL_CalculatedExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension4"]);
            DEL_CalculatedExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension5"]);
            DEL_VolumeWeight = Util.CheckForNullableDecimal(dr["DEL_VolumeWeight"]);
            DEL_AreaWeight = Util.CheckForNullableDecimal(dr["DEL_AreaWeight"]);
            DEL_LoadMeterWeight = Util.CheckForNullableDecimal(dr["DEL_LoadMeterWeight"]);
            DEL_PricingWeight = Util.CheckForNullableDecimal(dr["DEL_PricingWeight"]);
            DEL_ExtraDimension1Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension1Weight"]);
            DEL_ExtraDimension2Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension2Weight"]);
            DEL_ExtraDimension3Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension3Weight"]);
            DEL_ExtraDimension4Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension4Weight"]);
            DEL_ExtraDimension5Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension5Weight"]);
            DEL_TimeMinutes = Util.CheckForNullableDecimal(dr["DEL_TimeMinutes"]);
            DEL_DistanceKM = Util.CheckForNullableDecimal(dr["DEL_DistanceKM"]);
            DEL_CalculatedDistanceKM = Util.CheckForNullableDecimal(dr["DEL_CalculatedDistanceKM"]);
            // Unlike the neighbouring free-text columns, which are cast directly, this comment and
            // the two external ids below may be DBNull and go through Util.CheckForNullString.
            DEL_TimeFailureComment = Util.CheckForNullString(dr["DEL_TimeFailureComment"]);
            DEL_FreightBill = (string)dr["DEL_FreightBill"];
            DEL_SenderReference = (string)dr["DEL_SenderReference"];
            DEL_ReceiverReference = (string)dr["DEL_ReceiverReference"];
            DEL_ExternalId = Util.CheckForNullString(dr["DEL_ExternalId"]);
            DEL_ExternalSubId = Util.CheckForNullString(dr["DEL_ExternalSubId"]);
            DEL_Guid = dr["DEL_Guid"].ToString();
            DEL_ExtraId1 = (string)dr["DEL_ExtraId1"];
            DEL_ExtraId2 = (string)dr["DEL_ExtraId2"];
            DEL_ExtraId3 = (string)dr["DEL_ExtraId3"];
            DEL_ExtraId4 = (string)dr["DEL_ExtraId4"];
            DEL_ExtraId5 = (string)dr["DEL_ExtraId5"];
            DEL_CUS_Id = (int)dr["DEL_CUS_Id"];
            DEL_CRE_Id = Util.CheckForNullInteger(dr["DEL_CRE_Id"]);
            DEL_PST_Id = (int)dr["DEL_PST_Id"];
            DEL_PVT_Id = (int)dr["DEL_PVT_Id"];
            DEL_PLI_Id = (int)dr["DEL_PLI_Id"];
            DEL_STS_Id = (int)dr["DEL_STS_Id"];
            DEL_TAX_Id = Util.CheckForNullInteger(dr["DEL_TAX_Id"]);
            DEL_TFR_Id = Util.CheckForNullInteger(dr["DEL_TFR_Id"]);
            DEL_REG_Id = Util.CheckForNullInteger(dr["DEL_REG_Id"]);
            DEL_COU_Id_From = Util.CheckForNullInteger(dr["DEL_COU_Id_From"]);
            DEL_COU_Id_To = Util.CheckForNullInteger(dr["DEL_COU_Id_To"]);
        }
    }
}
