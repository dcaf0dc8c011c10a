/*
 * Holds the inputs for route optimization: a shared base with shipments, timing limits, deliveries
 * and routing parameters, a multi-vehicle variant that lists each vehicle's position and operating
 * hours, and a single-vehicle variant with one current position.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.RouteOptimization
{
	public abstract class InputData
	{
        public List<RouteOptimizerShipment> RouteOptimizerShipments { get; set; } = null;
        public List<int> ShipmentIds { get; set; } = null;
		/// <summary>
		/// The default is taken once, in local time, when the object is constructed, unless the
		/// caller assigns another value.
		/// </summary>
		public DateTime CalculationDate { get; set; } = DateTime.Now;
		public bool SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime { get; set; } = false;
		public TimeSpan? NoDeliveryBeforeTime { get; set; } = null;
        public TimeSpan? NoPickupBeforeTime { get; set; } = null;
        public RoutingParameters RoutingParameters { get; set; } = null;
        public List<Delivery> Deliveries { get; set; } = null;
    }

	public class InputDataMulti :
        InputData
	{
		public List<InputVehicleData> Vehicles { get; set; } = null;
        /// <summary>
        /// Declared with new, so it hides the base RoutingParameters: code holding an InputData
        /// reference reads the separate base property, not this one.
        /// </summary>
        public new MultiRoutingParameters RoutingParameters { get; set; }
	}

	public class InputDataSingle :
        InputData
    {
		public SimpleCoordinate? VehicleCurrentPosition { get; set; } = null;
	}

    public struct InputVehicleData
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
		public SimpleCoordinate? VehicleCurrentPosition { get; set; }
		public DateTime? OperatingHoursFrom { get; set; }
		public DateTime? OperatingHoursTo { get; set; }
    }
}
