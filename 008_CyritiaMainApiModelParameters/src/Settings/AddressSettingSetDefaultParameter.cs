/*
 * Holds the OFF_Id and ADS_Id pair; both default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class AddressSettingSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int ADS_Id { get; set; }
	}
}
