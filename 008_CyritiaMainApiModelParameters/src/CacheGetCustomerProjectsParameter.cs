/*
 * Plain parameter holder: an OFF_Id and two optional, nullable lists, CUS_Ids and CPR_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomerProjectsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CUS_Ids { get; set; }
        public List<int>? CPR_Ids { get; set; }
    }
}
