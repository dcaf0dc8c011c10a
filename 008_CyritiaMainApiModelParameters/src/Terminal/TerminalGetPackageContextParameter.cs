/*
 * Carries OFF_Id, DEL_Id, PAC_Id and PSY_Id; each reads 0 unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetPackageContextParameter
	{
		public int OFF_Id { get; set; }
		public int DEL_Id { get; set; }
		public int PAC_Id { get; set; }
		public int PSY_Id { get; set; }
	}
}
