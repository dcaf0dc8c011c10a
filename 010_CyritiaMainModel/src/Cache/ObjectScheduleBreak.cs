/*
 * Holds a from/until date range read from a data row. ParentId is taken from OSB_OSC_Id, which
 * carries the OSC_ prefix that ObjectSchedule reads its Id from.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class ObjectScheduleBreak : CacheItemModelBase
{
    public LocalDate OSB_FromDate { get; set; }
    public LocalDate OSB_UntilDate { get; set; }
    public ObjectScheduleBreak()
    {
    }
    public ObjectScheduleBreak(DataRow dr)
    {
        Load(dr);
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["OSB_Id"];
        this.ParentId = (int)dr["OSB_OSC_Id"];
        // Both dates are non-nullable, and loading does not check their order.
        this.OSB_FromDate = Util.CheckForNullLocalDate(dr["OSB_FromDate"]);
        this.OSB_UntilDate = Util.CheckForNullLocalDate(dr["OSB_UntilDate"]);
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
