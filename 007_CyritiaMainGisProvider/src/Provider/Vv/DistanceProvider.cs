/*
 * Gets a distance between two addresses from the IVv service, using only their cities, zip codes
 * and the stored OFF_Id; the addresses' coordinates are just copied into the returned pair. It
 * declares that it needs no coordinates and supports no map waypoints, so callers can use it
 * without geocoding first.
 */
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Gis;

namespace Cyritia.Main.GisProvider.Provider.Vv
{
    /// <summary>Distance provider that takes the distance between two addresses from city and zip code.
    /// </summary>
    [ClassAccess(AOB_AccessObject.GeoInformation)]
    public class DistanceProvider : IDistanceProvider
    {
        private int _OFF_Id = 0;

        /// <summary>
        /// Property OFF-Id
        /// </summary>  
        public int OFF_Id
        {
            get
            {
                return _OFF_Id;
            }
            set
            {
                _OFF_Id = value;
            }
        }
        /// <summary>Distance calculation
        /// </summary>
        protected readonly IVv _distanceCalcutator;

        public bool SupportsMapWaypoints => false;

        public bool NeedsCoordinate => false;

        public ILocationProvider LocationProvider { get; set; }

        /// <summary>
        /// Construktor 
        /// </summary>
        /// <param name="distanceCalcutator"></param>
        /// <param name="OFF_Id"></param>
        public DistanceProvider(IVv distanceCalcutator, int OFF_Id)
        {
            _OFF_Id = OFF_Id;
            _distanceCalcutator = distanceCalcutator;
        }

        public CoordinatePair DistanceBetween(Address addressFrom, Address addressTo, DistanceParameters parameters)
        {
            // Coordinates may be null here, since NeedsCoordinate is false, and are passed through
            // unchanged; only Distance.Total is filled.
            return new CoordinatePair(addressFrom.Coordinate, addressTo.Coordinate)
            {
                Distance = new Data.Distance()
                {
                    Total = _distanceCalcutator.DistanceBetween(_OFF_Id, addressFrom.City!, addressTo.City!, addressFrom.ZipCode!, addressTo.ZipCode!)
                }
            };
        }
    }

}
