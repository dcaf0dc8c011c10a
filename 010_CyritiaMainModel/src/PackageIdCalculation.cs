/*
 * Describes a package id counter and loads it in two stages: LoadAsSearchResult reads only the id,
 * name and active flag for lists, and Load calls it and then adds the range, current value, prefix
 * and suffix. PCA_Active is a view over the inherited IsActive, so writing either changes both.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PackageIdCalculation : ModelBase
    {
        public int PCA_Id { get; set; }
        public int PCA_CDC_Id { get; set; }
        public int? PCA_First { get; set; }
        public int? PCA_Last { get; set; }
        public int PCA_Current { get; set; }
        public string PCA_Name { get; set; }
        public string PCA_Prefix { get; set; }
        public string PCA_Suffix { get; set; }
        public bool PCA_Active { get { return IsActive; } set { IsActive = value; } }

        public PackageIdCalculation()
        {
            PCA_Name = "";
            PCA_Prefix = "";
            PCA_Suffix = "";
            PCA_CDC_Id = 0;
            // New counters start active; a later load overwrites this from the PCA_Active column.
            PCA_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PCA_Id = (int)dr["PCA_Id"];
            PCA_Name = (string)dr["PCA_Name"];
            PCA_Active = (bool)dr["PCA_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            PCA_CDC_Id = Util.CheckForNullInteger(dr["PCA_CDC_Id"]);
            PCA_First = Util.CheckForNullableInteger(dr["PCA_First"]);
            PCA_Last = Util.CheckForNullableInteger(dr["PCA_Last"]);
            // PCA_Current is cast directly, so unlike the nullable first and last bounds it must
            // never be null in the row.
            PCA_Current = (int)dr["PCA_Current"];
            PCA_Prefix = (string)dr["PCA_Prefix"];
            PCA_Suffix = (string)dr["PCA_Suffix"];
        }
    }
}
