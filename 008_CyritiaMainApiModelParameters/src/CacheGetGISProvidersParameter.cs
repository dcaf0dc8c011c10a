/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of GIP_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetGISProvidersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? GIP_Ids { get; set; }
    }
}
