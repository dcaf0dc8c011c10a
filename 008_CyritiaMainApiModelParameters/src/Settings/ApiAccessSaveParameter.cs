/*
 * Wraps one ApiAccess in mod, which stays null unless assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ApiAccessSaveParameter
	{
		public ApiAccess mod { get; set; }
	}
}
