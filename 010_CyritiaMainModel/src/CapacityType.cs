/*
 * Holds a capacity type with a name, a sort order and optional volume, area, weight and load meter
 * figures, which can stay null. LoadAsSearchResult reads the id, name, default and active flags.
 * Load adds the four figures.
 */
using System;
using System.Data;

using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

public class CapacityType : ModelBase
{
	public int CAT_Id { get; set; }
	public string CAT_Name { get; set; }
	public decimal? CAT_Volume { get; set; }
	public decimal? CAT_Area { get; set; }
	public decimal? CAT_Weight { get; set; }
	public decimal? CAT_LoadMeter { get; set; }
	public bool CAT_Active
	{
		get => IsActive;
		set => IsActive = value;
	}
	public int SortOrder { get; set; }

	public CapacityType()
	{
		CAT_Name = string.Empty;
		CAT_Area = null;
		CAT_Weight = null;
		CAT_Volume = null;
		CAT_LoadMeter = null;
		CAT_Active = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CAT_Id = (int)dr["CAT_Id"];
		CAT_Name = dr["CAT_Name"].ToString();
		// Convert.ToBoolean accepts more than a boxed bool: a numeric column value of 1 loads as
		// true and 0 as false. The direct cast on the next line needs a real bool.
		IsDefault = Convert.ToBoolean(dr["CAT_Default"]);
		CAT_Active = (bool)dr["CAT_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		CAT_Volume = Util.CheckForNullableDecimal(dr["CAT_Volume"]);
		CAT_Area = Util.CheckForNullableDecimal(dr["CAT_Area"]);
		CAT_Weight = Util.CheckForNullableDecimal(dr["CAT_Weight"]);
		CAT_LoadMeter = Util.CheckForNullableDecimal(dr["CAT_LoadMeter"]);
	}
}
