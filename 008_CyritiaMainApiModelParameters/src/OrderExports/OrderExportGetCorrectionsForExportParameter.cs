/*
 * Holds a single OFF_Id; an omitted value arrives as the int default 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports;

public class OrderExportGetCorrectionsForExportParameter
{
	public int OFF_Id { get; set; }
}
