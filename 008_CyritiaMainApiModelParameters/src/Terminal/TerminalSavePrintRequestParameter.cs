/*
 * Wraps one PrintRequest in prq, which stays null unless assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalSavePrintRequestParameter
	{
		public PrintRequest prq { get; set; }
	}
}
