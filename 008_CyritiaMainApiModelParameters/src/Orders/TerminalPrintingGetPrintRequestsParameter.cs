/*
 * Carries OFF_Id, PRQ_HUB_Id, PRQ_TPP_Id and an int delay with no unit stated.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TerminalPrintingGetPrintRequestsParameter
{
	public int OFF_Id { get; set; }
	public int PRQ_HUB_Id { get; set; }
	public int PRQ_TPP_Id { get; set; }
	public int delay { get; set; }
}
