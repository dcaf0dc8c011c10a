/*
 * Vehicle input handed to the single- and multi-vehicle routing providers. It holds optional
 * current, forced start and forced stop locations, plus absolute or relative operating hours. It
 * also carries already assigned shipments, driving and service time factors, category, capacities,
 * equipment and dimensions.
 */
using Cyritia.Main;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.GisProvider.Data
{
    public class Vehicle
    {
        public int Id { get; set; }
        public SimpleCoordinate? CurrentLocation { get; set; }
        public SimpleCoordinate? ForcedStartLocation { get; set; }
        public SimpleCoordinate? ForcedStopLocation { get; set; }
        public DateTime? OperatingHoursFrom { get; set; }
        public DateTime? OperatingHoursTo { get; set; }
        public bool InfiniteOperatingHours { get; set; } = false;
        public int RelativeOperatingHoursFrom { get; set; } = 0;
        public int RelativeOperatingHoursTo { get; set; } = 0;
        public int DriveTimeFromStartingLocation { get; set; }
        /// <summary>
        /// This has no initializer, so it stays null unless a caller sets it. The same holds for
        /// Capacities, Equipment and VehicleDimensions.
        /// </summary>
        public List<ShipmentCoordinates> AlreadyAssignedShipments { get; set; }
        public decimal DrivingFactor { get; set; }
        public decimal ServiceTimeFactor { get; set; }
        public int VehicleCategory { get; set; } = 0;
        public int[] Capacities { get; set; }
        public string[] Equipment { get; set; }
        public VehicleDimensions VehicleDimensions { get; set; }
    }
}
