/*
 * Holds a saved grid setting: the page, the page size, filter and sort strings, and a set of
 * boolean switches, filled from a DataRow by Load. The id properties marked [JsonIgnore] are
 * skipped by Newtonsoft.Json when serializing and deserializing, so they never travel in JSON.
 */
using Newtonsoft.Json;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Web.Filter
{
    public class WebFilterSetting
    {
        public int WFS_Id { get; set; }
        public int WFS_Page { get; set; }
        public int WFS_PageSize { get; set; }

        [JsonIgnore]
        public int WFS_CUS_Id { get; set; }

        [JsonIgnore]
        public int WFS_CRE_Id { get; set; }

        [JsonIgnore]
        public int WFS_SUP_Id { get; set; }

        [JsonIgnore]
        public int WFS_SRE_Id { get; set; }

        [JsonIgnore]
        public int WFS_SCO_Id { get; set; }

        [JsonIgnore]
        public int WFS_VHC_Id { get; set; }

        [JsonIgnore]
        public int WFS_EMP_Id { get; set; }

        [JsonIgnore]
        public int WFS_HUB_Id { get; set; }

        public string WFS_Filter { get; set; }
        public string WFS_Sort { get; set; }
        public bool WFS_Current { get; set; }
        public bool WFS_Pending { get; set; }
        public bool WFS_Search { get; set; }
        public bool WFS_FilterToday { get; set; }
        public bool WFS_MultiSelect { get; set; }
        public bool WFS_Incoming { get; set; }
        public bool WFS_Outgoing { get; set; }
        /// <summary>
        /// Only nine columns are set here. The ignored ids and WFS_Current, WFS_Pending and
        /// WFS_Search keep whatever values they already had. Every column except filter and sort is
        /// unboxed directly, so a DBNull in any of them throws InvalidCastException.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.WFS_Id = (int)dr["WFS_Id"];
            this.WFS_Page = (int)dr["WFS_Page"];
            this.WFS_PageSize = (int)dr["WFS_PageSize"];
            this.WFS_Filter = Util.CheckForNullString(dr["WFS_Filter"]);
            this.WFS_Sort = Util.CheckForNullString(dr["WFS_Sort"]);
            this.WFS_FilterToday = (bool)dr["WFS_FilterToday"];
            this.WFS_MultiSelect = (bool)dr["WFS_MultiSelect"];
            this.WFS_Incoming = (bool)dr["WFS_Incoming"];
            this.WFS_Outgoing = (bool)dr["WFS_Outgoing"];
        }
    }
}
