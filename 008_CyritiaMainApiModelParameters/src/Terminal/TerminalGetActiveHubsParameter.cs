/*
 * Holds only an OFF_Id as a plain settable integer.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetActiveHubsParameter
	{
		public int OFF_Id { get; set; }
	}
}
