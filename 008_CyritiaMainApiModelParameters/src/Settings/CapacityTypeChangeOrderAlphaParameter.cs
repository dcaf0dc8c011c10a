/*
 * Holds an OFF_Id and a falling flag, false by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CapacityTypeChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
