/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of EU1_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetEconomicUnit1sParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? EU1_Ids { get; set; }
    }
}
