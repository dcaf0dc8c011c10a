/*
 * Cache item for a rural district read from RDI_ columns, carrying its office, order, name,
 * description, default and active flags. Load and LoadAsSearchResult fill the same fields.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class RuralDistrict : CacheItemModelBase
    {
        /// <summary>
        /// Nullable, unlike the inherited ids, so a district row without this reference can keep it
        /// null instead of a number.
        /// </summary>
        public Int32? RDI_SEL_Id { get; set; }
        public string RDI_Descr { get; set; }

        public RuralDistrict() { }

        public RuralDistrict(DataRow dr)
        {
            Load(dr);
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (Int32)dr["OFF_Id"];
            Id = (Int32)dr["RDI_Id"];
            RDI_SEL_Id = Util.CheckForNullableInteger(dr["RDI_SEL_Id"]);
            Order = (Int32)dr["RDI_Order"];
            Name = (string)dr["RDI_Name"];
            // Cast directly, so RDI_Descr must be a non-null string in every row, unlike the
            // nullable RDI_SEL_Id above.
            RDI_Descr = (string)dr["RDI_Descr"];
            IsDefault = (Boolean)dr["RDI_Default"];
            IsActive = (Boolean)dr["RDI_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
