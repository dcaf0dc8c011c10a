/*
 * Holds integers plus a bool GZC_Active, which reads false unless assigned; the integers read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public bool GZC_Active { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
