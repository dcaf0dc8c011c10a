/*
 * Cache item for a service time group holding only office id, id, name and active flag from STG_
 * columns, where Load simply delegates to LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class ServiceTimeGroup : CacheItemModelBase
    {

        public ServiceTimeGroup() { }

        public ServiceTimeGroup(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (Int32)dr["OFF_Id"];
            Id = (Int32)dr["STG_Id"];
            Name = (string)dr["STG_Name"];
            IsActive = (Boolean)dr["STG_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
