/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DIS_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDeliveryInvoiceStatussParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DIS_Ids { get; set; }
    }
}
