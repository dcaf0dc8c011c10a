/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CUR_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCurrenciesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CUR_Ids { get; set; }
    }
}
