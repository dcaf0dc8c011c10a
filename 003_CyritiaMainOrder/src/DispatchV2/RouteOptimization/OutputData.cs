/*
 * Holds route-optimization results: the shipments, a routing reason and an OptimizationResult,
 * with multi- and single-vehicle subclasses adding no members.
 */
using System.Collections.Generic;
using Cyritia.Main.GisProvider.Data;

namespace Cyritia.Main.Order.DispatchV2.RouteOptimization
{
	public abstract class OutputData
	{
        public List<RouteOptimizerShipment> RouteOptimizerShipments { get; set; } = null;
		public string RoutingReason { get; set; }
		public OptimizationResult Info { get; set; }
	}

	public class OutputDataMulti :
        OutputData
	{
	}

	public class OutputDataSingle :
        OutputData
	{
	}
}
