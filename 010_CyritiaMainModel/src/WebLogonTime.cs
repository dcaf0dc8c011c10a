/*
 * Holds one logon time window, a from/to LocalTime pair with its WLG and WDY ids;
 * LoadAsSearchResult reads only the office and id, and Load adds the rest.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class WebLogonTime : ModelBase
    {
        public int WLT_Id { get; set; }
        public int WLT_WLG_Id { get; set; }
        public int WLT_WDY_Id { get; set; }
        public LocalTime WLT_TimeFrom { get; set; }
        public LocalTime WLT_TimeTo { get; set; }
    
        public WebLogonTime()
        {

        }
    
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            WLT_Id = (int)dr["WLT_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            WLT_WLG_Id = (int)dr["WLT_WLG_Id"];
            WLT_WDY_Id = (int)dr["WLT_WDY_Id"];
            // The times go through Util, while the ids above are direct casts that throw on
            // DBNull.
            WLT_TimeFrom = Util.CheckForNullLocalTime(dr["WLT_TimeFrom"]);
            WLT_TimeTo = Util.CheckForNullLocalTime(dr["WLT_TimeTo"]);
        }
    }
}
