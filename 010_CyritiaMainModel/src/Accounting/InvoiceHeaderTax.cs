/*
 * Holds one tax id with its Standard and Customer tax amounts, read from a DataRow by direct
 * casts.
 */
using System.Data;

namespace Cyritia.Main.Model.Accounting;

public class InvoiceHeaderTax
{
    public int IHT_TAX_Id { get; set; }
    public decimal IHT_Tax_Standard { get; set; }
    public decimal IHT_Tax_Customer { get; set; }

    public InvoiceHeaderTax() { }
    public InvoiceHeaderTax(DataRow dr)
    {
        IHT_TAX_Id = (int)dr["IHT_TAX_Id"];
        IHT_Tax_Standard = (decimal)dr["IHT_Tax_Standard"];
        IHT_Tax_Customer = (decimal)dr["IHT_Tax_Customer"];
    }
}
