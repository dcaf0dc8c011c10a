/*
 * Plain parameter holder: an OFF_Id and a single GZZ_Id, which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetGeoZoneZipCodesParameter
    {
        public int OFF_Id { get; set; }
        public int GZZ_Id { get; set; }
    }
}
