/*
 * Holds one delivery row of invoice report data as flat public fields and fills them from a
 * DataRow in Load, which the DataRow constructor calls. Load reads each column by name into the
 * field of matching meaning: identifiers, the sender and receiver addresses side by side, the
 * entered, calculated and weight dimensions, references and lookup names. Some columns go through
 * Util helpers or string conversion. The rest are cast directly, so the query must deliver those
 * as non-null values of exactly the cast type. The parameterless constructor leaves every field at
 * its type default.
 */
namespace Cyritia.Main.Model.ReportData.Invoices
{
	using NodaTime;
	using System;
	using System.Data;
	using Cyritia.Main.Utility;

	public class Delivery
	{
		public Int32 OFF_Id;
		public Int32 DEL_Id;
		/// <summary>
		/// Linked delivery ids. Load passes these through Util.CheckForNullInteger, unlike OFF_Id
		/// and DEL_Id, which are unboxed directly and so must be present in every row.
		/// </summary>
		public Int32 DEL_Id_SpawnParent;
		public Int32 DEL_Id_Combination;
		public Int32 DEL_Id_Consignment;
		public Int32 DEL_Id_CollectionFreight;
		public string DEL_FreightBill_CollectionFreight;
		public Int32 DEL_Id_Presentation;
		public Int32 DCT_Id;
		public string STS_Name;
		public string PLI_Name;
		public string TAX_Name;
		public string TAX_Code;
		public decimal TAX_TaxRate;
		public Int32 DEL_TRA_Id;

		/// <summary>
		/// Sender address, flattened with a _From suffix. The _To block below mirrors it field for
		/// field, and Load fills both from the same row, so one Delivery carries both ends of the
		/// trip.
		/// </summary>
		public Int32 ADR_CUS_Id_From;
		public string ADR_AddrLine1_From;
		public string ADR_AddrLine2_From;
		public string ADR_AddrLine3_From;
		public string ADR_Company_From;
		public string ADR_Street_From;
		public string ADR_StreetNo_From;
		public string ADR_ZipCode_From;
		public string ADR_City_From;
		public string ADR_CountryCode_From;
		public string ADR_CountryName_From;
		public string ADR_Phone_From;

		public Int32 ADR_CUS_Id_To;
		public string ADR_AddrLine1_To;
		public string ADR_AddrLine2_To;
		public string ADR_AddrLine3_To;
		public string ADR_Company_To;
		public string ADR_Street_To;
		public string ADR_StreetNo_To;
		public string ADR_ZipCode_To;
		public string ADR_City_To;
		public string ADR_CountryCode_To;
		public string ADR_CountryName_To;
		public string ADR_Phone_To;

		public LocalDate DEL_OrderDate;
		public LocalDate DEL_SenderReferenceDate;
		public bool DEL_CollectionFreight;
		public string DEL_ProjectNumber;
		public string DEL_GoodsType;
		public string DEL_Text;
		public string DEL_ExtraText;
		public string DEL_ExternalMessage;
		public string DEL_SenderInstruction;
		/// <summary>
		/// Non-nullable, and cast straight from the row, so a DBNull in DEL_OffTimeFactor stops
		/// Load.
		/// </summary>
		public decimal DEL_OffTimeFactor;
		/// <summary>
		/// Entered dimensions are nullable decimals, so they can hold null as well as zero. The
		/// Calculated* block below has the same ten members one for one, Packages included, while
		/// the *Weight block has no entry for Weight or Packages and adds PricingWeight.
		/// </summary>
		public decimal? DEL_Volume;
		public decimal? DEL_Area;
		public decimal? DEL_LoadMeter;
		public decimal? DEL_Weight;
		public decimal? DEL_ExtraDimension1;
		public decimal? DEL_ExtraDimension2;
		public decimal? DEL_ExtraDimension3;
		public decimal? DEL_ExtraDimension4;
		public decimal? DEL_ExtraDimension5;
		public int? DEL_Packages;
		public decimal? DEL_CalculatedVolume;
		public decimal? DEL_CalculatedArea;
		public decimal? DEL_CalculatedLoadMeter;
		public decimal? DEL_CalculatedWeight;
		public decimal? DEL_CalculatedExtraDimension1;
		public decimal? DEL_CalculatedExtraDimension2;
		public decimal? DEL_CalculatedExtraDimension3;
		public decimal? DEL_CalculatedExtraDimension4;
		public decimal? DEL_CalculatedExtraDimension5;
		public int? DEL_CalculatedPackages;
		public decimal? DEL_VolumeWeight;
		public decimal? DEL_AreaWeight;
		public decimal? DEL_LoadMeterWeight;
		public decimal? DEL_ExtraDimension1Weight;
		public decimal? DEL_ExtraDimension2Weight;
		public decimal? DEL_ExtraDimension3Weight;
		public decimal? DEL_ExtraDimension4Weight;
		public decimal? DEL_ExtraDimension5Weight;
		public decimal? DEL_PricingWeight;
		public decimal? DEL_TimeMinutes;
		public decimal? DEL_DistanceKM;
		public decimal? DEL_CalculatedDistanceKM;
		public string TFR_Name;
		public string DEL_TimeFailureComment;
		public decimal? EmissionEstimate;
		/// <summary>
		/// After Load this is never null: it holds the chosen forecast rounded to two places, with
		/// 0 when neither source yields a value.
		/// </summary>
		public decimal? EmissionForecast;

