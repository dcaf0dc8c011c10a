/*
 * Holds an interest rate, a reminder fee and the id stored in IIR_TAX_Id_ReminderFee, read from a
 * row. The row constructor and Load both run LoadAsSearchResult, which fills these properties and
 * the inherited members in one pass.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoiceInterestRate : CacheItemModelBase
{
    #region Properties
    public int IIR_TAX_Id_ReminderFee { get; set; }
    public string IIR_Descr { get; set; }
    public decimal IIR_Interest { get; set; }
    public decimal IIR_ReminderFee { get; set; }
    #endregion

    #region Methods
    public InvoiceInterestRate() { }
    public InvoiceInterestRate(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["IIR_Id"];
        // Only this id goes through Util.CheckForNullInteger. The decimal and string columns are
        // cast directly and must not be null.
        this.IIR_TAX_Id_ReminderFee = Util.CheckForNullInteger(dr["IIR_TAX_Id_ReminderFee"]);
        this.Name = (string)dr["IIR_Name"];
        this.IIR_Descr = (string)dr["IIR_Descr"];
        this.IIR_Interest = (decimal)dr["IIR_Interest"];
        this.IIR_ReminderFee = (decimal)dr["IIR_ReminderFee"];        
        this.IsActive = (bool)dr["IIR_Active"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
