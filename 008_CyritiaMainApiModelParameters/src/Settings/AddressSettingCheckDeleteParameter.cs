/*
 * Carries the OFF_Id and ADS_Id pair; either reads 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class AddressSettingCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int ADS_Id { get; set; }
	}
}
