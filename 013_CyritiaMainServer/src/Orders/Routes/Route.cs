/*
 * Offers three read calls that each take only OFF_Id and return the raw DataSet of one stored
 * procedure. The three procedures cover Excel export data for line haul, delivery and pickup.
 */
namespace Cyritia.Main.Server.Orders.Routes
{
	using System.Data;
	using Cyritia.Main.Server;
	using Cyritia.Main.Utility;
	using Cyritia.Main.Model;

	public class Route(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
	{
		public DataSet GetAllForExcelExportLineHaul(int OFF_Id)
		{
			return ExecuteDataSet("k2_rou_get_all_for_excel_export_line_haul", 
									"OFF_Id", OFF_Id
									);
		}
		public DataSet GetAllForExcelExportDelivery(int OFF_Id)
		{
			return ExecuteDataSet("k2_rou_get_all_for_excel_export_delivery", 
									"OFF_Id", OFF_Id
									);
		}
		public DataSet GetAllForExcelExportPickup(int OFF_Id)
		{
			return ExecuteDataSet("k2_rou_get_all_for_excel_export_pickup", 
									"OFF_Id", OFF_Id
									);
		}
	}
}
