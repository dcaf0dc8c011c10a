/*
 * Maps a customer invoice interval row; the constructor starts it active with empty texts,
 * LoadAsSearchResult reads the list columns including order and default flag, and Load adds the
 * description.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class CustomerInvoiceInterval : ModelBase
{
	public int CII_Id { get; set; }

	public int CII_Order { get; set; }

	public string CII_Name { get; set; }

	public string CII_Descr { get; set; }

	public bool CII_Active
	{
		get { return IsActive; }
		set { IsActive = value; }
	}

	public CustomerInvoiceInterval()
	{
		CII_Name = string.Empty;
		CII_Descr = string.Empty;
		IsActive = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CII_Id = (int)dr["CII_Id"];
		CII_Name = (string)dr["CII_Name"];
		CII_Order = (int)dr["CII_Order"];
		CII_Active = (bool)dr["CII_Active"];
		// Convert.ToBoolean also accepts numeric or string values, unlike the casts above.
		IsDefault = Convert.ToBoolean(dr["CII_Default"]);
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		CII_Name = (string)dr["CII_Name"];
		CII_Descr = (string)dr["CII_Descr"];
	}
}
