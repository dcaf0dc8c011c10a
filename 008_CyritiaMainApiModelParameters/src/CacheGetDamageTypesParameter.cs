/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DAT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDamageTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DAT_Ids { get; set; }
    }
}
