/*
 * Carries OFF_Id, CIT_Id and the CIT_Name and CIT_ZipCode strings, which are null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CityDistanceSaveCityParameter
	{
		public int OFF_Id { get; set; }
		public int CIT_Id { get; set; }
		public string CIT_Name { get; set; }
		public string CIT_ZipCode { get; set; }
	}
}
