/*
 * Reads a system guid and two token strings from a row, each through Util.CheckForNullString
 * rather than a direct cast.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class CloudApiTokenData : ModelBase
{
	public string SYS_Guid { get; set; }
	public string SYS_Token1 { get; set; }
	public string SYS_Token2 { get; set; }

	public void Load(DataRow dr)
	{
		SYS_Guid = Utility.Util.CheckForNullString(dr["SYS_Guid"]);
		SYS_Token1 = Utility.Util.CheckForNullString(dr["SYS_Token1"]);
		SYS_Token2 = Utility.Util.CheckForNullString(dr["SYS_Token2"]);
	}
}
