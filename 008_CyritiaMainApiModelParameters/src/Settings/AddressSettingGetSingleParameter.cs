/*
 * Holds the OFF_Id and ADS_Id pair as two settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class AddressSettingGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int ADS_Id { get; set; }
	}
}
