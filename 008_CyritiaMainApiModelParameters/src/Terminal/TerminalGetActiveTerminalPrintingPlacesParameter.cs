/*
 * Carries the OFF_Id and HUB_Id pair; both default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetActiveTerminalPrintingPlacesParameter
	{
		public int OFF_Id { get; set; }
		public int HUB_Id { get; set; }
	}
}
