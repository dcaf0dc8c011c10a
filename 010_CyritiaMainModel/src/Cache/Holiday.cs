/*
 * Holds a cached holiday's name, date, OFF_Id and active flag, read from a data row by
 * LoadAsSearchResult, which the row constructor and Load both call.
 */
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.Cache;

public class Holiday : CacheItemModelBase
{
    /// <summary>
    /// LocalDate carries a calendar date only, with no time of day or zone.
    /// </summary>
    public LocalDate HOL_Date { get; set; }

    public Holiday() { }

    public Holiday(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        Id = (int)dr["HOL_Id"];

        Name = (string)dr["HOL_Name"];
        HOL_Date = Util.CheckForNullLocalDate(dr["HOL_Date"]);
        IsActive = (bool)dr["HOL_Active"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
