/*
 * Holds integers plus a bool GZO_Active that reads false unless assigned; the integers read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public bool GZO_Active { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
