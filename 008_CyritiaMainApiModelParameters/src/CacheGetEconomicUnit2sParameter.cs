/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of EU2_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetEconomicUnit2sParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? EU2_Ids { get; set; }
    }
}
