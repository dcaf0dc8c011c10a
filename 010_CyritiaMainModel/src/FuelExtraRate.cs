/*
 * Maps a fuel extra rate row onto an object; FuelExtraRateRules starts empty, and Load does not
 * fill it.
 */
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class FuelExtraRate : ModelBase
{
    public int FER_Id { get; set; }
    public int FER_FEG_Id { get; set; }
    public LocalDate FER_DateFrom { get; set; }
    public decimal FER_Rate { get; set; }
    public List<FuelExtraRateRule> FuelExtraRateRules { get; set; }
    public FuelExtraRate()
    {
        // Set to today's date at construction time, so a new rate starts today by default; Load
        // replaces it with the stored date.
        FER_DateFrom = Time.TodayLocalDate;
        FuelExtraRateRules = [];
    }
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FER_Id = (int)dr["FER_Id"];
        FER_FEG_Id = (int)dr["FER_FEG_Id"];
        FER_DateFrom = Util.CheckForNullLocalDate(dr["FER_DateFrom"]);
        FER_Rate = (decimal)dr["FER_Rate"];
    }
}
