/*
 * Carries the OFF_Id and LCA_Id pair as settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetPackagesFromLoadCarrierParameter
	{
		public int OFF_Id { get; set; }
		public int LCA_Id { get; set; }
	}
}
