/*
 * Holds an API key row: OFF_Id, EDT_Id and USR_Id, plus an Access list of AAO_ApiObject entries.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Api
{
    public class ApiKey : ModelBase
    {
        public int EDT_Id { get; set; }
        public int USR_Id { get; set; }
        /// <summary>
        /// Starts as an empty list, and Load leaves it as it is.
        /// </summary>
        public List<AAO_ApiObject> Access { get; set; } = new List<AAO_ApiObject>();

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            EDT_Id = Util.CheckForNullInteger(dr["EDT_Id"]);
            USR_Id = (int)dr["USR_Id"];
        }
    }
}
