/*
 * Holds the OFF_Id and DEL_Id pair; both default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetMatchingConsolidationForInscanParameter
	{
		public int OFF_Id { get; set; }
		public int DEL_Id { get; set; }
	}
}
