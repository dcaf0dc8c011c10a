/*
 * Carries the OFF_Id and CIT_Id pair as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CityDistanceDeleteCityParameter
	{
		public int OFF_Id { get; set; }
		public int CIT_Id { get; set; }
	}
}
