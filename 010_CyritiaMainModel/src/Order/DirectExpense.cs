/*
 * Records a direct expense on a delivery: amount, currency, user, DIS id, description and creation
 * time. New objects get an empty description and a creation time from Time.Now. Load replaces
 * every field from a DataRow and then records original values.
 */
using System;
using System.Data;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order;

public class DirectExpense : OrderModelBase
{
    public override int Id
    {
        get { return DEX_Id; }
        set { DEX_Id = value; }
    }

    public int DEX_Id { get; set; }
    public int DEX_DEL_Id { get; set; }
    public int DEX_USR_Id { get; set; }
    public int DEX_CUR_Id { get; set; }
    public int DEX_DIS_Id { get; set; }
    public string DEX_Descr { get; set; }
    public decimal DEX_Amount { get; set; }
    /// <summary>
    /// This initializer runs before the constructor body, so both defaults are in place before any
    /// caller code touches the object.
    /// </summary>
    public DateTime DEX_CreateDate { get; set; } = Time.Now;

    public DirectExpense()
    {
        DEX_Descr = "";
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DEX_Id = (int)dr["DEX_Id"];
        DEX_DEL_Id = (int)dr["DEX_DEL_Id"];
        // Only the user id is read through a helper; the other columns are cast directly and throw
        // on DBNull.
        DEX_USR_Id = Util.CheckForNullInteger(dr["DEX_USR_Id"]);
        DEX_CUR_Id = (int)dr["DEX_CUR_Id"];
        DEX_DIS_Id = (int)dr["DEX_DIS_Id"];
        DEX_Descr = (string)dr["DEX_Descr"];
        DEX_Amount = (decimal)dr["DEX_Amount"];
        DEX_CreateDate = (DateTime)dr["DEX_CreateDate"];

        this.SetOriginalValues<DirectExpense>(null);
    }
}
