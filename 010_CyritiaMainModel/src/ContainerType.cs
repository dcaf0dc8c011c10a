/*
 * Holds a container type with name, description and code, with its active flag stored in IsActive.
 * LoadAsSearchResult reads the id, name and the default and active flags. Load adds description
 * and code through ToString, so a DBNull there yields an empty string.
 */
using System;
using System.Data;


namespace Cyritia.Main.Model;

public class ContainerType : ModelBase
{
	public int COT_Id { get; set; }
	public string COT_Name { get; set; }
	public string COT_Descr { get; set; }
	public string COT_Code { get; set; }
	public bool COT_Active { get => IsActive; set => IsActive = value; }

	public ContainerType()
	{
		COT_Name = string.Empty;
		COT_Descr = string.Empty;
		COT_Code = string.Empty;
		COT_Active = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		COT_Id = (int)dr["COT_Id"];
		COT_Name = dr["COT_Name"].ToString();
		IsDefault = Convert.ToBoolean(dr["COT_Default"]);
		COT_Active = (bool)dr["COT_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		COT_Descr = dr["COT_Descr"].ToString();
		COT_Code = dr["COT_Code"].ToString();
	}
}
