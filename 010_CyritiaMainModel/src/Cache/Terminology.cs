/*
 * Cache item for one DTT row that keeps only Id and Name; the row constructor and Load both run
 * LoadAsSearchResult.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class Terminology : CacheItemModelBase
    {
        public Terminology()
        {

        }

        public Terminology(DataRow dr) 
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
			Id = (int)dr["DTT_Id"];
            Name = (string)dr["DTT_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
