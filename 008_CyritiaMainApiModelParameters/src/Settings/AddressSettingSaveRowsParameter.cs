/*
 * Pairs an ADS_Id with a list of AddressSettingRow models that is null unless assigned.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class AddressSettingSaveRowsParameter
	{
		public IList<AddressSettingRow> models { get; set; }
		public int ADS_Id { get; set; }
	}
}
