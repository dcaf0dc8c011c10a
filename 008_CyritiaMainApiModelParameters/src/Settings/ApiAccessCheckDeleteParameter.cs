/*
 * Carries the OFF_Id and AAA_Id pair as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ApiAccessCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int AAA_Id { get; set; }
	}
}
