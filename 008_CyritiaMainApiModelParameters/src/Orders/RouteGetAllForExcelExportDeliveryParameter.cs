/*
 * Only OFF_Id is carried, defaulting to 0 when omitted.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGetAllForExcelExportDeliveryParameter
{
	public int OFF_Id { get; set; }
}
