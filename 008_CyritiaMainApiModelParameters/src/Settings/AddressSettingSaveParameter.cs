/*
 * Wraps a single AddressSetting in mod, which stays null unless assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class AddressSettingSaveParameter
	{
		public AddressSetting mod { get; set; }
	}
}
