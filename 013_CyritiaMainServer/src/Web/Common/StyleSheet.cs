/*
 * Reads style sheet data scoped by OFF_Id. It returns either a DataSet for a given WSS_Id, or a
 * single int scalar converted by Util.CheckForNullInteger when only OFF_Id is given.
 */
namespace Cyritia.Main.Server.Web.Common
{
	using System.Data;
	using Cyritia.Main.Server;
	using Cyritia.Main.Utility;
	using Cyritia.Main.Model;
	
	public class StyleSheet(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
	{
		public DataSet GetStyleSheetByWSS(int OFF_Id, int WSS_Id)
		{
			return ExecuteDataSet("k2_inetc_ord_get_style_sheet", "OFF_Id", OFF_Id, "WSS_Id", WSS_Id);
		}
		
		public int GetStyleSheet(int OFF_Id)
		{
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_inetc_get_style_sheet", "OFF_Id", OFF_Id));
		}
		
	}
}
