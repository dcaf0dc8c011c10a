/*
 * Wraps a single OFF_Id value as a settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
