/*
 * Carries OFF_Id, USR_Id and PSY_Id as settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalGetCurrentScanBatchesParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		public int PSY_Id { get; set; }
	}
}
