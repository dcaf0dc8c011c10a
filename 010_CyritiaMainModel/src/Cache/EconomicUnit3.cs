/*
 * Fills a cache item from one data row with EU3_ columns. The row constructor calls Load, which
 * only forwards to LoadAsSearchResult, so a search result and a full load set exactly the same
 * properties.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache {
    public class EconomicUnit3 : CacheItemModelBase {
        public string EU3_Descr {
            get;
            set;
        }
        public EconomicUnit3() { }

        public EconomicUnit3(DataRow dr, int OFF_Id) {
            Load(dr, OFF_Id);
        }

        public void LoadAsSearchResult(DataRow dr, int OFF_Id) {
            this.OFF_Id = OFF_Id;
            // Every column is cast directly, so a DBNull in any of them throws
            // InvalidCastException and leaves the object partly filled.
            Id = (int)dr["EU3_Id"];
            Name = (string)dr["EU3_Name"];
            Code = (string)dr["EU3_Code"];
            this.EU3_Descr = (string)dr["EU3_Descr"];
            IsActive = (bool)dr["EU3_Active"];
            IsDefault = (bool)dr["EU3_Default"];
        }

        public void Load(DataRow dr, int OFF_Id) {
            LoadAsSearchResult(dr, OFF_Id);
        }
    }
}
