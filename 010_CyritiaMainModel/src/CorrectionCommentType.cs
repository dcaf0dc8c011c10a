/*
 * Holds a correction comment type with name, description, a punish-resource flag and a sort order
 * that Load does not read. Load adds the flag and the description to the search fields.
 */
using System;
using System.Data;


namespace Cyritia.Main.Model;

public class CorrectionCommentType : ModelBase
{
	public int CCT_Id { get; set; }
	public string CCT_Name { get; set; }
	public string CCT_Descr { get; set; }
	public bool CCT_PunishResource { get; set; }
	public bool CCT_Active { get => IsActive; set => IsActive = value; }
	public int SortOrder { get; set; }

	public CorrectionCommentType()
	{
		CCT_Name = string.Empty;
		CCT_Descr = string.Empty;
		CCT_Active = true;
		CCT_PunishResource = false;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CCT_Id = (int)dr["CCT_Id"];
		CCT_Name = dr["CCT_Name"].ToString();
		IsDefault = Convert.ToBoolean(dr["CCT_Default"]);
		CCT_Active = (bool)dr["CCT_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		// Uses Convert.ToBoolean rather than a cast, so a numeric column value such as 1 also
		// loads as true.
		CCT_PunishResource = Convert.ToBoolean(dr["CCT_PunishResource"]);
		CCT_Descr = dr["CCT_Descr"].ToString();
	}
}
