/*
 * Carries the OFF_Id and CNT_Id pair; neither is checked here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ConsignmentTypeCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CNT_Id { get; set; }
	}
}
