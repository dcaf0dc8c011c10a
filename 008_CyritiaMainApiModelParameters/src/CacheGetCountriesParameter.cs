/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of COU_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCountriesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? COU_Ids { get; set; }
    }
}
