/*
 * Holds OFF_Id and AAA_Id with an Up flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ApiAccessChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int AAA_Id { get; set; }
		public bool Up { get; set; }
	}
}
