/*
 * Carries an int OFF_Id plus a POC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPaymentOccasionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? POC_Ids { get; set; }
    }
}
