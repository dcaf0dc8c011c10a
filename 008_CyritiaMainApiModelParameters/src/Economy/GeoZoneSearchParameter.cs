/*
 * Carries OFF_Id, GZC_Id and an activeOnly flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneSearchParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
