/*
 * Fills a cache item from one data row with EU4_ columns. The row constructor calls Load, which
 * only forwards to LoadAsSearchResult, so both paths set the same properties, with OFF_Id taken
 * from the caller.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache {
    public class EconomicUnit4 : CacheItemModelBase {
        public string EU4_Descr {
            get;
            set;
        }
        public EconomicUnit4() { }

        public EconomicUnit4(DataRow dr, int OFF_Id) {
            Load(dr, OFF_Id);
        }

        public void LoadAsSearchResult(DataRow dr, int OFF_Id) {
            this.OFF_Id = OFF_Id;
            Id = (int)dr["EU4_Id"];
            Name = (string)dr["EU4_Name"];
            Code = (string)dr["EU4_Code"];
            this.EU4_Descr = (string)dr["EU4_Descr"];
            // IsActive and IsDefault are unboxed straight to bool, so their columns must be
            // non-null bit values or the load throws.
            IsActive = (bool)dr["EU4_Active"];
            IsDefault = (bool)dr["EU4_Default"];
        }

        public void Load(DataRow dr, int OFF_Id) {
            LoadAsSearchResult(dr, OFF_Id);
        }
    }
}
