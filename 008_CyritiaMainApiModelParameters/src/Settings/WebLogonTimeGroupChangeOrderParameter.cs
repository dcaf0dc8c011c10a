/*
 * Holds OFF_Id, WLG_Id and an Up flag defaulting to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class WebLogonTimeGroupChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int WLG_Id { get; set; }
		public bool Up { get; set; }
	}
}
