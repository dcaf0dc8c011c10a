/*
 * Holds one expense row of a delivery with its expense type, tax code and rate, and currency,
 * copied out of a DataRow. The empty constructor leaves defaults. The DataRow constructor runs the
 * public Load, which can also refill an existing instance.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryExpense
{
    public int OFF_Id { get; set; }
    public int PEX_Id { get; set; }
    public int INR_Id { get; set; }
    public int PEX_DEL_Id { get; set; }
    public int PEX_CUR_Id { get; set; }
    public string PEX_Descr { get; set; }
    public decimal PEX_Expense { get; set; }
    public decimal PEX_ExpenseTax { get; set; }
    public string PET_Name { get; set; }
    public string PET_Descr { get; set; }
    public string TAX_Name { get; set; }
    public string TAX_Code { get; set; }
    public decimal TAX_TaxRate { get; set; }
    public string CUR_Name { get; set; }
    public string CUR_Symbol { get; set; }

    public DeliveryExpense()
    {
    }

    public DeliveryExpense(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// No column here is null-checked: each is cast directly, so every one must be present and
    /// non-null in the row, TAX_Name, TAX_Code and TAX_TaxRate included, or the cast throws.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PEX_Id = (int)dr["PEX_Id"];
        INR_Id = (int)dr["INR_Id"];
        PEX_DEL_Id = (int)dr["PEX_DEL_Id"];
        PEX_CUR_Id = (int)dr["PEX_CUR_Id"];
        PEX_Descr = (string)dr["PEX_Descr"];
        PEX_Expense = (decimal)dr["PEX_Expense"];
        PEX_ExpenseTax = (decimal)dr["PEX_ExpenseTax"];
        PET_Name = (string)dr["PET_Name"];
        PET_Descr = (string)dr["PET_Descr"];
        TAX_Name = (string)dr["TAX_Name"];
        TAX_Code = (string)dr["TAX_Code"];
        TAX_TaxRate = (decimal)dr["TAX_TaxRate"];
        CUR_Name = (string)dr["CUR_Name"];
        CUR_Symbol = (string)dr["CUR_Symbol"];
    }
}
