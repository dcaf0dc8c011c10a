/*
 * Maps one content row, either through the DataRow constructor, which only calls Load, or by
 * calling Load on an instance made with the empty constructor.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model;

public class OcrNumberTypeContent : ModelBase
{
	#region Properties
	public int OTC_Id { get; set; }
	public int OTC_OCR_Id { get; set; }
	public int OTC_Order { get; set; }
	public int OTC_Type { get; set; }
	public string OTC_Name { get; set; }
	public string OTC_Data { get; set; }
	public int? OTC_Length { get; set; }
	public int? OTC_ModType { get; set; }
	public bool? OTC_FillLeft { get; set; }

	#endregion

	#region Constructors

	public OcrNumberTypeContent()
	{
	}

	public OcrNumberTypeContent(DataRow dr)
	{
		Load(dr);
	}

	#endregion
	#region Load methods		

	public void Load(DataRow dr)
	{
		// OTC_Id, OTC_OCR_Id and OTC_Type are cast directly and throw InvalidCastException on
		// DBNull. OTC_Length and OTC_FillLeft go through Util.CheckForNullableInteger and
		// Util.CheckForNullableBool into nullable properties.
		OTC_Id = (int)dr["OTC_Id"];
		OTC_OCR_Id = (int)dr["OTC_OCR_Id"];
		OTC_Order = Util.CheckForNullInteger(dr["OTC_Order"]);
		OTC_Type = (int)dr["OTC_Type"];
		OTC_Data = Util.CheckForNullString(dr["OTC_Data"]);
		OTC_Length = Util.CheckForNullableInteger(dr["OTC_Length"]);
		OTC_ModType = Util.CheckForNullInteger(dr["OTC_ModType"]);
		OTC_FillLeft = Util.CheckForNullableBool(dr["OTC_FillLeft"]);
	}
	#endregion

}
