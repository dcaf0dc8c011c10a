/*
 * Plain parameter holder: an OFF_Id and two optional, nullable lists, CUS_Ids and CPN_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomerProjectNumbersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CUS_Ids { get; set; }
        public List<int>? CPN_Ids { get; set; }
    }
}
