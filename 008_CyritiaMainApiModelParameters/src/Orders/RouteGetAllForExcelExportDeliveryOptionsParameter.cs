/*
 * Carries nothing but OFF_Id, an int that is 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGetAllForExcelExportDeliveryOptionsParameter
{
	public int OFF_Id { get; set; }
}
