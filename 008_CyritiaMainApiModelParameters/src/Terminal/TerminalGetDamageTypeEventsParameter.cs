/*
 * Holds only an OFF_Id, with no validation of any kind.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetDamageTypeEventsParameter
	{
		public int OFF_Id { get; set; }
	}
}
