/*
 * Links a CGM_USR_Id to a CGM_CHG_Id under its own member id. LoadAsSearchResult reads only that
 * member id; Load reads it again along with both link ids.
 */
using System.Data;


using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

public class ChatGroupMember : ModelBase
{
	public int CGM_Id { get; set; }
	public int CGM_CHG_Id { get; set; }
	public int CGM_USR_Id { get; set; }

	public ChatGroupMember()
	{
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		CGM_Id = (int)dr["CGM_Id"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		CGM_Id = (int)dr["CGM_Id"];
		CGM_CHG_Id = (int)dr["CGM_CHG_Id"];
		CGM_USR_Id = (int)dr["CGM_USR_Id"];
	}
}
