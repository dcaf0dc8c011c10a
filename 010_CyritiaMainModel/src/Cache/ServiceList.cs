/*
 * Cache item for a service list read from SEL_ columns, with order, code, name, description and
 * default and active flags. Load delegates to LoadAsSearchResult, so both fill the same fields.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class ServiceList : CacheItemModelBase
    {
        public string SEL_Descr { get; set; }

        public ServiceList() { }

        public ServiceList(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (Int32)dr["OFF_Id"];
            Id = (Int32)dr["SEL_Id"];
            Order = (Int32)dr["SEL_Order"];
            Code = (string)dr["SEL_Code"];
            Name = (string)dr["SEL_Name"];
            // The description is cast straight to string, so a DBNull SEL_Descr throws
            // InvalidCastException rather than loading as empty.
            SEL_Descr = (string)dr["SEL_Descr"];
            IsDefault = (Boolean)dr["SEL_Default"];
            IsActive = (Boolean)dr["SEL_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
