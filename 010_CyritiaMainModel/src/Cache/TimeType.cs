/*
 * Cache item for one TTY row that keeps only Id and Name; the row constructor and Load both end in
 * LoadAsSearchResult.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class TimeType : CacheItemModelBase
    {
        public TimeType()
        {

        }

        public TimeType(DataRow dr) 
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
			Id = (int)dr["TTY_Id"];
            Name = (string)dr["TTY_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
