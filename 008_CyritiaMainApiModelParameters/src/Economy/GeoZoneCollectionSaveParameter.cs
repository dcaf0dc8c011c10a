/*
 * Wraps one GeoZoneCollection instance in mod, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionSaveParameter
    {
        public GeoZoneCollection mod { get; set; }
    }
}
