/*
 * Reads a minimal cached entry, Id and Name from the PSX columns; the DataRow constructor and Load
 * both pass through LoadAsSearchResult, and no office id is set.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PodTypeSpawnPackageCopyMode : CacheItemModelBase

    {
        public PodTypeSpawnPackageCopyMode() { }

        public PodTypeSpawnPackageCopyMode(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            Id = (int)dr["PSX_Id"];
            Name = (string)dr["PSX_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
