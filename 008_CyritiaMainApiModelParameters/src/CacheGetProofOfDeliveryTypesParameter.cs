/*
 * Carries an int OFF_Id plus a POT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetProofOfDeliveryTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? POT_Ids { get; set; }
    }
}
