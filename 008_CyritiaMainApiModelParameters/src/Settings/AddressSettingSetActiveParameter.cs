/*
 * Carries OFF_Id, ADS_Id and an ADS_Active flag, false when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class AddressSettingSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int ADS_Id { get; set; }
		public bool ADS_Active { get; set; }
	}
}
