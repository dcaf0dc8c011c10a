/*
 * Carries OFF_Id alone, which stays 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGetAllForExcelExportLineHaulParameter
{
	public int OFF_Id { get; set; }
}
