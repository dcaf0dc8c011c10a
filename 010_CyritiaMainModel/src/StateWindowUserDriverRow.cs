/*
 * Fills a model row from one DataRow: Load calls LoadAsSearchResult for OFF_Id, then reads the
 * SDD_ columns, with SDD_STS_Id going through Util.CheckForNullInteger instead of a cast.
 */
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class StateWindowUserDriverRow : ModelBase
    {
        public int SDD_Id { get; set; }
        public int SDD_SWG_Id { get; set; }


        /// <summary>
        /// JsonIgnoreCondition.Never keeps SDD_Row serialized even when options ignore default
        /// values such as 0.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SDD_Row { get; set; }

        public int SDD_STS_Id { get; set; }

        public StateWindowUserDriverRow()
        {

        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];

        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            this.OFF_Id = (int)dr["OFF_Id"];
            this.SDD_Id = (int)dr["SDD_Id"];
            this.SDD_SWG_Id = (int)dr["SDD_SWG_Id"];
            this.SDD_Row = (int)dr["SDD_Row"];
            this.SDD_STS_Id = Util.CheckForNullInteger(dr["SDD_STS_Id"]);
        }
    }
}
