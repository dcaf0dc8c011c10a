/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CON_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetContainersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CON_Ids { get; set; }
    }
}
