/*
 * Wraps one RouteGroup in mod, which is null until set; no separate OFF_Id is carried.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGroupSaveParameter
{
	public RouteGroup mod { get; set; }
}
