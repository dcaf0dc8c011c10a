/*
 * Holds one manual invoice row: tax id, row id and Standard/Customer amounts. It is read from a
 * DataRow, where a null or wrongly typed column throws.
 */
using System.Data;

namespace Cyritia.Main.Model.Accounting;

public class InvoiceRowManual
{
    public int INI_TAX_Id { get; set; }
    public int INI_Id { get; set; }
    public decimal IRM_Amount_Standard { get; set; }
    public decimal IRM_Amount_Customer { get; set; }
    
    
    public InvoiceRowManual(){ }
    public InvoiceRowManual(DataRow dr)
    {
        INI_TAX_Id = (int)dr["INI_TAX_Id"];
        INI_Id = (int)dr["INI_Id"];
        IRM_Amount_Standard = (decimal)dr["IRM_Amount_Standard"];
        IRM_Amount_Customer = (decimal)dr["IRM_Amount_Customer"];
    }
}
