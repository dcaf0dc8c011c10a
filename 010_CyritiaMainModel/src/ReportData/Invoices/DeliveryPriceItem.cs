/*
 * Maps one row of a price-item query result into a flat object of settable properties for invoice
 * report data. The DataRow constructor is the only path that fills it: it calls the private Load,
 * which reads each column by name into the matching property. Required ids and flags are cast
 * directly and throw on DBNull. Most other ids, quantities and prices pass through Util helpers,
 * and free-text columns use ToString. The parameterless constructor leaves properties at their
 * defaults for callers that assign values themselves.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.ReportData.Invoices
{
    /// <summary>
    /// Holds one price line. The PIT_-prefixed members are read from PIT_ columns, and the
    /// remaining members come from columns with other prefixes in the same row.
    /// </summary>
    public class DeliveryPriceItem
    {
        public int OFF_Id { get; set; }
        public int PIT_Id { get; set; }
        public int INR_Id { get; set; }
        public int PIT_PIT_Id { get; set; }
        public int PIT_PIY_Id { get; set; }
        public int PIT_DEL_Id { get; set; }
        public int PIT_PCC_Id { get; set; }
        public int PIT_PCC_Id_MainItem { get; set; }
        public int? PIT_TAX_Id { get; set; }
        public int? PIT_CUR_Id { get; set; }
        /// <summary>
        /// Load casts the integer read for PIT_RPC_Id straight to this nullable enum. A C# enum
        /// cast does not validate, so a number with no named member is kept as is rather than
        /// rejected.
        /// </summary>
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
        /// <summary>
        /// The discount and kickback values are non-nullable decimals, yet Load fills them through
        /// CheckForNullDecimal, the same helper used for the nullable prices above, so its result
        /// must convert to plain decimal.
        /// </summary>
        public decimal PIT_DiscountFactor { get; set; }
        public decimal PIT_DiscountAmount { get; set; }
        public decimal PIT_KickBackFactor { get; set; }
        public decimal PIT_KickBackAmount { get; set; }
        public bool PIT_NoFuelExtra { get; set; }
        public bool PIT_NoCurrencyExtra { get; set; }
        public bool PIT_Automatic { get; set; }
        public string PCC_Code { get; set; }
        public string PCC_Name { get; set; }
        public string PRG_Name { get; set; }
        public string PRG_Code { get; set; }
        public string Resource { get; set; }
        public string VHC_Number { get; set; }
        public string EMP_CallNo { get; set; }
        public string VHT_Name { get; set; }
        public string VHC_RegNo { get; set; }

        public DeliveryPriceItem() { }

        /// <summary>
        /// Builds the item by delegating to Load, so a missing column or a mistyped value surfaces
        /// here as an exception from the indexer or a cast.
        /// </summary>
        public DeliveryPriceItem(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Every column is read by name, so the row's table must contain each name used below or
        /// the DataRow indexer throws ArgumentException.
        /// </summary>
        private void Load(DataRow dr)
        {
            // Direct casts such as these throw InvalidCastException when the column holds DBNull,
            // so the query has to supply these ids for every row.
            OFF_Id = (int)dr["OFF_Id"];
            PIT_Id = (int)dr["PIT_Id"];
            INR_Id = (int)dr["INR_Id"];
            PIT_PIT_Id = Util.CheckForNullInteger(dr["PIT_PIT_Id"]);
            PIT_PIY_Id = Util.CheckForNullInteger(dr["PIT_PIY_Id"]);
            // The property is PIT_DEL_Id but the column read is DEL_Id, so renaming either side
            // breaks this mapping.
            PIT_DEL_Id = (int)dr["DEL_Id"];
            PIT_PCC_Id = (int)dr["PIT_PCC_Id"];
            PIT_PCC_Id_MainItem = Util.CheckForNullInteger(dr["PIT_PCC_Id_MainItem"]);
            PIT_TAX_Id = Util.CheckForNullInteger(dr["PIT_TAX_Id"]);
            PIT_CUR_Id = Util.CheckForNullInteger(dr["PIT_CUR_Id"]);
            // This column alone uses the nullable integer helper, whose result is then cast to the
            // nullable enum type.
            PIT_RPC_Id = (RPC_ResourcePriceCopyMode?)Util.CheckForNullableInteger(dr["PIT_RPC_Id"]);
            PIT_PAG_Id = Util.CheckForNullInteger(dr["PIT_PAG_Id"]);
            PIT_USR_Id = (int)dr["PIT_USR_Id"];
            PIT_RPS_Id = Util.CheckForNullInteger(dr["PIT_RPS_Id"]);
            PIT_MAS_Id = Util.CheckForNullInteger(dr["PIT_MAS_Id"]);
            PIT_PRG_Id = Util.CheckForNullInteger(dr["PIT_PRG_Id"]);
            PIT_PCU_Id_Unit1 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit1"]);
            PIT_PCU_Id_Unit2 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit2"]);
            PIT_DEO_Id = Util.CheckForNullInteger(dr["PIT_DEO_Id"]);
            // ToString on DBNull yields an empty string, so these text properties come out empty
            // rather than null when the column is null.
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
            PIT_Quantity = Util.CheckForNullDecimal(dr["PIT_Quantity"]);
            PIT_Unit1Quantity = Util.CheckForNullDecimal(dr["PIT_Unit1Quantity"]);
            PIT_Unit2Quantity = Util.CheckForNullDecimal(dr["PIT_Unit2Quantity"]);
            PIT_UnitPrice = Util.CheckForNullDecimal(dr["PIT_UnitPrice"]);
            PIT_UnitPriceResource = Util.CheckForNullDecimal(dr["PIT_UnitPriceResource"]);
            PIT_FixedPrice = Util.CheckForNullDecimal(dr["PIT_FixedPrice"]);
            PIT_FixedPriceResource = Util.CheckForNullDecimal(dr["PIT_FixedPriceResource"]);
            PIT_DiscountFactor = Util.CheckForNullDecimal(dr["PIT_DiscountFactor"]);
            PIT_DiscountAmount = Util.CheckForNullDecimal(dr["PIT_DiscountAmount"]);
            PIT_KickBackFactor = Util.CheckForNullDecimal(dr["PIT_KickBackFactor"]);
            PIT_KickBackAmount = Util.CheckForNullDecimal(dr["PIT_KickBackAmount"]);
            // Boolean flags are cast directly, so a null flag column throws instead of falling
            // back to false.
            PIT_NoFuelExtra = (bool)dr["PIT_NoFuelExtra"];
            PIT_NoCurrencyExtra = (bool)dr["PIT_NoCurrencyExtra"];
            PIT_Automatic = (bool)dr["PIT_Automatic"];
            PCC_Code = dr["PCC_Code"].ToString();
            PCC_Name = dr["PCC_Name"].ToString();
            PRG_Name = dr["PRG_Name"].ToString();
            PRG_Code = dr["PRG_Code"].ToString();
            // Unlike the ToString reads above, these resource and vehicle columns are read through
            // the Util string helper.
            Resource = Util.CheckForNullString(dr["Resource"]);
            VHC_Number = Util.CheckForNullString(dr["VHC_Number"]);
            EMP_CallNo = Util.CheckForNullString(dr["EMP_CallNo"]);
            VHT_Name = Util.CheckForNullString(dr["VHT_Name"]);
            VHC_RegNo = Util.CheckForNullString(dr["VHC_RegNo"]);
        }
    }
}
