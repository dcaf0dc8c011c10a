/*
 * Holds the OFF_Id and AAA_Id pair; unset values read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ApiAccessGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int AAA_Id { get; set; }
	}
}
