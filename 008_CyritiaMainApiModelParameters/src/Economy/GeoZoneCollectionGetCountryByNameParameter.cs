/*
 * Pairs OFF_Id with a COU_Name string, which stays null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionGetCountryByNameParameter
    {
        public int OFF_Id { get; set; }
        public string COU_Name { get; set; }
    }
}
