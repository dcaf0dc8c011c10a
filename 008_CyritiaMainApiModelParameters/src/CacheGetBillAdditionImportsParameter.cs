/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of BAI_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetBillAdditionImportsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? BAI_Ids { get; set; }
    }
}
