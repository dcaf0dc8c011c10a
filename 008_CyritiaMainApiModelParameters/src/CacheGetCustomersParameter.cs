/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CUS_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CUS_Ids { get; set; }
    }
}
