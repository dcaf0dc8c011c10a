/*
 * Carries only the office, id and name of a rounding rule set, read by direct casts from OFF_Id,
 * RRS_Id and RRS_Name; the constructor and Load both reach LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class RoundingRuleSet : CacheItemModelBase
    {
        public RoundingRuleSet()
        {

        }

        public RoundingRuleSet(DataRow dr)
        {
            this.Load(dr);
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["RRS_Id"];
            this.Name = (string)dr["RRS_Name"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
