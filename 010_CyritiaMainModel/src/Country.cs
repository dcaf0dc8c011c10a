/*
 * Holds a country with name, code, alpha-3 and numeric codes, three related ids, an active flag,
 * and lists of road toll groupings and routing attributes. Both lists are created empty and are
 * not filled by Load. LoadAsSearchResult reads the fields a list needs; Load adds the code and the
 * related ids.
 */
using System;
using System.Collections.Generic;
using System.Data;


using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

public class Country : ModelBase
{
	public int COU_Id { get; set; }
	public string COU_Name { get; set; }
	public string COU_Code { get; set; }
	public string COU_Alpha3 { get; set; }
	public string COU_Numeric { get; set; }
	public int COU_ADF_Id { get; set; }
	public int COU_ACO_Id { get; set; }
	public int COU_TAX_Id { get; set; }
	public bool COU_Active { get => IsActive; set => IsActive = value; }
	public int SortOrder { get; set; }

	public List<RoadTollGrouping> RoadTollGroupings { get; set; }
	public List<RoutingAttribute> RoutingAttributes { get; set; }

	public Country()
	{
		COU_Name = string.Empty;
		COU_Code = string.Empty;
		COU_Active = true;

		RoadTollGroupings = new List<RoadTollGrouping>();
		RoutingAttributes = new List<RoutingAttribute>();
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		// Here the id goes through Util.CheckForNullInteger, while COU_ADF_Id in Load is cast
		// directly and so must not be DBNull.
		COU_Id = Util.CheckForNullInteger(dr["COU_Id"]);
		IsDefault = Convert.ToBoolean(dr["COU_Default"]);
		COU_Name = dr["COU_Name"].ToString();
		COU_Numeric = dr["COU_Numeric"].ToString();
		COU_Alpha3 = dr["COU_Alpha3"].ToString();
		COU_Active = (bool)dr["COU_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		COU_Code = dr["COU_Code"].ToString();
		COU_ADF_Id = (int)dr["COU_ADF_Id"];
		COU_ACO_Id = Util.CheckForNullInteger(dr["COU_ACO_Id"]);
		COU_TAX_Id = Util.CheckForNullInteger(dr["COU_TAX_Id"]);
	}
}
