/*
 * Defines a geographic service that is initialized with an office id. It bundles pluggable
 * providers for distance, location, single- and multi-vehicle routing and combined transport. On
 * top of these it exposes geocoding, reverse geocoding, distance lookup and shipment optimisation.
 * Several methods clear caches by location, by distance, by provider or for a single GLO_Id.
 */
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Model.Tables;
using System.Collections.Generic;

namespace Cyritia.Main.Common
{
    public interface IGeoService 
    {
        /// <summary>
        /// The three capability flags are read-only, while the five provider properties below are
        /// settable.
        /// </summary>
        bool CanMultiOptimizeShipments { get; }
        bool CanOptimizeShipments { get; }
        bool DistanceCalculatorNeedsCoordinate { get; }
        IDistanceProvider DistanceProvider { get; set; }
        ILocationProvider LocationProvider { get; set; }
        IMultiVehicleRoutingProvider MultiVehicleRoutingProvider { get; set; }
        ISingleVehicleRoutingProvider SingleVehicleRoutingProvider { get; set; }
        ICombinedTransportProvider CombinedTransportProvider { get; set; }

        void Init(int OFF_Id);
        void ClearAddressToCoordinateCacheLocally(int GLO_Id);
        void ClearCaches(GIP_GISProvider GIP_Id);
        void ClearLocationCache();
        void ClearDistanceCache();
        Coordinate GetAddressLocation(Address adr, LocationParameters parameters);
        Address GetAddressFromCoordinate(Coordinate coordinate);
        Distance GetDistance(Address addressFrom, Address addressTo, DistanceParameters parameters);
        /// <summary>
        /// Both optimisation methods take a calculation date, and their dontCompleteParameters flag
        /// defaults to false.
        /// </summary>
        OptimizeShipmentsSingleVehicleResult OptimizeShipments(List<ShipmentCoordinates> shipments, Vehicle vhc, RoutingParameters parameters, System.DateTime calculationDate, bool dontCompleteParameters = false);
        OptimizeShipmentsMultipleVehiclesResult OptimizeShipmentsMultipleVehicles(List<ShipmentCoordinates> shipments, List<Vehicle> vehicles, MultiRoutingParameters parameters, System.DateTime calculationDate, bool dontCompleteParameters = false);
        /// <summary>
        /// Follows the Try pattern: it reports whether a cached distance exists for the coordinate
        /// pair and returns that distance through the out parameter.
        /// </summary>
        bool TryGetDistanceFromCache(CoordinatePair coordinatePair, out Distance cachedDistance);
    }
}
