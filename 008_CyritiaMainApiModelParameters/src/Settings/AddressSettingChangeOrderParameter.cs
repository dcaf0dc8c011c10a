/*
 * Holds OFF_Id and ADS_Id with an Up flag that is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class AddressSettingChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int ADS_Id { get; set; }
		public bool Up { get; set; }
	}
}
