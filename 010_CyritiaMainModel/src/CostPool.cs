/*
 * Holds a cost pool with name, description, an active flag kept in IsActive, and a sort order that
 * no loader here sets. LoadAsSearchResult reads the office, id, name and the default and active
 * flags. Load adds the description, which is empty when the column is DBNull.
 */
using System;
using System.Data;


namespace Cyritia.Main.Model;

public class CostPool : ModelBase
{
	public int CCP_Id { get; set; }
	public string CCP_Name { get; set; }
	public string CCP_Descr { get; set; }
	public bool CCP_Active { get => IsActive; set => IsActive = value; }
	public int SortOrder { get; set; }

	public CostPool()
	{
		CCP_Name = string.Empty;
		CCP_Descr = string.Empty;
		CCP_Active = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CCP_Id = (int)dr["CCP_Id"];
		CCP_Name = dr["CCP_Name"].ToString();
		IsDefault = Convert.ToBoolean(dr["CCP_Default"]);
		CCP_Active = (bool)dr["CCP_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		CCP_Descr = dr["CCP_Descr"].ToString();
	}
}
