/*
 * Holds one expense row for an order, with its amount, tax and whether it is charged to the
 * customer, and fills it from a DataRow with matching column names. Every column except PEX_USR_Id
 * is unboxed directly, so each must hold a value of the exact type; Load ends by calling
 * SetOriginalValues<PriceExpense>().
 */
using NodaTime;
using System.Data;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order;

public class PriceExpense : OrderModelBase
{
    public override int Id {
        get => PEX_Id;
        set => PEX_Id = value;
    }
    public int PEX_Id { get; set; }
    public int PEX_PET_Id { get; set; }
    public int PEX_DEL_Id { get; set; }
    public int PEX_USR_Id { get; set; }
    public int PEX_CUR_Id { get; set; }
    public int PEX_DIS_Id { get; set; }
    public string PEX_Descr { get; set; }
    public decimal PEX_Expense { get; set; }
    public decimal PEX_ExpenseTax { get; set; }
    public bool PEX_ChargeCustomer { get; set; }
    public DateTime PEX_CreateDate { get; set; } = Time.Now;

    /// <summary>
    /// Starts PEX_Descr empty, and PEX_CreateDate is already Time.Now, for instances built in code;
    /// Load replaces both from the row.
    /// </summary>
    public PriceExpense() {
        PEX_Descr = "";
    }

    public void Load(DataRow dr) {
        OFF_Id = (int)dr["OFF_Id"];
        PEX_Id = (int)dr["PEX_Id"];
        PEX_PET_Id = (int)dr["PEX_PET_Id"];
        PEX_DEL_Id = (int)dr["PEX_DEL_Id"];
        PEX_USR_Id = Util.CheckForNullInteger(dr["PEX_USR_Id"]);
        PEX_CUR_Id = (int)dr["PEX_CUR_Id"];
        PEX_DIS_Id = (int)dr["PEX_DIS_Id"];
        PEX_Descr = (string)dr["PEX_Descr"];
        PEX_Expense = (decimal)dr["PEX_Expense"];
        PEX_ExpenseTax = (decimal)dr["PEX_ExpenseTax"];
        PEX_ChargeCustomer = (bool)dr["PEX_ChargeCustomer"];
        PEX_CreateDate = (DateTime)dr["PEX_CreateDate"];

        SetOriginalValues<PriceExpense>();
    }
}
