/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of EDT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataTransfersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? EDT_Ids { get; set; }
    }
}
