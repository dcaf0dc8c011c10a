/*
 * Cache item for a route type read from ROT_ columns, where Load just delegates to
 * LoadAsSearchResult. Every load sets IsActive to true because the row carries no active flag, and
 * no office id is read.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class RouteType : CacheItemModelBase
    {

        public RouteType() { }

        public RouteType(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            Id = (Int32)dr["ROT_Id"];
            Order = (Int32)dr["ROT_Order"];
            Code = (string)dr["ROT_Code"];
            Name = (string)dr["ROT_Name"];
            IsActive = true;
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
