/*
 * Holds one price item of a delivery, with its ids, unit names, extra ids, quantities, prices,
 * discount and kickback values and flags, together with the codes and names of the related PCC and
 * PRG records, all read from a DataRow. Load is private and runs only through the DataRow
 * constructor. Null columns take three routes: Util null helpers for numbers, ToString for text,
 * and an explicit DBNull test for the enum.
 */
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;
using System;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class PriceItem
    {
        public int PIT_Id;
        public int PIT_DEL_Id;

        public int PIT_PCC_Id;
        public int? PIT_TAX_Id;
        public RPC_ResourcePriceCopyMode? PIT_RPC_Id;
        public int? PIT_PAG_Id;
        public int PIT_USR_Id;
        public int? PIT_RPS_Id;
        public int? PIT_MAS_Id;
        public int? PIT_PRG_Id;
        public int? PIT_PCU_Id_Unit1;
        public int? PIT_PCU_Id_Unit2;

        public int OFF_Id { get; set; }

        /// <summary>
        /// Initialised to empty so an instance made with the parameterless constructor holds no
        /// null strings; Load overwrites each of them.
        /// </summary>
        public string PIT_UnitName1 = string.Empty;
        public string PIT_UnitName2 = string.Empty;
        public string PIT_Descr = string.Empty;
        public string PIT_ExtraId1 = string.Empty;
        public string PIT_ExtraId2 = string.Empty;
        public string PIT_ExtraId3 = string.Empty;
        public string PIT_ExtraId4 = string.Empty;
        public string PIT_ExtraId5 = string.Empty;
        public string PIT_ExtraId6 = string.Empty;
        public string PIT_ExtraId7 = string.Empty;
        public string PIT_ExtraId8 = string.Empty;

        /// <summary>
        /// Quantity and price amounts are decimal? fields filled through Util.CheckForNullDecimal.
        /// </summary>
        public decimal? PIT_Quantity;
        public decimal? PIT_Unit1Quantity;
        public decimal? PIT_Unit2Quantity;

        public decimal? PIT_UnitPrice;
        public decimal? PIT_UnitPriceResource;
        public decimal? PIT_FixedPrice;
        public decimal? PIT_FixedPriceResource;
        public decimal PIT_DiscountFactor;
        public decimal PIT_DiscountAmount;
        public decimal PIT_KickBackFactor;
        public decimal PIT_KickBackAmount;
        public bool PIT_NoFuelExtra;
        public bool PIT_NoCurrencyExtra;
        public int PIT_CUR_Id;

        public string PCC_Code = string.Empty;
        public string PCC_Name = string.Empty;
        public string PRG_Name = string.Empty;
        public string PRG_Code = string.Empty;

        public PriceItem()
        {

        }

        public PriceItem(System.Data.DataRow dr)
        {
            Load(dr);
        }

        private void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PIT_Id = (int)dr["PIT_Id"];
            // The delivery id is read from the DEL_Id column, not from PIT_DEL_Id.
            PIT_DEL_Id = (int)dr["DEL_Id"];

            PIT_PCC_Id = (int)dr["PIT_PCC_Id"];
            PIT_TAX_Id = Util.CheckForNullInteger(dr["PIT_TAX_Id"]);

            // Tested by hand because unboxing DBNull.Value into the enum would throw
            // InvalidCastException; a stored number is unboxed straight into
            // RPC_ResourcePriceCopyMode with no check that it names a defined member.
            if (dr["PIT_RPC_Id"] == DBNull.Value)
                PIT_RPC_Id = null;
            else
                PIT_RPC_Id = (RPC_ResourcePriceCopyMode)dr["PIT_RPC_Id"];

            PIT_PAG_Id = Util.CheckForNullInteger(dr["PIT_PAG_Id"]);
            PIT_USR_Id = (int)dr["PIT_USR_Id"];
            PIT_RPS_Id = Util.CheckForNullInteger(dr["PIT_RPS_Id"]);
            PIT_MAS_Id = Util.CheckForNullInteger(dr["PIT_MAS_Id"]);
            PIT_PRG_Id = Util.CheckForNullInteger(dr["PIT_PRG_Id"]);
            PIT_PCU_Id_Unit1 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit1"]);
            PIT_PCU_Id_Unit2 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit2"]);

            // ToString on DBNull.Value gives an empty string, so a null text column becomes ""
            // here instead of null or an exception.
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
            // Discount and kickback fields are plain decimals, filled through the same helper as
            // the nullable quantities and prices above.
            PIT_DiscountFactor = Util.CheckForNullDecimal(dr["PIT_DiscountFactor"]);
            PIT_DiscountAmount = Util.CheckForNullDecimal(dr["PIT_DiscountAmount"]);
            PIT_KickBackFactor = Util.CheckForNullDecimal(dr["PIT_KickBackFactor"]);
            PIT_KickBackAmount = Util.CheckForNullDecimal(dr["PIT_KickBackAmount"]);
            // The two flags are direct bool casts and throw if their column is DBNull.
            PIT_NoFuelExtra = (bool)dr["PIT_NoFuelExtra"];
            PIT_NoCurrencyExtra = (bool)dr["PIT_NoCurrencyExtra"];
            // PIT_CUR_Id is a plain int read through the null helper, while PIT_USR_Id and
            // PIT_PCC_Id are cast directly.
            PIT_CUR_Id = Util.CheckForNullInteger(dr["PIT_CUR_Id"]);

            // The PCC and PRG texts use ToString as well, so a DBNull in these columns yields
            // empty strings.
            PCC_Code = dr["PCC_Code"].ToString();
            PCC_Name = dr["PCC_Name"].ToString();
            PRG_Name = dr["PRG_Name"].ToString();
            PRG_Code = dr["PRG_Code"].ToString();
        }
    }
}