		public string DEL_FreightBill;
		public string DEL_SenderReference;
		public string DEL_ReceiverReference;
		/// <summary>
		/// Filled through ToString rather than a cast, so the field holds the column's text form
		/// whatever its stored type.
		/// </summary>
		public string DEL_Guid;
        public string DEL_ExtraId1;
        public string DEL_ExtraId2;
		public string DEL_ExtraId3;
		public string DEL_ExtraId4;
		public string DEL_ExtraId5;

		public bool DEL_ScheduledTemplate;
		public LocalDate DEL_ScheduledDate;

		public Int32 DEL_OSC_Id;
		
		/// <summary>
		/// A plain DateTime cast directly from the row, unlike the LocalDate fields, which go
		/// through Util.CheckForNullLocalDate.
		/// </summary>
		public DateTime DEL_CreateDate;
		public string EMP_FirstName_Creator;
		public string EMP_LastName_Creator;

		public string CRE_Name;
		
		public string CPR_Name;
		public string CPR_Code;

		public string REG_Name;
		public string REG_Code;

		public string PST_Name;
		public string PST_Code;

        public string PVT_Name;
        public string PVT_Code;

		public string CUS_CustomerCode_Reference;
		public string CUS_CustomerNumber_Reference;
		public string CUS_Name_Reference;

		public bool DEL_ShowPriceDetails;
		public string DEL_ExternalId;

        public string INH_Reference_Customer;
        public Delivery() { }

        /// <summary>
        /// Builds a populated instance in one step. Any exception from Load propagates, and no
        /// object is returned.
        /// </summary>
        public Delivery(DataRow dr)
        {
            this.Load(dr);
        }

        /// <summary>
        /// Fields are assigned in source order with no step depending on another. A missing column
        /// name makes the DataRow indexer throw ArgumentException. A direct cast throws
        /// InvalidCastException on DBNull or on a mismatched type (for example an Int64 column
        /// unboxed as Int32). After either, the fields already assigned keep their new values.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.DEL_Id = (Int32)dr["DEL_Id"];
            // The columns here carry a doubled prefix (DEL_DEL_Id_SpawnParent,
            // DEL_DEL_Id_Combination) and, for the consignment, a SHI_ prefix. Column and field
            // names therefore differ, and a renamed query column must be matched here by hand.
            this.DEL_Id_SpawnParent = Util.CheckForNullInteger(dr["DEL_DEL_Id_SpawnParent"]);
            this.DEL_Id_Combination = Util.CheckForNullInteger(dr["DEL_DEL_Id_Combination"]);
            this.DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"]);
            this.DEL_Id_CollectionFreight = Util.CheckForNullInteger(dr["DEL_Id_CollectionFreight"]);
            this.DEL_FreightBill_CollectionFreight = Util.CheckForNullString(dr["DEL_FreightBill_CollectionFreight"]);
            // Unlike the linked ids just above, this one is unboxed directly, so the row must
            // always carry a non-null Int32 here.
            this.DEL_Id_Presentation = (Int32)dr["DEL_Id_Presentation"];
            this.STS_Name = (string)dr["STS_Name"];
            this.PLI_Name = (string)dr["PLI_Name"];
            this.DCT_Id = Util.CheckForNullInteger(dr["DCT_Id"]);
            this.TAX_Name = Util.CheckForNullString(dr["TAX_Name"]);
            this.TAX_Code = Util.CheckForNullString(dr["TAX_Code"]);
            this.TAX_TaxRate = Util.CheckForNullDecimal(dr["TAX_TaxRate"]);
            this.DEL_TRA_Id = Util.CheckForNullInteger(dr["DEL_TRA_Id"]);

            this.ADR_CUS_Id_From = Util.CheckForNullInteger(dr["ADR_CUS_Id_From"]);
            // Every address line, for both sender and receiver, is cast to string directly, so the
            // query must return empty strings rather than DBNull for absent parts.
            this.ADR_AddrLine1_From = (string)dr["ADR_AddrLine1_From"];
            this.ADR_AddrLine2_From = (string)dr["ADR_AddrLine2_From"];
            this.ADR_AddrLine3_From = (string)dr["ADR_AddrLine3_From"];
            this.ADR_Company_From = (string)dr["ADR_Company_From"];
            this.ADR_Street_From = (string)dr["ADR_Street_From"];
            this.ADR_StreetNo_From = (string)dr["ADR_StreetNo_From"];
            this.ADR_ZipCode_From = (string)dr["ADR_ZipCode_From"];
            this.ADR_City_From = (string)dr["ADR_City_From"];
            this.ADR_CountryCode_From = (string)dr["ADR_CountryCode_From"];
            this.ADR_CountryName_From = (string)dr["ADR_CountryName_From"];
            this.ADR_Phone_From = (string)dr["ADR_Phone_From"];

