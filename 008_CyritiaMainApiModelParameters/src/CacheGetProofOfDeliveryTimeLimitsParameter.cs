/*
 * Carries an int OFF_Id plus a PTL_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetProofOfDeliveryTimeLimitsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PTL_Ids { get; set; }
    }
}
