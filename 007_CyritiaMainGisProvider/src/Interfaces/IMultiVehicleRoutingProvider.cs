/*
 * Plans shipments across a list of vehicles in one call, taking routing parameters and the date to
 * calculate for.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.GisProvider.Data;

namespace Cyritia.Main.GisProvider.Interfaces
{
    public interface IMultiVehicleRoutingProvider
    {
        OptimizeShipmentsMultipleVehiclesResult OptimizeShipmentsMultipleVehicles(List<ShipmentCoordinates> shipments, List<Vehicle> vehicles, MultiRoutingParameters parameters, DateTime calculationDate);
    }
}
