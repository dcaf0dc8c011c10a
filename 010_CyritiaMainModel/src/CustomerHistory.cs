/*
 * Maps one customer change-history row; Load reads the ids through Util helpers and splits the
 * comma-separated change text into one line per change.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model;

public class CustomerHistory : ModelBase
{
	public int CUH_Id { get; set; }

	public int CUH_CUS_Id { get; set; }

	public int CUH_USR_Id { get; set; }

	public string CUH_Change { get; set; }

	public DateTime? CUH_Date { get; set; }

	public int CUH_EMP_Id { get; set; }

	public int CUH_EMP_OFF_Id { get; set; }

	public string CUH_Name { get; set; }

	public void Load(DataRow dr)
	{
		OFF_Id = Util.CheckForNullInteger(dr["OFF_Id"]);
		CUH_Id = Util.CheckForNullInteger(dr["CUH_Id"]);
		CUH_CUS_Id = Util.CheckForNullInteger(dr["CUH_CUS_Id"]);
		CUH_USR_Id = Util.CheckForNullInteger(dr["CUH_USR_Id"]);
		CUH_EMP_Id = Util.CheckForNullInteger(dr["CUH_EMP_Id"]);
		CUH_EMP_OFF_Id = Util.CheckForNullInteger(dr["CUH_EMP_OFF_Id"]);
		CUH_Name = dr["CUH_Name"].ToString();
		CUH_Change = dr["CUH_Change"].ToString();
		// Each ", " becomes a line break, so "Name, City" shows as two lines; a comma with no
		// space after it stays.
		CUH_Change = CUH_Change.Replace(", ", "\n");
		CUH_Date = Util.CheckForNullableDate(dr["CUH_Date"]);
	}
}
