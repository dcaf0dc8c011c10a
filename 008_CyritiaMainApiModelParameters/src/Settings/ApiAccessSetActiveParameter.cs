/*
 * Carries OFF_Id, AAA_Id and an AAA_Active flag, false when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ApiAccessSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int AAA_Id { get; set; }
		public bool AAA_Active { get; set; }
	}
}
