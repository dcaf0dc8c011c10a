/*
 * Gives the road distance between two addresses from their zip codes alone, delegating to an
 * IItella calculator scoped by the OFF_Id the provider was built with. It needs no coordinates and
 * returns null when either zip code is empty. The returned pair has only its total distance
 * filled; travel time is left unset, and any coordinates are passed through as they are.
 */
using System.Text.Json;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Gis;

namespace Cyritia.Main.GisProvider.Provider.Itella
{
    [Model.ClassAccess(AOB_AccessObject.DistanceProvider)]
    public class DistanceProvider : IDistanceProvider
    {

        protected readonly IItella _distanceCalcutator;



        public int OFF_Id { get; set; }
        public bool SupportsMapWaypoints { get { return false; } }
        public bool NeedsCoordinate { get { return false; } }
        public ILocationProvider LocationProvider { get; set; }


        public DistanceProvider(IItella distanceCalcutator, int OFF_Id)
        {
            this.OFF_Id = OFF_Id;
            _distanceCalcutator = distanceCalcutator;
        }

        public CoordinatePair DistanceBetween(Address addressFrom, Address addressTo, DistanceParameters parameters) { 
            if (string.IsNullOrEmpty(addressFrom.ZipCode) || string.IsNullOrEmpty(addressTo.ZipCode))
            {
                return null;
            }



            var cp = new CoordinatePair(addressFrom.Coordinate, addressTo.Coordinate)
            {
                Distance = new Distance
                {
                    Total = _distanceCalcutator.DistanceBetween(OFF_Id, addressFrom.ZipCode, addressTo.ZipCode),
                }
            };


            return cp;
        }
    }
}
