/*
 * Carries an OFF_Id integer plus an LRS_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetLengthRuleSetsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? LRS_Ids { get; set; }
    }
}
