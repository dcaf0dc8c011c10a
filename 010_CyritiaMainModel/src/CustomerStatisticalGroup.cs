/*
 * Maps a customer statistical group row; LoadAsSearchResult fills the list columns and Load adds
 * the description, which becomes empty rather than failing when the column is DBNull.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class CustomerStatisticalGroup : ModelBase
{
	public int CSG_Id { get; set; }

	public string CSG_Name { get; set; }

	public string CSG_Descr { get; set; }

	public bool CSG_Active
	{
		get { return IsActive; }
		set { IsActive = value; }
	}

	/// <summary>
	/// Neither load method reads SortOrder, so it stays 0 unless set.
	/// </summary>
	public int SortOrder { get; set; }

	public CustomerStatisticalGroup()
	{
		CSG_Name = string.Empty;
		CSG_Descr = string.Empty;
		CSG_Active = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CSG_Id = (int)dr["CSG_Id"];
		CSG_Name = dr["CSG_Name"].ToString();
		IsDefault = Convert.ToBoolean(dr["CSG_Default"]);
		CSG_Active = (bool)dr["CSG_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		CSG_Descr = dr["CSG_Descr"].ToString();
	}
}
