/*
 * Holds OFF_Id and CNT_Id with an Up flag, false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ConsignmentTypeChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int CNT_Id { get; set; }
		public bool Up { get; set; }
	}
}
