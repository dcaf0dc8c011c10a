/*
 * Fills a minimal cached pod type spawn entry with Id and Name from the POP columns; Load and the
 * DataRow constructor both delegate to LoadAsSearchResult.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PodTypeSpawn : CacheItemModelBase
	{
        public PodTypeSpawn() { }

        public PodTypeSpawn(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            Id = (int)dr["POP_Id"];
            Name = (string)dr["POP_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
