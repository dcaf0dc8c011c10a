/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of EU5_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetEconomicUnit5sParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? EU5_Ids { get; set; }
    }
}
