/*
 * Wraps one CapacityType in mod, which stays null unless assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CapacityTypeSaveParameter
	{
		public CapacityType mod { get; set; }
	}
}
