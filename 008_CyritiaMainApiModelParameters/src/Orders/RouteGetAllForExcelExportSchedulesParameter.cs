/*
 * Carries OFF_Id and nothing else, 0 by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGetAllForExcelExportSchedulesParameter
{
	public int OFF_Id { get; set; }
}
