/*
 * Holds the OFF_Id and DEL_Id pair; unset values read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetCustomerPODRequirementsParameter
	{
		public int OFF_Id { get; set; }
		public int DEL_Id { get; set; }
	}
}
