/*
 * Carries OFF_Id, CAT_Id and a CAT_Active flag, false when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CapacityTypeSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int CAT_Id { get; set; }
		public bool CAT_Active { get; set; }
	}
}
