/*
 * Maps one file-list row into id, name, size, date and folder. Each column is cast directly, so a
 * DBNull in any of them makes Load throw.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model;

public class BinaryDataFileFileListFile : ModelBase
{
	public int BDF_Id { get; set; }
	public string BDF_FileName { get; set; }
	public int BDF_Size { get; set; }
	public DateTime BDF_Date { get; set; }
	public string BDC_Folder { get; set; }

	public void Load(DataRow dr)
	{
		BDF_Id = (int)dr["BDF_Id"];
		BDF_FileName = (string)dr["BDF_FileName"];
		BDF_Size = (int)dr["BDF_Size"];
		BDF_Date = (DateTime)dr["BDF_Date"];
		BDC_Folder = (string)dr["BDC_Folder"];
	}
}
