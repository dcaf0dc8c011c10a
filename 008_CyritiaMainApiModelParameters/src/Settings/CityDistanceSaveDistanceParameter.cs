/*
 * Carries OFF_Id, CDI_Id, the two CIT ids of a distance and a nullable CDI_UserDistance, so null
 * differs from 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CityDistanceSaveDistanceParameter
	{
		public int OFF_Id { get; set; }
		public int CDI_Id { get; set; }
		public int CDI_CIT_Id_From { get; set; }
		public int CDI_CIT_Id_To { get; set; }
		public decimal? CDI_UserDistance { get; set; }
	}
}
