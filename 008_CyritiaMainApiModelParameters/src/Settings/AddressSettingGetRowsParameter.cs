/*
 * Carries OFF_Id and ADS_Id; no validation, unset values read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class AddressSettingGetRowsParameter
	{
		public int OFF_Id { get; set; }
		public int ADS_Id { get; set; }
	}
}
