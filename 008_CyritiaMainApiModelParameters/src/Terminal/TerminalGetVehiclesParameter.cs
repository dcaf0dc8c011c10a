/*
 * Carries OFF_Id, SUP_Id and a SearchText string, null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetVehiclesParameter
	{
		public int OFF_Id { get; set; }
		public int SUP_Id { get; set; }
		public string SearchText { get; set; }
	}
}
