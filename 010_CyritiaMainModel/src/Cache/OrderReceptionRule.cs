/*
 * Holds one rule row: three customer trigger ids, From, To and Payer customer ids, and price list
 * and service ids, beside OFF_Id and Id. The row constructor calls Load, which forwards to
 * LoadAsSearchResult.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class OrderReceptionRule : CacheItemModelBase
{
    public int ORU_OSE_Id { get; set; }
    /// <summary>
    /// Trigger and target ids are loaded the same way, through CheckForNullInteger into
    /// non-nullable ints. This class only stores them and applies no rule logic.
    /// </summary>
    public int ORU_CUS_Id_Reference_Trigger { get; set; }
    public int ORU_CUS_Id_From_Trigger { get; set; }
    public int ORU_CUS_Id_To_Trigger { get; set; }
    public int ORU_CUS_Id_From { get; set; }
    public int ORU_CUS_Id_To { get; set; }
    public int ORU_CUS_Id_Payer { get; set; }
    public int ORU_PLI_Id { get; set; }
    public int ORU_PST_Id { get; set; }
    public int ORU_PVT_Id { get; set; }
    public OrderReceptionRule()
    {
    }
    public OrderReceptionRule(DataRow dr)
    {
        Load(dr);
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        // OFF_Id and Id are the only direct casts here, so a DBNull in either throws
        // InvalidCastException.
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["ORU_Id"];
        this.ORU_OSE_Id = Util.CheckForNullInteger(dr["ORU_OSE_Id"]);
        this.ORU_CUS_Id_Reference_Trigger = Util.CheckForNullInteger(dr["ORU_CUS_Id_Reference_Trigger"]);
        this.ORU_CUS_Id_From_Trigger = Util.CheckForNullInteger(dr["ORU_CUS_Id_From_Trigger"]);
        this.ORU_CUS_Id_To_Trigger = Util.CheckForNullInteger(dr["ORU_CUS_Id_To_Trigger"]);
        this.ORU_CUS_Id_From = Util.CheckForNullInteger(dr["ORU_CUS_Id_From"]);
        this.ORU_CUS_Id_To = Util.CheckForNullInteger(dr["ORU_CUS_Id_To"]);
        this.ORU_CUS_Id_Payer = Util.CheckForNullInteger(dr["ORU_CUS_Id_Payer"]);
        this.ORU_PLI_Id = Util.CheckForNullInteger(dr["ORU_PLI_Id"]);
        this.ORU_PST_Id = Util.CheckForNullInteger(dr["ORU_PST_Id"]);
        this.ORU_PVT_Id = Util.CheckForNullInteger(dr["ORU_PVT_Id"]);
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
