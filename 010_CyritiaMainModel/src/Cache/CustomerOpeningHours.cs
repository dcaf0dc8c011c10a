/*
 * Maps one COH row, keyed by COH_WDY_Id, onto NodaTime LocalTime? values for opening, closing,
 * lunch start and lunch end, with COH_CUS_Id going to the inherited ParentId. Load and the DataRow
 * constructor both end in LoadAsSearchResult.
 */
using Newtonsoft.Json;
using NodaTime;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace Cyritia.Main.Model.Cache;

public class CustomerOpeningHours : CacheItemModelBase
{
    public int COH_WDY_Id { get; set; }
    public LocalTime? COH_Open { get; set; }
    public LocalTime? COH_Close { get; set; }
    public LocalTime? COH_LunchStart { get; set; }
    public LocalTime? COH_LunchEnd { get; set; }

    public CustomerOpeningHours()
    {
    }
    public CustomerOpeningHours(System.Data.DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["COH_Id"];
        this.ParentId = (int)dr["COH_CUS_Id"];
        this.COH_WDY_Id = Utility.Util.CheckForNullInteger(dr["COH_WDY_Id"]);
        // Each of the four times goes through CheckForNullableLocalTime and can be null on its
        // own. Nothing here checks that opening comes before closing or that lunch falls between
        // them.
        this.COH_Open = Utility.Util.CheckForNullableLocalTime(dr["COH_Open"]);
        this.COH_Close = Utility.Util.CheckForNullableLocalTime(dr["COH_Close"]);
        this.COH_LunchStart = Utility.Util.CheckForNullableLocalTime(dr["COH_LunchStart"]);
        this.COH_LunchEnd = Utility.Util.CheckForNullableLocalTime(dr["COH_LunchEnd"]);
    }

    public void Load(System.Data.DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
