/*
 * Pairs OFF_Id with GZO_Id; unset ints keep their zero default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
    }
}
