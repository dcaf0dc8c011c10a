/*
 * Declares a customer list, an access check on username and password that returns an int, and a
 * sales query over a date range. The sales grouping is chosen by a period string and four bool
 * switches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.OrderService
{
    public interface ICRMOrderService
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        List<Customer> GetCustomers(int OFF_Id);
        int CheckAccess(int OFF_Id, string username, string password);
        DataSet GetSales(int OFF_Id, DateTime dateFrom, DateTime dateTo, string CUS_CustomerCode, string REG_Name, string groupByPeriod, bool groupByCustomerCode, bool groupByServiceType, bool groupByVehicleType, bool groupByRegion);
    }
}
