/*
 * Only OFF_Id travels here, as an int that defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGetAllForExcelExportPickupParameter
{
	public int OFF_Id { get; set; }
}
