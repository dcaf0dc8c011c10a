/*
 * Declares route-optimization helpers in several groups: comparing addresses and pickup positions,
 * and finding home, fall-back and current positions for employees, vehicles, offices and
 * resources. It also covers reading equipment and delivery options, and sending start and done
 * dispatch messages. The interface holds no state of its own; each call takes the ids or view
 * models it needs. Most of the position lookups return a nullable SimpleCoordinate, so callers
 * must handle the case where no location comes back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;

namespace Cyritia.Main.Order.DispatchV2.RouteOptimization
{
    public interface IRouteOptimizerHelper
    {
        bool AreAddressesEqual(AddressViewModel x, AddressViewModel y);

        bool ArePickupPositionsEqual(RouteOptimizerShipment shi, RouteOptimizerShipment firstShi);

        /// <summary>
        /// Takes the caller's StringBuilder along with a four-int tuple and returns void.
        /// </summary>
        void BuildShipmentLogMessage(System.Text.StringBuilder sb, ShipmentViewModel shi, Tuple<int, int, int, int> times,
            RouteOptimizerShipment shires, bool isSender);

        string[] ConvertToStringArray (string equipment);

        void FixIndexes(List<RouteOptimizerShipment> sameposList, bool reversePickuporder);

        SimpleCoordinate? GetEmployeeFallBackLocation(int OFF_Id, int EMP_Id);

        SimpleCoordinate? GetEmployeeHomeLocation(int OFF_Id, int EMP_Id);

        string[] GetEquipment(RoutingParameters routingParams, RouteOptimizerVehicle routingVehicle);

        /// <summary>
        /// A general form of the fall-back lookups. It is keyed by a
        /// RoutingAttributesCacheImplementation.CacheTypes value and a single Id instead of a typed
        /// EMP_Id or VHC_Id.
        /// </summary>
        SimpleCoordinate? GetFallBackLocation(Cyritia.Main.Common.RoutingAttributesCacheImplementation.CacheTypes type, int OFF_Id, int Id);

        /// <summary>
        /// Returns a nullable DateTime, so callers must handle a null result from an
        /// OptimizationResult.
        /// </summary>
        DateTime? GetLastEta(OptimizationResult outputInfo, DateTime calculationDateTime);

        SimpleCoordinate? GetOfficeFallBackLocation(int OFF_Id);

        List<DeliveryOption> GetResourceDeliveryOptions(int OFF_Id, int VHT_Id, int VHC_Id);

        SimpleCoordinate? GetResourceFallBackLocation(CacheData.VehicleDriverResourceBaseViewModel resource);

        SimpleCoordinate? GetResourceHomeLocation(CacheData.VehicleDriverResourceBaseViewModel resource);

        /// <summary>
        /// Accepts a nullable RoutingParameters.RoutingModes and maps it to the separate
        /// OptimizationReport.RoutingModes enum, so null is a valid input here.
        /// </summary>
        OptimizationReport.RoutingModes GetRoutingMode(RoutingParameters.RoutingModes? mode);

        (DateTime? StartOfficeTime, DateTime? EndOfficeTime) GetScheduledStartAndEndtimesForDate(CacheData.VehicleDriverResourceBaseViewModel resource, DateTime calculationDate);

        int GetSecondsToSpare(List<ShipmentCoordinates> routedShipments);

        string[] GetVehicleEquipment(int OFF_Id, int VHT_Id, int VHC_Id);

        SimpleCoordinate? GetVehicleFallBackLocation(int OFF_Id, int VHC_Id);

        SimpleCoordinate? GetVehicleHomeLocation(int OFF_Id, int VHC_Id);

        /// <summary>
        /// Unlike the nullable coordinate lookups, this returns a RouteOptimizer.ResourcePosition
        /// and GetVehicleOfflinePosition returns a Coordinate; neither is declared with a question
        /// mark.
        /// </summary>
        RouteOptimizer.ResourcePosition GetVehicleLocation(CacheData.VehicleDriverResourceBaseViewModel routingVehicle);

        Coordinate GetVehicleOfflinePosition(CacheData.VehicleDriverResourceBaseViewModel resource);

        List<int> GetVehicleRegion(CacheData.VehicleViewModel vhc);

        bool IsVehicleOnline(CacheData.VehicleDriverResourceBaseViewModel resource);

        void SendOptimizationDoneDispatchMessage(CacheData.VehicleViewModel vhc, RoutingParameters routeParams, OptimizationResult outputInfo, DateTime calculationDateTime);

        /// <summary>
        /// The done message has two variants: one that takes an OptimizationResult and this one
        /// without it. The start message below takes a non-nullable RoutingModes.
        /// </summary>
        void SendOptimizationDoneNullOutputDispatchMessage(CacheData.VehicleViewModel vhc, RoutingParameters routeParams, DateTime calculationDateTime);

        void SendOptimizationStartDispatchMessage(CacheData.VehicleViewModel vhc, RoutingParameters.RoutingModes mode, DateTime calculationDateTime);

        bool ShouldVehicleBeOnline(CacheData.VehicleViewModel vehicle, DateTime calculationDate);
    }
}
