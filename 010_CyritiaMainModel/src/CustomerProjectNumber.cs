/*
 * Maps a customer project number row; Load casts office, id, customer and name directly, while the
 * project id goes through Util.CheckForNullInteger instead.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model;

public class CustomerProjectNumber : ModelBase
{
	public int CPN_Id { get; set; }

	public int CPN_CUS_Id { get; set; }

	public int CPN_CPR_Id { get; set; }

	public string CPN_Name { get; set; }

	public CustomerProjectNumber()
	{
		CPN_CUS_Id = 0;
		CPN_CPR_Id = 0;
		CPN_Name = "";
	}

	public void Load(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CPN_Id = (int)dr["CPN_Id"];
		CPN_CUS_Id = (int)dr["CPN_CUS_Id"];
		CPN_CPR_Id = Util.CheckForNullInteger(dr["CPN_CPR_Id"]);
		CPN_Name = (string)dr["CPN_Name"];
	}
}
