/*
 * Holds OFF_Id and a lower-case wlg_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class WebLogonTimeGroupGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int wlg_Id { get; set; }
	}
}
