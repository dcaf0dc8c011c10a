/*
 * Holds one manually entered invoice row read from a DataRow: description, quantity, unit prices,
 * amounts and tax in both currencies. The row is joined with its item's name and description and
 * with its tax record's rate, name and code.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class ManualRow
{
    public int OFF_Id;
    public int IRM_Id;
    public int IRM_INH_Id;
    public int IRM_INI_Id;
    public string IRM_Descr;
    public decimal IRM_UnitQuantity;
    public decimal IRM_UnitPrice_Standard;
    public decimal IRM_UnitPrice_Customer;
    public decimal IRM_Amount_Standard;
    public decimal IRM_Amount_Customer;
    public decimal IRM_Tax_Standard;
    public decimal IRM_Tax_Customer;
    public decimal IRM_TaxRate;
    public string INI_Name;
    public string INI_Descr;
    public int TAX_Id;
    public decimal TAX_TaxRate;
    public string TAX_Name;
    public string TAX_Code;
    public string INH_Reference_Customer;

    public ManualRow()
    {
    }
    public ManualRow(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Every column but the last is read by direct cast, strings included, so any DBNull value
    /// throws InvalidCastException. Only INH_Reference_Customer goes through a Util helper.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        IRM_Id = (int)dr["IRM_Id"];
        IRM_INH_Id = (int)dr["IRM_INH_Id"];
        IRM_INI_Id = (int)dr["IRM_INI_Id"];
        IRM_Descr = (string)dr["IRM_Descr"];
        IRM_UnitQuantity = (decimal)dr["IRM_UnitQuantity"];
        IRM_UnitPrice_Standard = (decimal)dr["IRM_UnitPrice_Standard"];
        IRM_UnitPrice_Customer = (decimal)dr["IRM_UnitPrice_Customer"];
        IRM_Amount_Standard = (decimal)dr["IRM_Amount_Standard"];
        IRM_Amount_Customer = (decimal)dr["IRM_Amount_Customer"];
        IRM_Tax_Standard = (decimal)dr["IRM_Tax_Standard"];
        IRM_Tax_Customer = (decimal)dr["IRM_Tax_Customer"];
        // IRM_TaxRate and TAX_TaxRate come from two separate columns and are stored side by side;
        // Load does not compare them.
        IRM_TaxRate = (decimal)dr["IRM_TaxRate"];
        INI_Name = (string)dr["INI_Name"];
        INI_Descr = (string)dr["INI_Descr"];
        TAX_Id = (int)dr["TAX_Id"];
        TAX_TaxRate = (decimal)dr["TAX_TaxRate"];
        TAX_Name = (string)dr["TAX_Name"];
        TAX_Code = (string)dr["TAX_Code"];
        INH_Reference_Customer = Util.CheckForNullString(dr["INH_Reference_Customer"]);
    }
}
