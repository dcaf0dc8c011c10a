/*
 * Holds one reminder fee: tax id, account and paired Standard/Customer amounts. The DataRow
 * constructor casts each column directly, so a null column throws.
 */
using System.Data;

namespace Cyritia.Main.Model.Accounting;

public class InvoiceReminderFee
{
    public int IRF_TAX_Id { get; set; }
    public int ACC_Id_Reminder { get; set; }
    public decimal IRF_Amount_Standard { get; set; }
    public decimal IRF_Amount_Customer { get; set; }

    public InvoiceReminderFee() { }
    public InvoiceReminderFee(DataRow dr)
    {
        IRF_TAX_Id = (int)dr["IRF_TAX_Id"];
        ACC_Id_Reminder = (int)dr["ACC_Id_Reminder"];
        IRF_Amount_Standard = (decimal)dr["IRF_Amount_Standard"];
        IRF_Amount_Customer = (decimal)dr["IRF_Amount_Customer"];
    }
    
}
