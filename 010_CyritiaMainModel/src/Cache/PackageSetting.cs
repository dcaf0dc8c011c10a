/*
 * Builds a cached package setting from a DataRow by copying its office id, id, name and the
 * default and active flags onto base-class members; Load and the DataRow constructor both end in
 * LoadAsSearchResult.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PackageSetting : CacheItemModelBase

    {
        public PackageSetting() { }

        public PackageSetting(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PGS_Id"];
            Name = (string)dr["PGS_Name"];
            IsDefault = (bool)dr["PGS_Default"];
            IsActive = (bool)dr["PGS_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
