/*
 * Maps a holiday row onto an object. Load only delegates to LoadAsSearchResult, and SortOrder is
 * never read from the row.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class Holiday : ModelBase
{
    public int HOL_Id { get; set; }
    public string HOL_Name { get; set; }
    public LocalDate HOL_Date { get; set; }

    public bool HOL_Active
    {
        get => IsActive;
        set => IsActive = value;
    }

    public int SortOrder { get; set; }

    public Holiday()
    {
        HOL_Name = string.Empty;
        // Defaults to today's date when the object is constructed; HOL_Active also writes through
        // to the inherited IsActive.
        HOL_Date = Time.TodayLocalDate;
        HOL_Active = true;
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        HOL_Id = (int)dr["HOL_Id"];
        HOL_Name = dr["HOL_Name"].ToString();
        HOL_Date = Util.CheckForNullLocalDate(dr["HOL_Date"]);
        HOL_Active = (bool)dr["HOL_Active"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
