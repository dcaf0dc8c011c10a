/*
 * Loads a delete log entry. LoadAsSearchResult reads only OFF_Id; Load runs it and then reads
 * every column, including OFF_Id again. Only MDL_DEL_Id goes through Util.CheckForNullInteger. The
 * other ids, the table number and the creation time are cast directly.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class MobileDeleteLog : ModelBase
    {
        public int MDL_Id { get; set; }
        public int MDL_DEL_Id { get; set; }
        public int MDL_TableNumber { get; set; }
        public int MDL_TableId { get; set; }
        public DateTime MDL_Created { get; set; }

        public MobileDeleteLog()
        {
        }
        
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            MDL_Id = (int)dr["MDL_Id"];
            MDL_DEL_Id = Util.CheckForNullInteger(dr["MDL_DEL_Id"]);
            MDL_TableNumber = (int)dr["MDL_TableNumber"];
            MDL_TableId = (int)dr["MDL_TableId"];
            MDL_Created = (DateTime)dr["MDL_Created"];
        }
    }
}
