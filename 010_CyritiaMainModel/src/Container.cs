/*
 * Holds a container: COT and COU ids, name, code, description, company, three address lines,
 * street, street number, zip code, city, state, an optional service date, an active flag mirrored
 * onto IsActive, and an AccountingRules group that no loader here fills. LoadAsSearchResult reads
 * the office, id, name and active flag. Load calls it and then adds the remaining columns.
 */
using System;
using System.Data;


using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

public class Container : ModelBase
{
	public int CON_Id { get; set; }
	public int CON_COT_Id { get; set; }
	public int CON_COU_Id { get; set; }
	public string CON_Name { get; set; }
	public string CON_Code { get; set; }
	public string CON_Descr { get; set; }
	public string CON_Company { get; set; }
	public string CON_AddrLine1 { get; set; }
	public string CON_AddrLine2 { get; set; }
	public string CON_AddrLine3 { get; set; }
	public string CON_Street { get; set; }		// Gata
	public string CON_StreetNo { get; set; }	// Gatunummer
	public string CON_ZipCode { get; set; }
	public string CON_City { get; set; }
	public string CON_State { get; set; }
	public DateTime? CON_ServiceDate { get; set; }
	public bool CON_Active { get => IsActive; set => IsActive = value; }
	public AccountingRuleGroup AccountingRules { get; set; }
	
	/// <summary>
	/// Every text field starts as an empty string except CON_Code, which stays null until Load sets
	/// it.
	/// </summary>
	public Container()
	{
		CON_Name = string.Empty;
		CON_Descr = string.Empty;
		CON_Company = string.Empty;
		CON_AddrLine1 = string.Empty;
		CON_AddrLine2 = string.Empty;
		CON_AddrLine3 = string.Empty;
		CON_Street = string.Empty;
		CON_StreetNo = string.Empty;
		CON_ZipCode = string.Empty;
		CON_City = string.Empty;
		CON_State = string.Empty;
		CON_Active = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CON_Id = (int)dr["CON_Id"];
		CON_Name = dr["CON_Name"].ToString();
		CON_Active = (bool)dr["CON_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		CON_COT_Id = Util.CheckForNullInteger(dr["CON_COT_Id"]);
		CON_COU_Id = Util.CheckForNullInteger(dr["CON_COU_Id"]);
		// Text columns go through ToString, so a DBNull becomes an empty string and never throws.
		// Only the ids and the service date go through Util helpers.
		CON_Code = dr["CON_Code"].ToString();
		CON_Descr = dr["CON_Descr"].ToString();
		CON_Company = dr["CON_Company"].ToString();
		CON_AddrLine1 = dr["CON_AddrLine1"].ToString();
		CON_AddrLine2 = dr["CON_AddrLine2"].ToString();
		CON_AddrLine3 = dr["CON_AddrLine3"].ToString();
		CON_Street = dr["CON_Street"].ToString();
		CON_StreetNo = dr["CON_StreetNo"].ToString();
		CON_ZipCode = dr["CON_ZipCode"].ToString();
		CON_City = dr["CON_City"].ToString();
		CON_State = dr["CON_State"].ToString();
		CON_ServiceDate = Util.CheckForNullableDate(dr["CON_ServiceDate"]);
	}
}
