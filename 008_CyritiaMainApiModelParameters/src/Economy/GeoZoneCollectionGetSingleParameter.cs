/*
 * Pairs OFF_Id with GZC_Id; unset ints keep their zero default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
    }
}
