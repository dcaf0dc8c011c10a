/*
 * Fills a cache item from one data row whose columns carry the EU2_ prefix. The row constructor
 * calls Load, which only forwards to LoadAsSearchResult, so both paths set the same six inherited
 * properties plus EU2_Descr.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache {
    public class EconomicUnit2 : CacheItemModelBase {
        public string EU2_Descr {
            get;
            set;
        }
        public EconomicUnit2() { }

        public EconomicUnit2(DataRow dr, int OFF_Id) {
            Load(dr, OFF_Id);
        }

        public void LoadAsSearchResult(DataRow dr, int OFF_Id) {
            // OFF_Id comes from the caller, not from the row, so the row doesn't need an OFF_Id
            // column.
            this.OFF_Id = OFF_Id;
            Id = (int)dr["EU2_Id"];
            Name = (string)dr["EU2_Name"];
            Code = (string)dr["EU2_Code"];
            this.EU2_Descr = (string)dr["EU2_Descr"];
            IsActive = (bool)dr["EU2_Active"];
            IsDefault = (bool)dr["EU2_Default"];
        }

        public void Load(DataRow dr, int OFF_Id) {
            LoadAsSearchResult(dr, OFF_Id);
        }
    }
}
