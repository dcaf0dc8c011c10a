/*
 * Holds one dated rate from the currency named by CRA_CUR_Id_From to the one named by
 * CRA_CUR_Id_To, with a unit, loaded from a DataRow.
 */
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Model;

public class CurrencyRate : ModelBase
{
    public int CRA_Id { get; set; }
    public int CRA_CUR_Id_From { get; set; }
    public int CRA_CUR_Id_To { get; set; }
    public decimal CRA_Rate { get; set; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int CRA_Unit { get; set; }
    public LocalDate CRA_Date { get; set; }

    /// <summary>
    /// Copied from CRA_Date at construction and at load, so it keeps that date even if CRA_Date is
    /// changed later.
    /// </summary>
    public LocalDate OldDate { get; set; }

    public CurrencyRate()
    {
        CRA_Date = Time.Now.ToNodaLocalDate();
        OldDate = CRA_Date;
        // CRA_Unit starts at 1 and is always written to JSON, per JsonIgnoreCondition.Never.
        CRA_Unit = 1;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        CRA_Id = (int)dr["CRA_Id"];
        CRA_CUR_Id_From = (int)dr["CRA_CUR_Id_From"];
        CRA_CUR_Id_To = (int)dr["CRA_CUR_Id_To"];
        CRA_Rate = (decimal)dr["CRA_Rate"];
        CRA_Unit = (int)dr["CRA_Unit"];
        CRA_Date = Util.CheckForNullLocalDate(dr["CRA_Date"]);
        OldDate = CRA_Date;
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
