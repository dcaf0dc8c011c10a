/*
 * Carries OFF_Id and AAA_Id; nothing checks either value here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ApiAccessDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int AAA_Id { get; set; }
	}
}
