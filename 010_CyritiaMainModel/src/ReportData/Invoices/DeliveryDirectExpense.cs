/*
 * Holds one direct-expense row of a delivery, with its currency name and symbol, copied out of a
 * DataRow by the constructor or by a later call to the public Load.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryDirectExpense
{
    public int OFF_Id { get; set; }
    public int DEX_Id { get; set; }
    public int INR_Id { get; set; }
    public int DEX_DEL_Id { get; set; }
    public int DEX_CUR_Id { get; set; }
    public string DEX_Descr { get; set; }
    public decimal DEX_Amount { get; set; }
    public string CUR_Name { get; set; }
    public string CUR_Symbol { get; set; }

    public DeliveryDirectExpense()
    {
    }

    public DeliveryDirectExpense(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Every column is cast directly, so a DBNull in any of them, text columns included, throws
    /// InvalidCastException; calling Load again overwrites all values.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DEX_Id = (int)dr["DEX_Id"];
        INR_Id = (int)dr["INR_Id"];
        DEX_DEL_Id = (int)dr["DEX_DEL_Id"];
        DEX_CUR_Id = (int)dr["DEX_CUR_Id"];
        DEX_Descr = (string)dr["DEX_Descr"];
        DEX_Amount = (decimal)dr["DEX_Amount"];
        CUR_Name = (string)dr["CUR_Name"];
        CUR_Symbol = (string)dr["CUR_Symbol"];
    }
}
