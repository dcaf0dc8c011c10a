/*
 * Holds a single OFF_Id int and no other filter.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGetAllForExcelExportGeneralParameter
{
	public int OFF_Id { get; set; }
}
