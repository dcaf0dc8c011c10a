/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of FUE_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFuelsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FUE_Ids { get; set; }
    }
}
