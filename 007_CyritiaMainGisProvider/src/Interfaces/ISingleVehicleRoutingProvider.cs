/*
 * The single-vehicle counterpart of IMultiVehicleRoutingProvider: one Vehicle receives all the
 * given shipments, planned with RoutingParameters for a calculation date.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.GisProvider.Data;

namespace Cyritia.Main.GisProvider.Interfaces
{
    public interface ISingleVehicleRoutingProvider
    {
        ///<summary>
        ///Optimizes the route
        /// Returns <see cref="OptimizeShipmentsSingleVehicleResult"/>.
        ///</summary>
        OptimizeShipmentsSingleVehicleResult OptimizeShipments(List<ShipmentCoordinates> shipments, Vehicle vhc, RoutingParameters parameters, DateTime calculationDate);
    }
}
