/*
 * Maps one selection row onto an object whose IsActive starts true; LoadAsSearchResult sets only
 * OFF_Id, and Load calls it before reading the NPS columns.
 */
using Cyritia.Main.Utility;
using System.Data;


namespace Cyritia.Main.Model;

public class NotificationPreferenceSelection : ModelBase
{
	#region Properties

	public int NPS_Id { get; set; }
	public int NPS_NOP_Id { get; set; }
	public int NPS_DAT_Id { get; set; }
	public int NPS_POT_Id { get; set; }
	public int NPS_STS_Id { get; set; }
	public int NPS_QUS_Id { get; set; }


	#endregion

	#region Constructors		

	public NotificationPreferenceSelection()
	{
		this.IsActive = true;
	}


	#endregion

	#region Load methods			
	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
	}

	public void Load(DataRow dr)
	{

		LoadAsSearchResult(dr);
		// NPS_Id and NPS_NOP_Id are cast directly and throw on DBNull, while the other four ids go
		// through Util.CheckForNullInteger. IsActive is not read from the row.
		NPS_Id = (int)dr["NPS_Id"];
		NPS_NOP_Id = (int)dr["NPS_NOP_Id"];
		NPS_DAT_Id = Util.CheckForNullInteger(dr["NPS_DAT_Id"]);
		NPS_POT_Id = Util.CheckForNullInteger(dr["NPS_POT_Id"]);
		NPS_STS_Id = Util.CheckForNullInteger(dr["NPS_STS_Id"]);
		NPS_QUS_Id = Util.CheckForNullInteger(dr["NPS_QUS_Id"]);

	}


	#endregion

}
