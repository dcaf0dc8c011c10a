/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of EU4_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetEconomicUnit4sParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? EU4_Ids { get; set; }
    }
}
