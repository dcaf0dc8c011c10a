/*
 * Holds OFF_Id, wlg_Id and a wlg_Active flag defaulting to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class WebLogonTimeGroupSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int wlg_Id { get; set; }
		public bool wlg_Active { get; set; }
	}
}
