/*
 * Holds OFF_Id and an activeOnly flag defaulting to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ApiAccessSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}
}
