/*
 * Holds a chat group's id, name and description. Load runs the search-result loader for office, id
 * and name, then reads the description. Every field is cast directly, so a DBNull description
 * throws.
 */
using System.Data;


using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

public class ChatGroup : ModelBase
{
	public int CHG_Id { get; set; }
	public string CHG_Name { get; set; }
	public string CHG_Descr { get; set; }

	public ChatGroup()
	{
		CHG_Name = string.Empty;
		CHG_Descr = string.Empty;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CHG_Id = (int)dr["CHG_Id"];
		CHG_Name = (string)dr["CHG_Name"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		CHG_Id = (int)dr["CHG_Id"];
		CHG_Descr = (string)dr["CHG_Descr"];
	}
}
