/*
 * Holds one emission factor value keyed by two ids. LoadAsSearchResult fills only the inherited
 * OFF_Id, and Load builds on it, casting the ids directly and reading the factor through
 * Util.CheckForNullDecimal, the one column treated as possibly null.
 */
using Cyritia.Main.Utility;
namespace Cyritia.Main.Model
{
    public class EmissionFactor : ModelBase
    {
        public int EMF_Id { get; set; }
        public int EMF_PST_Id { get; set; }
        public int EMF_PVT_Id { get; set; }
        public decimal EMF_EmissionFactor { get; set; }

        public EmissionFactor() {  }

        public void LoadAsSearchResult(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }
        public void Load(System.Data.DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            EMF_Id = (int)dr["EMF_Id"];
            EMF_PST_Id = (int)dr["EMF_PST_Id"];
            EMF_PVT_Id = (int)dr["EMF_PVT_Id"];
            EMF_EmissionFactor = Util.CheckForNullDecimal(dr["EMF_EmissionFactor"]);
        }
    }
}
