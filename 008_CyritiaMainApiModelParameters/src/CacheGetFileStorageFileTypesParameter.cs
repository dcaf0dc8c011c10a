/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of FFT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFileStorageFileTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FFT_Ids { get; set; }
    }
}
