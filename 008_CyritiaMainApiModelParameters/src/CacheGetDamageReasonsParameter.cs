/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DAR_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDamageReasonsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DAR_Ids { get; set; }
    }
}
