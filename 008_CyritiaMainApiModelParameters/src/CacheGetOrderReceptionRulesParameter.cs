/*
 * Carries an int OFF_Id plus an ORU_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderReceptionRulesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ORU_Ids { get; set; }
    }
}
