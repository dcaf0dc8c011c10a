/*
 * Carries an OFF_Id integer plus an ACO_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAddressCountriesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ACO_Ids { get; set; }
    }
}
