/*
 * Holds OFF_Id and ParentId_Transport ints with a COU_Name string, which stays null until
 * assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionGetCountryByNameParameter
    {
        public int OFF_Id { get; set; }
        public string COU_Name { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
