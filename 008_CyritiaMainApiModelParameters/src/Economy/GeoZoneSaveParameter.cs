/*
 * Wraps one GeoZone instance in mod, which stays null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneSaveParameter
    {
        public GeoZone mod { get; set; }
    }
}
