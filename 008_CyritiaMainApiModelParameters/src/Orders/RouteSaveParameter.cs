/*
 * Wraps a Route in mod, which is null until set; there is no OFF_Id field of its own.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteSaveParameter
{
	public Route mod { get; set; }
}
