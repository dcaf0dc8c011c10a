/*
 * Plain parameter holder: an OFF_Id and two optional, nullable lists, CUS_Ids and CDO_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomerDeliveryOptionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CUS_Ids { get; set; }
        public List<int>? CDO_Ids { get; set; }
    }
}
