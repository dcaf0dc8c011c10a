/*
 * Builds a cache item from a row's EDA_Id and EDA_Name only. OFF_Id, Code and the flags are left
 * unset, and Load only forwards to LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache {
    public class ExternalDataApiQueryType : CacheItemModelBase {

        public ExternalDataApiQueryType() { }

        public ExternalDataApiQueryType(DataRow dr) {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr) {
            Id = (int)dr["EDA_Id"];
            Name = (string)dr["EDA_Name"];
        }

        public void Load(DataRow dr) {
            LoadAsSearchResult(dr);
        }
    }
}
