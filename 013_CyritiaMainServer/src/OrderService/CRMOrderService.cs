/*
 * Exposes three stored procedure calls, each scoped by OFF_Id. The first returns a customer list
 * mapped into model objects, the second an access check that yields an int, and the third a sales
 * query whose grouping options are passed through unchanged.
 */
using Cyritia.Main.Utility;
namespace Cyritia.Main.Server.OrderService
{
	using Cyritia.Main.Model;
	using Cyritia.Main.Server;
	using Cyritia.Main.Server.Registers;
	using System;
	using System.Collections.Generic;
	using System.Data;
	
	public class CRMOrderService(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
	{
		public List<Cyritia.Main.Model.Customer> GetCustomers(int OFF_Id)
		{
			// The DataSet is handed straight to Registers.Customer.FillModels, which turns it into
			// the model list returned.
			return Registers.Customer.FillModels(ExecuteDataSet("k2_ordserv_crm_get_customers", "OFF_Id", OFF_Id));
		}
		public int CheckAccess(int OFF_Id, string username, string password)
		{
			// Username and password go to the procedure as given. The int returned is its scalar
			// converted by Util.CheckForNullInteger.
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_ordserv_crm_check_access", "OFF_Id", OFF_Id, "username", username, "password", password));
		}
		public DataSet GetSales(int OFF_Id, DateTime dateFrom, DateTime dateTo, string CUS_CustomerCode, string REG_Name, string groupByPeriod, bool groupByCustomerCode, bool groupByServiceType, bool groupByVehicleType, bool groupByRegion)
		{
			// Each grouping option is a separate bool flag except groupByPeriod, which is a
			// string, so the period values it accepts are set by the procedure.
			return ExecuteDataSet("k2_ordserv_crm_get_turnover", "OFF_Id", OFF_Id, "DateFrom", dateFrom, "DateTo", dateTo, "CUS_CustomerCode", CUS_CustomerCode, "REG_Name", REG_Name, "GroupByPeriod", groupByPeriod, "GroupByCustomerCode", groupByCustomerCode, "GroupByServiceType", groupByServiceType, "GroupByVehicleType", groupByVehicleType, "GroupByRegion", groupByRegion);
		}
	}
}
