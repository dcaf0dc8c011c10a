/*
 * Only OFF_Id travels here, and it is 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports;

public class OrderExportGetExportSettingsParameter
{
	public int OFF_Id { get; set; }
}
