/*
 * Fills a cache item from one row of EMF_ columns plus OFF_Id, keeping EMF_PST_Id in the inherited
 * ParentId. Every column is cast directly, so a DBNull in any of them throws InvalidCastException.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache {
    public class EmissionFactor : CacheItemModelBase {

        public int EMF_PVT_Id {
            get;
            set;
        }

        public decimal EMF_EmissionFactor {
            get;
            set;
        }

        public EmissionFactor() { }

        public EmissionFactor(DataRow dr) {
            Load(dr);
        }

        public void Load(DataRow dr) {
            this.OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["EMF_Id"];
            ParentId = (int)dr["EMF_PST_Id"];
            EMF_PVT_Id = (int)dr["EMF_PVT_Id"];
            EMF_EmissionFactor = (decimal)dr["EMF_EmissionFactor"];
        }
    }
}
