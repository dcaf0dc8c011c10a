using System.Data;

namespace Cyritia.Main.Model;

/// <summary>
/// A key/value import setting. Both strings start empty rather than null.
/// </summary>
public class CustomerImportSetting : ModelBase
{
	public int CIS_Id { get; set; }

	public string CIS_Key { get; set; } = string.Empty;

	public string CIS_Value { get; set; } = string.Empty;

	public CustomerImportSetting()
	{
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		// Only the office and id are read here, so a search result carries no key or value.
		OFF_Id = (int)dr["OFF_Id"];
		CIS_Id = (int)dr["CIS_Id"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		CIS_Key = (string)dr["CIS_Key"];
		CIS_Value = (string)dr["CIS_Value"];
	}
}
