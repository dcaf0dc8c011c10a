/*
 * Carries an OFF_Id integer plus an ACR_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAccountingRulesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ACR_Ids { get; set; }
    }
}
