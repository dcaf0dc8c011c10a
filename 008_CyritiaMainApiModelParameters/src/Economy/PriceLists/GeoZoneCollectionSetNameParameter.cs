
/*
 * Holds OFF_Id, GZC_Id and ParentId_Transport ints with a GZC_Name string that is null until
 * assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionSetNameParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public string GZC_Name { get; set; }

        public int ParentId_Transport { get; set; }
    }
}
