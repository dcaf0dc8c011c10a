/*
 * Holds one import definition read from a database row: name, encoding, a transform template, row
 * and field separators, text qualifier, data terminator, selector pattern and two flags.
 * LoadAsSearchResult fills only the office id, the id and the name, which is enough for a result
 * list. Load calls it first and then fills the rest, so a full load always includes the search
 * fields.
 */
using System.Data;

using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

public class BillAdditionImport : ModelBase
{
	public int BAI_Id { get; set; }
	public int BAI_BAT_Id { get; set; }
	public int BAI_BAF_Id { get; set; }
	public string BAI_Name { get; set; }
	public string BAI_Encoding { get; set; }
	public string BAI_TransformTemplate { get; set; }
	public string BAI_RowSeparator { get; set; }
	public string BAI_FieldSeparator { get; set; }
	public string BAI_TextQualifier { get; set; }
	public string BAI_DataTerminator { get; set; }
	public string BAI_SelectorPattern { get; set; }
	public bool BAI_SkipFirstRow { get; set; }
	public bool BAI_Multiline { get; set; }

	/// <summary>
	/// A new definition starts active, with encoding UTF-8 and empty separator and pattern strings.
	/// BAI_TransformTemplate is not set here and stays null until Load runs.
	/// </summary>
	public BillAdditionImport()
	{
		BAI_Name = string.Empty;
		BAI_Encoding = "UTF-8";
		BAI_RowSeparator = string.Empty;
		BAI_FieldSeparator = string.Empty;
		BAI_TextQualifier = string.Empty;
		BAI_DataTerminator = string.Empty;
		BAI_SelectorPattern = string.Empty;
		IsActive = true;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		BAI_Id = (int)dr["BAI_Id"];
		BAI_Name = (string)dr["BAI_Name"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		BAI_BAT_Id = Util.CheckForNullInteger(dr["BAI_BAT_Id"]);
		BAI_BAF_Id = Util.CheckForNullInteger(dr["BAI_BAF_Id"]);
		BAI_Encoding = (string)dr["BAI_Encoding"];
		BAI_TransformTemplate = Util.CheckForNullableString(dr["BAI_TransformTemplate"]);
		BAI_RowSeparator = Util.CheckForNullableString(dr["BAI_RowSeparator"]);
		BAI_FieldSeparator = Util.CheckForNullableString(dr["BAI_FieldSeparator"]);
		BAI_TextQualifier = Util.CheckForNullableString(dr["BAI_TextQualifier"]);
		BAI_DataTerminator = Util.CheckForNullableString(dr["BAI_DataTerminator"]);
		BAI_SelectorPattern = Util.CheckForNullableString(dr["BAI_SelectorPattern"]);
		BAI_SkipFirstRow = (bool)dr["BAI_SkipFirstRow"];
		BAI_Multiline = (bool)dr["BAI_Multiline"];
	}
}
