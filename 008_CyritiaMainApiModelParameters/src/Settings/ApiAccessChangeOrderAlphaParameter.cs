/*
 * Holds an OFF_Id and a falling flag, false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ApiAccessChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
