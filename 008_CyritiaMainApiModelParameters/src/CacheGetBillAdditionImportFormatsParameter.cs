/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of BAF_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetBillAdditionImportFormatsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? BAF_Ids { get; set; }
    }
}
