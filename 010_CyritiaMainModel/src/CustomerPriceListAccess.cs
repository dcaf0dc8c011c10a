/*
 * Maps a row linking a customer to a price list; Load casts the office id directly, so DBNull
 * there throws, and reads the other ids through Util.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model;

public class CustomerPriceListAccess : ModelBase
{
	public int CPA_Id { get; set; }

	public int CPA_PLI_Id { get; set; }

	public int CPA_CUS_Id { get; set; }

	public void Load(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CPA_Id = Util.CheckForNullInteger(dr["CPA_Id"]);
		CPA_PLI_Id = Util.CheckForNullInteger(dr["CPA_PLI_Id"]);
		CPA_CUS_Id = Util.CheckForNullInteger(dr["CPA_CUS_Id"]);
	}
}
