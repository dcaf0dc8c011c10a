/*
 * Maps a customer category row; LoadAsSearchResult fills the list columns, and Load adds the
 * description on top.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class CustomerCategory : ModelBase
{
	public int CUC_Id { get; set; }

	public string CUC_Name { get; set; }

	public string CUC_Descr { get; set; }

	public bool CUC_Active
	{
		get { return IsActive; }
		set { IsActive = value; }
	}

	public int SortOrder { get; set; }

	public CustomerCategory()
	{
		CUC_Name = string.Empty;
		CUC_Descr = string.Empty;
		CUC_Active = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CUC_Id = (int)dr["CUC_Id"];
		CUC_Name = dr["CUC_Name"].ToString();
		// Convert.ToBoolean is used rather than a cast, so the default column can also hold a
		// number or string such as 1 or "True".
		IsDefault = Convert.ToBoolean(dr["CUC_Default"]);
		CUC_Active = (bool)dr["CUC_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		CUC_Descr = dr["CUC_Descr"].ToString();
	}
}
