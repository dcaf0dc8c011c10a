/*
 * Has the same single-member shape as the handled parameter: one PrintRequest in prq.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TerminalPrintingSetStartedParameter
{
	public PrintRequest prq { get; set; }
}
