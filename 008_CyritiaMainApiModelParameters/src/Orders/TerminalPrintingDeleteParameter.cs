/*
 * Wraps a PrintRequest in prq; no OFF_Id travels separately.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TerminalPrintingDeleteParameter
{
	public PrintRequest prq { get; set; }
}
