/*
 * Holds one schedule row with validity dates, type, interval, day-type flags and auto-generation
 * settings. The row constructor calls Load, and Load only forwards to LoadAsSearchResult, so every
 * entry point fills the same fields in the same order. Columns read with a direct cast must be
 * non-null, because casting DBNull throws InvalidCastException.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class ObjectSchedule : CacheItemModelBase
{
    public LocalDate OSC_ValidFromDate { get; set; }
    public LocalDate? OSC_ValidUntilDate { get; set; }
    public string? OSC_Options { get; set; }
    public int OSC_Type { get; set; }
    public int OSC_Interval { get; set; }
    public bool OSC_Weekdays { get; set; }
    public bool OSC_Holidays { get; set; }
    public bool OSC_DaysBeforeHolidays { get; set; }
    public bool OSC_AutoGenerate { get; set; }
    public LocalTime? OSC_GenerateTime { get; set; }
    public int OSC_GenerateFutureDays { get; set; }
    public int OSC_InstanceInMonth { get; set; }
    public ObjectSchedule()
    {
    }
    public ObjectSchedule(DataRow dr)
    {
        Load(dr);
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["OSC_Id"];
        // The start date goes through the non-nullable date helper, while the end date uses the
        // nullable one. In this model only the end date can be left empty.
        this.OSC_ValidFromDate = Util.CheckForNullLocalDate(dr["OSC_ValidFromDate"]);
        this.OSC_ValidUntilDate = Util.CheckForNullableLocalDate(dr["OSC_ValidUntilDate"]);
        this.OSC_Options = Util.CheckForNullableString(dr["OSC_Options"]);
        this.OSC_Type = (int)dr["OSC_Type"];
        this.OSC_Interval = (int)dr["OSC_Interval"];
        this.OSC_Weekdays = (bool)dr["OSC_Weekdays"];
        this.OSC_Holidays = (bool)dr["OSC_Holidays"];
        this.OSC_DaysBeforeHolidays = (bool)dr["OSC_DaysBeforeHolidays"];
        this.OSC_AutoGenerate = (bool)dr["OSC_AutoGenerate"];
        // The row's OSC_Active column feeds the inherited IsActive rather than a schedule-specific
        // property.
        this.IsActive = (bool)dr["OSC_Active"];
        this.OSC_GenerateTime = Util.CheckForNullableLocalTime(dr["OSC_GenerateTime"]);
        this.OSC_GenerateFutureDays = Util.CheckForNullInteger(dr["OSC_GenerateFutureDays"]);
        this.OSC_InstanceInMonth = Util.CheckForNullInteger(dr["OSC_InstanceInMonth"]);
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
