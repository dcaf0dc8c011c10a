/*
 * Maps a customer project row with its address, contact and invoicing fields. The constructor sets
 * every text to empty and marks the project active. LoadAsSearchResult reads the columns a list
 * needs, and Load calls it first before reading the remaining ids, address and contact columns.
 * The default and active flags are kept in the base class's IsDefault and IsActive, not in fields
 * of their own.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model;

public class CustomerProject : ModelBase
{
	public int CPR_Id { get; set; }

	public int CPR_CUS_Id { get; set; }

	public int CPR_PLI_Id { get; set; }

	public int CPR_COU_Id { get; set; }

	public int CPR_CII_Id { get; set; }

	public int CPR_IPC_Id { get; set; }

	public int CPR_ITS_Id { get; set; }

	public string CPR_Name { get; set; }

	public string CPR_Code { get; set; }

	public string CPR_Descr { get; set; }

	public string CPR_Company { get; set; }

	public string CPR_AddrLine1 { get; set; }

	public string CPR_AddrLine2 { get; set; }

	public string CPR_AddrLine3 { get; set; }

	public string CPR_Street { get; set; }

	public string CPR_StreetNo { get; set; }

	public string CPR_ZipCode { get; set; }

	public string CPR_City { get; set; }

	public string CPR_State { get; set; }

	public string CPR_EntreCode { get; set; }

	public string CPR_Phone1 { get; set; }

	public string CPR_Phone2 { get; set; }

	public string CPR_FaxNo { get; set; }

	public string CPR_EmailAddress { get; set; }

	public string CPR_InvRef { get; set; }

	/// <summary>
	/// Reading or writing CPR_Default goes straight to IsDefault, so both names always agree.
	/// </summary>
	public bool CPR_Default
	{
		get { return IsDefault; }
		set { IsDefault = value; }
	}

	public bool CPR_Active
	{
		get { return IsActive; }
		set { IsActive = value; }
	}

	/// <summary>
	/// Neither load method fills AccountingRules; it stays null until assigned.
	/// </summary>
	public AccountingRuleGroup AccountingRules { get; set; }

	/// <summary>
	/// CPR_COU_Id is not set here and starts at 0 like any int property.
	/// </summary>
	public CustomerProject()
	{
		CPR_CUS_Id = 0;
		CPR_PLI_Id = 0;
		CPR_CII_Id = 0;
		CPR_IPC_Id = 0;
		CPR_ITS_Id = 0;
		CPR_Name = "";
		CPR_Code = "";
		CPR_Descr = "";
		CPR_Company = "";
		CPR_AddrLine1 = "";
		CPR_AddrLine2 = "";
		CPR_AddrLine3 = "";
		CPR_Street = "";
		CPR_StreetNo = "";
		CPR_ZipCode = "";
		CPR_City = "";
		CPR_State = "";
		CPR_EntreCode = "";
		CPR_Phone1 = "";
		CPR_Phone2 = "";
		CPR_FaxNo = "";
		CPR_EmailAddress = "";
		CPR_InvRef = "";
		CPR_Active = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CPR_Id = (int)dr["CPR_Id"];
		CPR_CUS_Id = (int)dr["CPR_CUS_Id"];
		CPR_Name = (string)dr["CPR_Name"];
		CPR_Code = (string)dr["CPR_Code"];
		CPR_Descr = (string)dr["CPR_Descr"];
		CPR_Default = (bool)dr["CPR_Default"];
		CPR_Active = (bool)dr["CPR_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		CPR_PLI_Id = Util.CheckForNullInteger(dr["CPR_PLI_Id"]);
		// Unlike the neighbouring foreign ids, this one is cast directly, so a DBNull value throws
		// InvalidCastException.
		CPR_COU_Id = (int)dr["CPR_COU_Id"];
		CPR_CII_Id = Util.CheckForNullInteger(dr["CPR_CII_Id"]);
		CPR_IPC_Id = Util.CheckForNullInteger(dr["CPR_IPC_Id"]);
		CPR_ITS_Id = Util.CheckForNullInteger(dr["CPR_ITS_Id"]);
		// These string casts throw on DBNull, so each of these columns must hold text, even if
		// only an empty string.
		CPR_Company = (string)dr["CPR_Company"];
		CPR_Street = (string)dr["CPR_Street"];
		CPR_StreetNo = (string)dr["CPR_StreetNo"];
		CPR_ZipCode = (string)dr["CPR_ZipCode"];
		CPR_City = (string)dr["CPR_City"];
		CPR_State = (string)dr["CPR_State"];
		CPR_EntreCode = (string)dr["CPR_EntreCode"];
		CPR_Phone1 = (string)dr["CPR_Phone1"];
		CPR_Phone2 = (string)dr["CPR_Phone2"];
		CPR_FaxNo = (string)dr["CPR_FaxNo"];
		CPR_EmailAddress = (string)dr["CPR_EmailAddress"];
		CPR_InvRef = (string)dr["CPR_InvRef"];
		CPR_AddrLine1 = (string)dr["CPR_AddrLine1"];
		CPR_AddrLine2 = (string)dr["CPR_AddrLine2"];
		CPR_AddrLine3 = (string)dr["CPR_AddrLine3"];
	}
}
