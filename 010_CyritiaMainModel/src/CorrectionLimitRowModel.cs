/*
 * Carries two optional limits and a USR id read from a row whose columns have an ICL_ prefix that
 * the properties drop. The class does not derive from ModelBase, so it declares OFF_Id itself.
 */
using System.Data;

using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

public class CorrectionLimitRowModel
{
	public int OFF_Id { get; set; }
	public int USR_Id { get; set; }
	public decimal? CorrectionMax { get; set; }
	public decimal? PeriodMax { get; set; }
	
	public CorrectionLimitRowModel()
	{
	}

	public CorrectionLimitRowModel(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		USR_Id = Util.CheckForNullInteger(dr["ICL_USR_Id"]);
		CorrectionMax = Util.CheckForNullableDecimal(dr["ICL_CorrectionMax"]);
		PeriodMax = Util.CheckForNullableDecimal(dr["ICL_PeriodMax"]);
	}
}
