/*
 * Fills a cache item from one data row with EU5_ columns. The row constructor calls Load, which
 * only forwards to LoadAsSearchResult, so both paths set the same properties.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache {
    public class EconomicUnit5 : CacheItemModelBase {
        public string EU5_Descr {
            get;
            set;
        }
        public EconomicUnit5() { }

        public EconomicUnit5(DataRow dr, int OFF_Id) {
            Load(dr, OFF_Id);
        }

        public void LoadAsSearchResult(DataRow dr, int OFF_Id) {
            this.OFF_Id = OFF_Id;
            // A missing column name makes the DataRow indexer throw ArgumentException, and any
            // DBNull makes the cast throw.
            Id = (int)dr["EU5_Id"];
            Name = (string)dr["EU5_Name"];
            Code = (string)dr["EU5_Code"];
            this.EU5_Descr = (string)dr["EU5_Descr"];
            IsActive = (bool)dr["EU5_Active"];
            IsDefault = (bool)dr["EU5_Default"];
        }

        public void Load(DataRow dr, int OFF_Id) {
            LoadAsSearchResult(dr, OFF_Id);
        }
    }
}
