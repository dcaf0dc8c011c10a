/*
 * Plain parameter holder: an OFF_Id and a single DOP_Id, which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDeliveryOptionPricesParameter
    {
        public int OFF_Id { get; set; }
        public int DOP_Id { get; set; }
    }
}
