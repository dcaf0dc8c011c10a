/*
 * Wraps one WebLogonTimeGroup model in mod, null until assigned, and has no OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class WebLogonTimeGroupSaveParameter
	{
		public Cyritia.Main.Model.WebLogonTimeGroup mod { get; set; }
	}
}
