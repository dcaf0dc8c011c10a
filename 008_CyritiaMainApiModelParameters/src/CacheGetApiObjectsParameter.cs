/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of AAO_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetApiObjectsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? AAO_Ids { get; set; }
    }
}
