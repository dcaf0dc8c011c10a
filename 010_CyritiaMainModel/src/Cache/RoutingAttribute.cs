/*
 * Cache item for a routing attribute that pairs a RAT_Key with a RAT_Value and carries seven id
 * columns. Load delegates to LoadAsSearchResult, so a search result and a full load hold the same
 * fields. A new object is marked active by its constructor, while a loaded one takes the flag from
 * RAT_Active.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class RoutingAttribute : CacheItemModelBase
    {
        public Int32 RAT_PST_Id { get; set; }
        public Int32 RAT_PVT_Id { get; set; }
        public Int32 RAT_VHC_Id { get; set; }
        public Int32 RAT_EMP_Id { get; set; }
        public Int32 RAT_VHT_Id { get; set; }
        public Int32 RAT_COU_Id { get; set; }
        public Int32 RAT_DEO_Id { get; set; }
        public string RAT_Key { get; set; }
        public string RAT_Value { get; set; }

        public RoutingAttribute()
        {
            IsActive = true;
        }

        public RoutingAttribute(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {

            OFF_Id = (Int32)dr["OFF_Id"];
            Id = (Int32)dr["RAT_Id"];
            // These ids are plain Int32, not nullable. Whatever the helper yields for a DBNull
            // column is stored as an ordinary number and cannot later be told apart from a real id
            // of that value.
            RAT_PST_Id = Util.CheckForNullInteger(dr["RAT_PST_Id"]);
            RAT_PVT_Id = Util.CheckForNullInteger(dr["RAT_PVT_Id"]);
            RAT_VHC_Id = Util.CheckForNullInteger(dr["RAT_VHC_Id"]);
            RAT_EMP_Id = Util.CheckForNullInteger(dr["RAT_EMP_Id"]);
            RAT_VHT_Id = Util.CheckForNullInteger(dr["RAT_VHT_Id"]);
            RAT_COU_Id = Util.CheckForNullInteger(dr["RAT_COU_Id"]);
            RAT_DEO_Id = Util.CheckForNullInteger(dr["RAT_DEO_Id"]);
            // Key and value are cast directly, so both columns must hold non-null strings, or
            // InvalidCastException is thrown.
            RAT_Key = (string)dr["RAT_Key"];
            RAT_Value = (string)dr["RAT_Value"];
            IsActive = (Boolean)dr["RAT_Active"];

        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
