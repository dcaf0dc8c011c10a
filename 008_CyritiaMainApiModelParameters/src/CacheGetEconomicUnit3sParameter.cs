/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of EU3_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetEconomicUnit3sParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? EU3_Ids { get; set; }
    }
}
