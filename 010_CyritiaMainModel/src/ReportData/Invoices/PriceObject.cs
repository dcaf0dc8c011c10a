/*
 * Holds one price line of an invoice row read from a DataRow, with linked ids and with price mode
 * and price type as enums. It carries tax, fuel extra and currency extra rates, plus prices, tax
 * and discount in the standard, customer and pricelist currencies. Unit name, quantity and unit
 * prices come last.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class PriceObject
{
    public int OFF_Id;
    public int PRI_INR_Id;
    public int PRI_DPR_Id;
    public int PRI_SHI_Id;
    public int PRI_PIT_Id;
    public Tables.PMO_PriceMode PRI_PMO_Id;
    public Tables.PPT_PricePriceType PRI_PPT_Id;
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
    public decimal PRI_Discount_Standard;
    public decimal PRI_Discount_Customer;
    public string PRI_UnitName;
    public decimal PRI_UnitQuantity;
    public decimal PRI_UnitPrice_Standard;
    public decimal PRI_UnitPrice_Customer;

    public PriceObject()
    {
    }
    public PriceObject(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Unboxing needs the exact stored type, so each decimal cast fails on a float or double column
    /// as well as on DBNull.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PRI_INR_Id = (int)dr["PRI_INR_Id"];
        // These optional ids go through a Util helper into plain int fields, so a null column
        // cannot be kept as null.
        PRI_DPR_Id = Util.CheckForNullInteger(dr["PRI_DPR_Id"]);
        PRI_SHI_Id = Util.CheckForNullInteger(dr["PRI_SHI_Id"]);
        PRI_PIT_Id = Util.CheckForNullInteger(dr["PRI_PIT_Id"]);
        // Unboxing to an enum only works when the column holds the enum's underlying type, and the
        // number is not checked against the defined members.
        PRI_PMO_Id = (Tables.PMO_PriceMode)dr["PRI_PMO_Id"];
        PRI_PPT_Id = (Tables.PPT_PricePriceType)dr["PRI_PPT_Id"];
        PRI_CUR_Id_Pricelist = (int)dr["PRI_CUR_Id_Pricelist"];
        PRI_PCC_Id = Util.CheckForNullInteger(dr["PRI_PCC_Id"]);
        PRI_TAX_Id = (int)dr["PRI_TAX_Id"];
        PRI_TaxRate = (decimal)dr["PRI_TaxRate"];
        PRI_FuelExtraRate = (decimal)dr["PRI_FuelExtraRate"];
        PRI_CurrencyExtraRate = (decimal)dr["PRI_CurrencyExtraRate"];
        PRI_Price_Standard = (decimal)dr["PRI_Price_Standard"];
        PRI_Price_Customer = (decimal)dr["PRI_Price_Customer"];
        PRI_Price_Pricelist = (decimal)dr["PRI_Price_Pricelist"];
        PRI_Tax_Standard = (decimal)dr["PRI_Tax_Standard"];
        PRI_Tax_Customer = (decimal)dr["PRI_Tax_Customer"];
        PRI_Discount_Standard = (decimal)dr["PRI_Discount_Standard"];
        PRI_Discount_Customer = (decimal)dr["PRI_Discount_Customer"];
        PRI_UnitName = Util.CheckForNullString(dr["PRI_UnitName"]);
        PRI_UnitQuantity = Util.CheckForNullDecimal(dr["PRI_UnitQuantity"]);
        PRI_UnitPrice_Standard = Util.CheckForNullDecimal(dr["PRI_UnitPrice_Standard"]);
        PRI_UnitPrice_Customer = Util.CheckForNullDecimal(dr["PRI_UnitPrice_Customer"]);
    }
}
