/*
 * Holds an OFF_Id and a SearchText string that stays null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalResourceSearchParameter
	{
		public int OFF_Id { get; set; }
		public string SearchText { get; set; }
	}
}
