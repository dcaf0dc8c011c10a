/*
 * Carries OFF_Id, CNT_Id and a CNT_Active flag, false when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ConsignmentTypeSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int CNT_Id { get; set; }
		public bool CNT_Active { get; set; }
	}
}
