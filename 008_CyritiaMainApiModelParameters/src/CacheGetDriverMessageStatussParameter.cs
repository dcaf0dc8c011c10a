/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DMS_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDriverMessageStatussParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DMS_Ids { get; set; }
    }
}
