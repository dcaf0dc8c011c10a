/*
 * Gives the distance between two addresses as a CoordinatePair, with flags for waypoint support
 * and coordinate need and a settable ILocationProvider.
 */
using Cyritia.Main.GisProvider.Data;

namespace Cyritia.Main.GisProvider.Interfaces
{
    public interface IDistanceProvider
    {
        bool SupportsMapWaypoints { get; }
        bool NeedsCoordinate { get; }
        ILocationProvider LocationProvider { get; set; }
       
        CoordinatePair DistanceBetween(Address addressFrom, Address addressTo, DistanceParameters parameters);
    }
}
