/*
 * Carries an OFF_Id integer plus RRS_Ids and WRR_Ids integer lists, either of which may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRoundingRuleSetsRulesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? RRS_Ids { get; set; }
        public List<int>? WRR_Ids { get; set; }
    }
}
