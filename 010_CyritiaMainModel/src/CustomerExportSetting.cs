/*
 * Maps a customer export setting row: LoadAsSearchResult reads office, id, name and active flag,
 * and Load adds the interval, encoding and transform template.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class CustomerExportSetting : ModelBase
{
	public int CES_Id { get; set; }

	public string CES_Name { get; set; }

	public string CES_Encoding { get; set; }

	public int CES_ExportInterval { get; set; }

	public string CES_TransformTemplate { get; set; }

	public bool CES_Active
	{
		get { return IsActive; }
		set { IsActive = value; }
	}

	/// <summary>
	/// Neither load method fills these two lists, so they stay null until a caller assigns them.
	/// </summary>
	public List<InvoiceExportCollection> InvoiceExportCollections { get; set; }

	public List<InvoiceExportCode> InvoiceExportCodes { get; set; }

	public CustomerExportSetting()
	{
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CES_Id = (int)dr["CES_Id"];
		// A DBNull name throws here, because a cast does not convert it.
		CES_Name = (string)dr["CES_Name"];
		CES_Active = (bool)dr["CES_Active"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		CES_ExportInterval = (int)dr["CES_ExportInterval"];
		CES_Encoding = (string)dr["CES_Encoding"];
		CES_TransformTemplate = (string)dr["CES_TransformTemplate"];
	}
}
