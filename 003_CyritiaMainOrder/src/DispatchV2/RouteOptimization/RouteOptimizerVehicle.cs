/*
 * Describes one resource that route optimization can assign shipments to. It holds the office id
 * and resource id as public fields, the resource view model, and an operating-hours window or an
 * infinite-hours flag. It also holds optional forced start and stop coordinates and the equipment
 * the resource carries.
 */
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.GisProvider.Data;
using System;

namespace Cyritia.Main.Order.DispatchV2.RouteOptimization
{
    public class RouteOptimizerVehicle
    {
        public int ResourceOFF_Id;
        public int ResourceId;
        public VehicleDriverResourceBaseViewModel? Resource { get; set; }
        public DateTime? OperatingHoursFrom { get; set; }
        public DateTime? OperatingHoursTo { get; set; }
        public bool InfiniteOperatingHours { get; set; }
        public SimpleCoordinate? ForcedStartLocation { get; set; }
        public SimpleCoordinate? ForcedStopLocation { get; set; }
        public string[]? Equipment { get; set; }
    }
}
