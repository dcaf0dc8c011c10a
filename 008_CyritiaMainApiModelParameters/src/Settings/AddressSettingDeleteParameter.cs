/*
 * Carries the OFF_Id and ADS_Id pair, both plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class AddressSettingDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int ADS_Id { get; set; }
	}
}