            this.ADR_CUS_Id_To = Util.CheckForNullInteger(dr["ADR_CUS_Id_To"]);
            this.ADR_AddrLine1_To = (string)dr["ADR_AddrLine1_To"];
            this.ADR_AddrLine2_To = (string)dr["ADR_AddrLine2_To"];
            this.ADR_AddrLine3_To = (string)dr["ADR_AddrLine3_To"];
            this.ADR_Company_To = (string)dr["ADR_Company_To"];
            this.ADR_Street_To = (string)dr["ADR_Street_To"];
            this.ADR_StreetNo_To = (string)dr["ADR_StreetNo_To"];
            this.ADR_ZipCode_To = (string)dr["ADR_ZipCode_To"];
            this.ADR_City_To = (string)dr["ADR_City_To"];
            this.ADR_CountryCode_To = (string)dr["ADR_CountryCode_To"];
            this.ADR_CountryName_To = (string)dr["ADR_CountryName_To"];
            this.ADR_Phone_To = (string)dr["ADR_Phone_To"];


            // Both dates go through the LocalDate helper. DEL_CollectionFreight below is unboxed
            // directly as bool.
            this.DEL_OrderDate = Util.CheckForNullLocalDate(dr["DEL_OrderDate"]);
            this.DEL_SenderReferenceDate = Util.CheckForNullLocalDate(dr["DEL_SenderReferenceDate"]);
            this.DEL_CollectionFreight = (bool)dr["DEL_CollectionFreight"];

            this.DEL_ProjectNumber = (string)dr["DEL_ProjectNumber"];
            this.DEL_GoodsType = (string)dr["DEL_GoodsType"];
            this.DEL_Text = (string)dr["DEL_Text"];
            this.DEL_ExtraText = (string)dr["DEL_ExtraText"];
            this.DEL_ExternalMessage = (string)dr["DEL_ExternalMessage"];
            this.DEL_SenderInstruction = (string)dr["DEL_SenderInstruction"];

            this.DEL_OffTimeFactor = (decimal)dr["DEL_OffTimeFactor"];

            this.DEL_Volume = Util.CheckForNullableDecimal(dr["DEL_Volume"]);
            this.DEL_Area = Util.CheckForNullableDecimal(dr["DEL_Area"]);
            this.DEL_LoadMeter = Util.CheckForNullableDecimal(dr["DEL_LoadMeter"]);
            this.DEL_Weight = Util.CheckForNullableDecimal(dr["DEL_Weight"]);
            this.DEL_ExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension1"]);
            this.DEL_ExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension2"]);
            this.DEL_ExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension3"]);
            this.DEL_ExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension4"]);
            this.DEL_ExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension5"]);
            this.DEL_Packages = Util.CheckForNullableInteger(dr["DEL_Packages"]);

            this.DEL_CalculatedVolume = Util.CheckForNullableDecimal(dr["DEL_CalculatedVolume"]);
            this.DEL_CalculatedArea = Util.CheckForNullableDecimal(dr["DEL_CalculatedArea"]);
            this.DEL_CalculatedLoadMeter = Util.CheckForNullableDecimal(dr["DEL_CalculatedLoadMeter"]);
            this.DEL_CalculatedWeight = Util.CheckForNullableDecimal(dr["DEL_CalculatedWeight"]);
            this.DEL_CalculatedPackages = Util.CheckForNullableInteger(dr["DEL_CalculatedPackages"]);
            this.DEL_CalculatedExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension1"]);
            this.DEL_CalculatedExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension2"]);
            this.DEL_CalculatedExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension3"]);
            this.DEL_CalculatedExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension4"]);
            this.DEL_CalculatedExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension5"]);
            this.DEL_VolumeWeight = Util.CheckForNullableDecimal(dr["DEL_VolumeWeight"]);
            this.DEL_AreaWeight = Util.CheckForNullableDecimal(dr["DEL_AreaWeight"]);
            this.DEL_LoadMeterWeight = Util.CheckForNullableDecimal(dr["DEL_LoadMeterWeight"]);
            this.DEL_PricingWeight = Util.CheckForNullableDecimal(dr["DEL_PricingWeight"]);
            this.DEL_ExtraDimension1Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension1Weight"]);
            this.DEL_ExtraDimension2Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension2Weight"]);
            this.DEL_ExtraDimension3Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension3Weight"]);
            this.DEL_ExtraDimension4Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension4Weight"]);
            this.DEL_ExtraDimension5Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension5Weight"]);
            this.DEL_TimeMinutes = Util.CheckForNullableDecimal(dr["DEL_TimeMinutes"]);
            this.DEL_DistanceKM = Util.CheckForNullableDecimal(dr["DEL_DistanceKM"]);
            this.DEL_CalculatedDistanceKM = Util.CheckForNullableDecimal(dr["DEL_CalculatedDistanceKM"]);
            // Precedence matters here: GetValueOrDefault binds only to the calculated value, so
            // the entered DEL_EmissionForecast is used when it yields a value, else the calculated
            // one, else 0. The result is rounded half away from zero. Example: entered null and
            // calculated 1.235 gives 1.24; entered 3.0 gives 3.0 and ignores the calculation.
            this.EmissionForecast = Math.Round(Util.CheckForNullableDecimal(dr["DEL_EmissionForecast"]) ?? Util.CheckForNullableDecimal(dr["DEL_CalculatedEmissionForecast"]).GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);
            this.TFR_Name = Util.CheckForNullString(dr["TFR_Name"]);
            this.DEL_TimeFailureComment = Util.CheckForNullString(dr["DEL_TimeFailureComment"]);

