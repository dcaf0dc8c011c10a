/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of FTT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFileStorageTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FTT_Ids { get; set; }
    }
}
