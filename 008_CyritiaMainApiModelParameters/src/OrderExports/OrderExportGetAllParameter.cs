/*
 * Carries only OFF_Id, an int that stays 0 when the caller leaves it unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports;

public class OrderExportGetAllParameter
{
	public int OFF_Id { get; set; }
}
