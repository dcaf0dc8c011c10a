/*
 * Holds one tax line of an invoice header: rate, price and tax in the standard and the customer
 * currency. It is either filled from a DataRow or seeded with just an OFF_Id and TAX_Id.
 */
using System.Data;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class HeaderTax
{
    public int OFF_Id;
    public int IHT_INH_Id;
    public int TAX_Id;
    public decimal IHT_TaxRate;
    public int IHT_CUR_Id_Standard;
    public int IHT_CUR_Id_Customer;
    public decimal IHT_Price_Standard;
    public decimal IHT_Tax_Standard;
    public decimal IHT_Price_Customer;
    public decimal IHT_Tax_Customer;
    public decimal FuelExtra_Standard;
    public decimal FuelExtra_Customer;
    public decimal FuelExtraTax_Standard;
    public decimal FuelExtraTax_Customer;
    public decimal CurrencyExtra_Standard;
    public decimal CurrencyExtra_Customer;
    public decimal CurrencyExtraTax_Standard;
    public decimal CurrencyExtraTax_Customer;

    public HeaderTax()
    {
    }
    /// <summary>
    /// All other fields stay zero until the caller sets them.
    /// </summary>
    public HeaderTax(
        int OFF_Id
        , int TAX_Id)
    {
        this.OFF_Id = OFF_Id;
        this.TAX_Id = TAX_Id;
    }
    public HeaderTax(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Every column is read by direct cast, so DBNull or a non-matching column type throws. The
    /// fuel extra and currency extra fields are not read here and keep their earlier values, which
    /// are zero on a new instance.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        IHT_INH_Id = (int)dr["IHT_INH_Id"];
        TAX_Id = (int)dr["IHT_TAX_Id"];
        IHT_TaxRate = (decimal)dr["IHT_TaxRate"];
        IHT_CUR_Id_Standard = (int)dr["IHT_CUR_Id_Standard"];
        IHT_CUR_Id_Customer = (int)dr["IHT_CUR_Id_Customer"];
        IHT_Price_Standard = (decimal)dr["IHT_Price_Standard"];
        IHT_Tax_Standard = (decimal)dr["IHT_Tax_Standard"];
        IHT_Price_Customer = (decimal)dr["IHT_Price_Customer"];
        IHT_Tax_Customer = (decimal)dr["IHT_Tax_Customer"];
    }
}
