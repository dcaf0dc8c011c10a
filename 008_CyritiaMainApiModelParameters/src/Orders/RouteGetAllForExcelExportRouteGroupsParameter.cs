/*
 * Holds just OFF_Id, which is 0 when the caller omits it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGetAllForExcelExportRouteGroupsParameter
{
	public int OFF_Id { get; set; }
}
