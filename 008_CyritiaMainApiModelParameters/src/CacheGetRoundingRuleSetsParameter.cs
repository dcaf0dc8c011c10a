/*
 * Carries an OFF_Id integer plus an RRS_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRoundingRuleSetsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? RRS_Ids { get; set; }
    }
}
