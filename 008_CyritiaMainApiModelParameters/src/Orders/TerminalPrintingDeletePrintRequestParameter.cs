/*
 * Holds OFF_Id and PRQ_Id, both ints that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TerminalPrintingDeletePrintRequestParameter
{
	public int OFF_Id { get; set; }
	public int PRQ_Id { get; set; }
}
