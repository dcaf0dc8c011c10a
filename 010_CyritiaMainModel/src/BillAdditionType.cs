/*
 * Holds a bill addition type with code, name, description, a tax id, an order value, an include
 * flag and an AccountingRules group that no loader here fills. LoadAsSearchResult reads the list
 * fields and the active and default flags into the inherited IsActive and IsDefault. Load then
 * adds the tax id, description and include flag.
 */
using System.Data;

using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

public class BillAdditionType : ModelBase
{
	public int BAT_Id { get; set; }
	public int BAT_TAX_Id { get; set; }
	public int BAT_Order { get; set; }
	public string BAT_Code { get; set; }
	public string BAT_Name { get; set; }
	public string BAT_Descr { get; set; }
	public bool BAT_Include { get; set; }

	public AccountingRuleGroup AccountingRules { get; set; }

	public BillAdditionType()
	{
		BAT_Code = string.Empty;
		BAT_Name = string.Empty;
		BAT_Descr = string.Empty;
		BAT_Code = string.Empty;
		IsActive = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		BAT_Id = (int)dr["BAT_Id"];
		BAT_Code = (string)dr["BAT_Code"];
		BAT_Name = (string)dr["BAT_Name"];
		IsActive = (bool)dr["BAT_Active"];
		IsDefault = (bool)dr["BAT_Default"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		BAT_TAX_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["BAT_TAX_Id"]);
		BAT_Descr = (string)dr["BAT_Descr"];
		BAT_Include = (bool)dr["BAT_Include"];
	}
}
