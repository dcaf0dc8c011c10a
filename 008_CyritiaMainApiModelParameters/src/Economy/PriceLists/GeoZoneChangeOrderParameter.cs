/*
 * Holds settable integers plus a bool Up; Up reads false unless it is assigned, and the integers
 * read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public bool Up { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
