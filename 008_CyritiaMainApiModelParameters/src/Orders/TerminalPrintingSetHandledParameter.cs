/*
 * Wraps a PrintRequest as prq, the same shape as the delete and started parameters.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TerminalPrintingSetHandledParameter
{
	public PrintRequest prq { get; set; }
}
