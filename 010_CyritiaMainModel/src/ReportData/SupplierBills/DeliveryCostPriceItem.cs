/*
 * Maps one DataRow from a joined query into a flat object. The row constructor hands the row to
 * the private Load, which copies each column into the property of the same name, except
 * PIT_DEL_Id, which is filled from the column DEL_Id. Columns read with a plain cast must exist,
 * be non-null and be boxed as exactly the property's type. The others go through Util helpers,
 * ToString or an explicit DBNull test. No value is computed, and the parameterless constructor
 * leaves every property at its default for a caller to set.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;
using Cyritia.Main.AdjustedTime;
using NodaTime;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    /// <summary>
    /// Carries the columns of DeliveryPriceItem without INR_Id, plus PIT_ContractorExpectedCost and
    /// SCO_LedgerNumber.
    /// </summary>
    public class DeliveryCostPriceItem
    {
        #region Db-fields
        public int OFF_Id { get; set; }
        public int PIT_Id { get; set; }
        public int PIT_PIT_Id { get; set; }
        public int PIT_PIY_Id { get; set; }
        public int PIT_DEL_Id { get; set; }
        public int PIT_PCC_Id { get; set; }
        public int PIT_PCC_Id_MainItem { get; set; }
        public int? PIT_TAX_Id { get; set; }
        public int? PIT_CUR_Id { get; set; }
        public RPC_ResourcePriceCopyMode? PIT_RPC_Id { get; set; }
        public int? PIT_PAG_Id { get; set; }
        public int PIT_USR_Id { get; set; }
        public int? PIT_RPS_Id { get; set; }
        public int? PIT_MAS_Id { get; set; }
        public int? PIT_PRG_Id { get; set; }
        public int? PIT_PCU_Id_Unit1 { get; set; }
        public int? PIT_PCU_Id_Unit2 { get; set; }
        public int? PIT_DEO_Id { get; set; }
        public string PIT_UnitName1 { get; set; }
        public string PIT_UnitName2 { get; set; }
        public string PIT_Descr { get; set; }
        public string PIT_ExtraId1 { get; set; }
        public string PIT_ExtraId2 { get; set; }
        public string PIT_ExtraId3 { get; set; }
        public string PIT_ExtraId4 { get; set; }
        public string PIT_ExtraId5 { get; set; }
        public string PIT_ExtraId6 { get; set; }
        public string PIT_ExtraId7 { get; set; }
        public string PIT_ExtraId8 { get; set; }
        public decimal? PIT_Quantity { get; set; }
        public decimal? PIT_Unit1Quantity { get; set; }
        public decimal? PIT_Unit2Quantity { get; set; }
        public decimal? PIT_UnitPrice { get; set; }
        public decimal? PIT_UnitPriceResource { get; set; }
        public decimal? PIT_FixedPrice { get; set; }
        public decimal? PIT_FixedPriceResource { get; set; }
        public decimal? PIT_ContractorExpectedCost { get; set; }
        public decimal PIT_DiscountFactor { get; set; }
        public decimal PIT_DiscountAmount { get; set; }
        public decimal PIT_KickBackFactor { get; set; }
        public decimal PIT_KickBackAmount { get; set; }
        public Boolean PIT_NoFuelExtra { get; set; }
        public Boolean PIT_NoCurrencyExtra { get; set; }
        public Boolean PIT_Automatic { get; set; }
        public string PCC_Code { get; set; }
        public string PCC_Name { get; set; }
        public string PRG_Name { get; set; }
        public string PRG_Code { get; set; }
        public string Resource { get; set; }
        public string VHC_Number { get; set; }
        public string EMP_CallNo { get; set; }
        public string VHT_Name { get; set; }
        public string VHC_RegNo { get; set; }
        public string SCO_LedgerNumber { get; set; }
        #endregion

        #region Constructors
        public DeliveryCostPriceItem()
        {

        }

        /// <summary>
        /// Any exception from Load, such as a missing column or a DBNull under a plain cast, leaves
        /// the constructor, so no half-filled object reaches the caller.
        /// </summary>
        public DeliveryCostPriceItem(DataRow dr)
        {
            Load(dr);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Columns are looked up by name, so the row must carry every column listed here, even ones
        /// holding DBNull, or the DataRow indexer throws ArgumentException.
        /// </summary>
        private void Load(DataRow dr)
        {

            // These are unboxing casts: a DBNull, or an integer boxed as another type such as
            // Int64, throws InvalidCastException.
            OFF_Id = (int)dr["OFF_Id"];
            PIT_Id = (int)dr["PIT_Id"];
            // Util.CheckForNullInteger fills int and int? properties alike, so what a DBNull
            // column becomes, here and for the nullable ids below, depends on that helper and not
            // on the property type.
            PIT_PIT_Id = Util.CheckForNullInteger(dr["PIT_PIT_Id"]);
            PIT_PIY_Id = Util.CheckForNullInteger(dr["PIT_PIY_Id"]);
            // The column name differs from the property, so the row must expose DEL_Id.
            PIT_DEL_Id = (int)dr["DEL_Id"];
            PIT_PCC_Id = (int)dr["PIT_PCC_Id"];
            PIT_PCC_Id_MainItem = Util.CheckForNullInteger(dr["PIT_PCC_Id_MainItem"]);
            PIT_TAX_Id = Util.CheckForNullInteger(dr["PIT_TAX_Id"]);
            PIT_CUR_Id = Util.CheckForNullInteger(dr["PIT_CUR_Id"]);
            // DBNull gives null. Any other value is unboxed into the nullable enum, which needs it
            // boxed as the enum's underlying integral type, and no check is made that the number
            // names a defined member.
            PIT_RPC_Id = dr["PIT_RPC_Id"] != DBNull.Value ? (RPC_ResourcePriceCopyMode?)dr["PIT_RPC_Id"] : null;
            PIT_PAG_Id = Util.CheckForNullInteger(dr["PIT_PAG_Id"]);
            PIT_USR_Id = (int)dr["PIT_USR_Id"];
            PIT_RPS_Id = Util.CheckForNullInteger(dr["PIT_RPS_Id"]);
            PIT_MAS_Id = Util.CheckForNullInteger(dr["PIT_MAS_Id"]);
            PIT_PRG_Id = Util.CheckForNullInteger(dr["PIT_PRG_Id"]);
            PIT_PCU_Id_Unit1 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit1"]);
            PIT_PCU_Id_Unit2 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit2"]);
            PIT_DEO_Id = Util.CheckForNullInteger(dr["PIT_DEO_Id"]);
            // ToString turns a DBNull column into an empty string rather than null.
            PIT_UnitName1 = dr["PIT_UnitName1"].ToString();
            PIT_UnitName2 = dr["PIT_UnitName2"].ToString();
            PIT_Descr = dr["PIT_Descr"].ToString();
            PIT_ExtraId1 = dr["PIT_ExtraId1"].ToString();
            PIT_ExtraId2 = dr["PIT_ExtraId2"].ToString();
            PIT_ExtraId3 = dr["PIT_ExtraId3"].ToString();
            PIT_ExtraId4 = dr["PIT_ExtraId4"].ToString();
            PIT_ExtraId5 = dr["PIT_ExtraId5"].ToString();
            PIT_ExtraId6 = dr["PIT_ExtraId6"].ToString();
            PIT_ExtraId7 = dr["PIT_ExtraId7"].ToString();
            PIT_ExtraId8 = dr["PIT_ExtraId8"].ToString();
            // As with the ids, decimal? and decimal properties share Util.CheckForNullDecimal, so
            // DBNull handling is that helper's.
            PIT_Quantity = Util.CheckForNullDecimal(dr["PIT_Quantity"]);
            PIT_Unit1Quantity = Util.CheckForNullDecimal(dr["PIT_Unit1Quantity"]);
            PIT_Unit2Quantity = Util.CheckForNullDecimal(dr["PIT_Unit2Quantity"]);
            PIT_UnitPrice = Util.CheckForNullDecimal(dr["PIT_UnitPrice"]);
            PIT_UnitPriceResource = Util.CheckForNullDecimal(dr["PIT_UnitPriceResource"]);
            PIT_FixedPrice = Util.CheckForNullDecimal(dr["PIT_FixedPrice"]);
            PIT_FixedPriceResource = Util.CheckForNullDecimal(dr["PIT_FixedPriceResource"]);
            PIT_ContractorExpectedCost = Util.CheckForNullDecimal(dr["PIT_ContractorExpectedCost"]);
            PIT_DiscountFactor = Util.CheckForNullDecimal(dr["PIT_DiscountFactor"]);
            PIT_DiscountAmount = Util.CheckForNullDecimal(dr["PIT_DiscountAmount"]);
            PIT_KickBackFactor = Util.CheckForNullDecimal(dr["PIT_KickBackFactor"]);
            PIT_KickBackAmount = Util.CheckForNullDecimal(dr["PIT_KickBackAmount"]);
            // A DBNull, or a value not boxed as Boolean, throws InvalidCastException here.
            PIT_NoFuelExtra = (Boolean)dr["PIT_NoFuelExtra"];
            PIT_NoCurrencyExtra = (Boolean)dr["PIT_NoCurrencyExtra"];
            PIT_Automatic = (Boolean)dr["PIT_Automatic"];
            PCC_Code = dr["PCC_Code"].ToString();
            PCC_Name = dr["PCC_Name"].ToString();
            PRG_Name = dr["PRG_Name"].ToString();
            PRG_Code = dr["PRG_Code"].ToString();
            // These joined texts use Util.CheckForNullString, not ToString, so their DBNull result
            // need not be the empty string that the fields above get.
            Resource = Util.CheckForNullString(dr["Resource"]);
            VHC_Number = Util.CheckForNullString(dr["VHC_Number"]);
            EMP_CallNo = Util.CheckForNullString(dr["EMP_CallNo"]);
            VHT_Name = Util.CheckForNullString(dr["VHT_Name"]);
            VHC_RegNo = Util.CheckForNullString(dr["VHC_RegNo"]);
            SCO_LedgerNumber = Util.CheckForNullString(dr["SCO_LedgerNumber"]);
        }
        #endregion
    }
}
