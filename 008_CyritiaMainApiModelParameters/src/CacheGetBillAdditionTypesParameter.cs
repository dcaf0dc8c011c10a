/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of BAT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetBillAdditionTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? BAT_Ids { get; set; }
    }
}
