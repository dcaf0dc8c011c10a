/*
 * Cache item for one tariff row, read by column name into inherited members plus a description;
 * the row constructor and Load both run LoadAsSearchResult.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class Tariff : CacheItemModelBase
    {
        public string TAR_Descr { get; set; }

        public Tariff()
        {

        }

        public Tariff(DataRow dr) 
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["TAR_Id"];
            // ParentId carries the TAR_TCO_Id value of the row.
            ParentId = (int)dr["TAR_TCO_Id"];
            Order = (int)dr["TAR_Order"];
            Code = (string)dr["TAR_Code"];
            Name = (string)dr["TAR_Name"];
            TAR_Descr = (string)dr["TAR_Descr"];
            IsActive = (bool)dr["TAR_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
