/*
 * Reads a version id and its version string from a row, both by direct cast.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class BinaryDataVersion : ModelBase
{
	public int BDV_Id { get; set; }
	public string BDV_Version { get; set; }

	public void Load(DataRow dr)
	{
		BDV_Id = (int)dr["BDV_Id"];
		BDV_Version = (string)dr["BDV_Version"];
	}
}
