/*
 * Holds only an OFF_Id, which reads 0 when left unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetDamageReasonsParameter
	{
		public int OFF_Id { get; set; }
	}
}
