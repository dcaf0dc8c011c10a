/*
 * Pairs OFF_Id with GZO_Id; both ints stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
    }
}
