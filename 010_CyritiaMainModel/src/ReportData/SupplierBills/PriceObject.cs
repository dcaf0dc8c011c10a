/*
 * Holds one price line of a supplier bill row: its type enum, tax and extra rates, and its prices,
 * tax and resource value in standard and customer amounts, read from a DataRow by the constructor.
 * Most columns are cast directly and throw InvalidCastException on DBNull. The PIT and DPR ids,
 * the unit name, the unit quantity and the unit prices go through Util null helpers.
 */
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class PriceObject
    {
        public int OFF_Id;

        public int PRI_SBR_OFF_Id;
        public int PRI_SBR_Id;
        public int PRI_INR_Id;
        public int PRI_DPR_Id;
        public int PRI_SHI_Id;
        public int PRI_PIT_Id;
        public PMO_PriceMode PRI_PMO_Id;
        public PPT_PricePriceType PRI_PPT_Id;
        public int PRI_PCC_Id;
        public int PRI_TAX_Id;
        public int PRI_CUR_Id_Pricelist;
        public decimal PRI_TaxRate;
        public decimal PRI_FuelExtraRate;
        public decimal PRI_CurrencyExtraRate;
        public decimal PRI_Price_Standard;
        public decimal PRI_Price_Customer;
        public decimal PRI_Price_Pricelist;
        public decimal PRI_Tax_Standard;
        public decimal PRI_Tax_Customer;
        public decimal PRI_ResourceValue_Standard;
        public decimal PRI_ResourceValue_Customer;
        public string PRI_UnitName;
        public decimal? PRI_UnitQuantity;
        public decimal? PRI_UnitPrice_Standard;
        public decimal? PRI_UnitPrice_Customer;

        public PriceObject()
        {

        }

        public PriceObject(System.Data.DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Private; only the DataRow constructor calls it.
        /// </summary>
        private void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PRI_SBR_OFF_Id = (int)dr["PRI_SBR_OFF_Id"];
            PRI_SBR_Id = (int)dr["PRI_SBR_Id"];
            // PRI_PIT_Id and PRI_DPR_Id are plain ints filled through the null helper, so the
            // fields themselves can never hold null.
            PRI_PIT_Id = Util.CheckForNullInteger(dr["PRI_PIT_Id"]);
            PRI_DPR_Id = Util.CheckForNullInteger(dr["PRI_DPR_Id"]);
            // Unboxes the stored number straight into the enum with no DBNull test, unlike
            // PIT_RPC_Id in PriceItem, so a null here throws.
            PRI_PPT_Id = (PPT_PricePriceType)dr["PRI_PPT_Id"];

            PRI_TAX_Id = (int)dr["PRI_TAX_Id"];
            PRI_TaxRate = (decimal)dr["PRI_TaxRate"];
            PRI_FuelExtraRate = (decimal)dr["PRI_FuelExtraRate"];
            PRI_CurrencyExtraRate = (decimal)dr["PRI_CurrencyExtraRate"];

            // Standard and customer prices are read as a stored pair; Load derives neither from
            // the other.
            PRI_Price_Standard = (decimal)dr["PRI_Price_Standard"];
            PRI_Price_Customer = (decimal)dr["PRI_Price_Customer"];

            // Unit prices use CheckForNullableDecimal and stay decimal?, while the totals around
            // them are non-nullable.
            PRI_UnitPrice_Standard = Util.CheckForNullableDecimal(dr["PRI_UnitPrice_Standard"]);
            PRI_UnitPrice_Customer = Util.CheckForNullableDecimal(dr["PRI_UnitPrice_Customer"]);

            PRI_Tax_Standard = (decimal)dr["PRI_Tax_Standard"];
            PRI_Tax_Customer = (decimal)dr["PRI_Tax_Customer"];

            PRI_ResourceValue_Standard = (decimal)dr["PRI_ResourceValue_Standard"];
            PRI_ResourceValue_Customer = (decimal)dr["PRI_ResourceValue_Customer"];

            PRI_UnitName = Util.CheckForNullString(dr["PRI_UnitName"]);
            PRI_UnitQuantity = Util.CheckForNullableDecimal(dr["PRI_UnitQuantity"]);
        }
    }
}
