/*
 * Carries the OFF_Id and CDI_Id pair; both default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CityDistanceDeleteDistanceParameter
	{
		public int OFF_Id { get; set; }
		public int CDI_Id { get; set; }
	}
}