            // Freight bill, references and ExtraId1–5 are direct string casts. DEL_Guid is taken
            // through ToString, which turns DBNull into an empty string instead of throwing.
            this.DEL_FreightBill = (string)dr["DEL_FreightBill"];
            this.DEL_SenderReference = (string)dr["DEL_SenderReference"];
            this.DEL_ReceiverReference = (string)dr["DEL_ReceiverReference"];
            this.DEL_Guid = dr["DEL_Guid"].ToString();
            this.DEL_ExtraId1 = (string)dr["DEL_ExtraId1"];
            this.DEL_ExtraId2 = (string)dr["DEL_ExtraId2"];
            this.DEL_ExtraId3 = (string)dr["DEL_ExtraId3"];
            this.DEL_ExtraId4 = (string)dr["DEL_ExtraId4"];
            this.DEL_ExtraId5 = (string)dr["DEL_ExtraId5"];
            // Uses CheckForNullableString where the surrounding lookups use CheckForNullString, so
            // its result follows that helper rather than the others.
            this.DEL_ExternalId = Util.CheckForNullableString(dr["DEL_ExternalId"]);

            this.DEL_ScheduledDate = Util.CheckForNullLocalDate(dr["DEL_ScheduledDate"]);
            this.DEL_ScheduledTemplate = (bool)dr["DEL_ScheduledTemplate"];

            this.DEL_OSC_Id = Util.CheckForNullInteger(dr["DEL_OSC_Id"]);
            // The creator's names below are direct string casts, so a row must carry them even
            // when the creator is unknown.
            this.DEL_CreateDate = (DateTime)dr["DEL_CreateDate"];

            this.EMP_FirstName_Creator = (string)dr["EMP_FirstName_Creator"];
            this.EMP_LastName_Creator = (string)dr["EMP_LastName_Creator"];

            this.CRE_Name = Util.CheckForNullString(dr["CRE_Name"]);
            
            this.CPR_Name = Util.CheckForNullString(dr["CPR_Name"]);
            this.CPR_Code = Util.CheckForNullString(dr["CPR_Code"]);
            
            this.REG_Name = Util.CheckForNullString(dr["REG_Name"]);
            this.REG_Code = Util.CheckForNullString(dr["REG_Code"]);
            
            // Convert.ToString maps DBNull.Value to an empty string instead of throwing, so the
            // PST and PVT lookups can be absent from a row.
            this.PST_Name = Convert.ToString(dr["PST_Name"]);
            this.PST_Code = Convert.ToString(dr["PST_Code"]);
            
            this.PVT_Name = Convert.ToString(dr["PVT_Name"]);
            this.PVT_Code = Convert.ToString(dr["PVT_Code"]);

            // Calling ToString on the raw value likewise yields an empty string for DBNull, so
            // customer reference data is optional here.
            this.CUS_CustomerCode_Reference = dr["CUS_CustomerCode_Reference"].ToString();
            this.CUS_CustomerNumber_Reference = dr["CUS_CustomerNumber_Reference"].ToString();
            this.CUS_Name_Reference = dr["CUS_Name_Reference"].ToString();

            // The price-details flag is unboxed directly and must be a non-null bool. The customer
            // reference after it goes through the string helper.
            this.DEL_ShowPriceDetails = (bool)dr["DEL_ShowPriceDetails"];

            this.INH_Reference_Customer = Util.CheckForNullString(dr["INH_Reference_Customer"]);

        }
	}
}
