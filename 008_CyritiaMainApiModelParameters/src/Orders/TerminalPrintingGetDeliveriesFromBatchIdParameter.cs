/*
 * Carries OFF_Id and PRQ_BatchId, a single int rather than a list.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TerminalPrintingGetDeliveriesFromBatchIdParameter
{
	public int OFF_Id { get; set; }
	public int PRQ_BatchId { get; set; }
}
