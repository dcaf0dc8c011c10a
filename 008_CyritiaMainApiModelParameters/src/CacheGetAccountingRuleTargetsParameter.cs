/*
 * Carries an OFF_Id integer plus an ART_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAccountingRuleTargetsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ART_Ids { get; set; }
    }
}
