/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of FST_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFileStoragesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FST_Ids { get; set; }
    }
}
