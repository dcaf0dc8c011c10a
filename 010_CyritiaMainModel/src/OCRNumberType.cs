/*
 * Maps an OCR number type row: LoadAsSearchResult reads id, name and active flag, and Load adds
 * the description. The content list starts empty and neither method fills it.
 */
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model;

public class OCRNumberType : ModelBase
{
	#region Properties

	public int OCR_Id { get; set; }
	public string OCR_Name { get; set; }
	public string OCR_Descr { get; set; }

	public List<OcrNumberTypeContent> OcrNumberTypeContents;

	#endregion

	#region Constructors		

	public OCRNumberType()
	{
		OcrNumberTypeContents = new List<OcrNumberTypeContent>(); 
		OCR_Name = string.Empty;
		OCR_Descr = string.Empty;
		IsActive = true;
	}

	#endregion

	#region Load methods		

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		OCR_Id = (int)dr["OCR_Id"];
		OCR_Name = (string)dr["OCR_Name"];
		// IsActive, inherited from ModelBase, comes from the OCR_Active column and replaces the
		// true set by the constructor.
		IsActive = (bool)dr["OCR_Active"];
	}


	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		OCR_Descr = Util.CheckForNullString(dr["OCR_Descr"]);
	}
	#endregion
}
