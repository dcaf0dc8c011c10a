/*
 * Carries an OFF_Id integer plus an RCT_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetResourceCreditingUnitTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? RCT_Ids { get; set; }
    }
}
