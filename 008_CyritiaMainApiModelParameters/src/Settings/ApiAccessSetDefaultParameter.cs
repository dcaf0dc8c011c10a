/*
 * Holds the OFF_Id and AAA_Id pair as settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ApiAccessSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int AAA_Id { get; set; }
	}
}
