/*
 * Declares keyword searches over customers, employees, subcontractors, deliveries and customer
 * statistical groups. Each search takes a mode enum from the Search model, except the
 * statistical-group search, which takes no mode. Each also takes a keyword and a DisplayTrashed
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static Cyritia.Main.Model.Orders.Search;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface ISearch
    {
        /// <summary>
        /// PayingCustomersOnly and REG_Id narrow the customer result further than the employee and
        /// subcontractor searches do.
        /// </summary>
        DataSet SearchCustomers(int OFF_Id, CustomerSearchModes SearchMode, string KeyWord, bool DisplayTrashed, bool PayingCustomersOnly, int REG_Id);
        DataSet SearchEmployees(int OFF_Id, EmployeeSearchModes SearchMode, string KeyWord, bool DisplayTrashed, int REG_Id);
        DataSet SearchSubcontractors(int OFF_Id, ServiceCompanySearchModes SearchMode, string KeyWord, bool DisplayTrashed);
        /// <summary>
        /// Returns typed Delivery models and accepts null dates. SearchDeliveries below uses the
        /// same mode enum but requires both dates and returns a DataSet.
        /// </summary>
        List<Delivery> SearchOrderDataStructure(int OFF_Id, DeliverySearchModes SearchMode, string KeyWord, DateTime? DateFrom, DateTime? DateTo, bool DisplayTrashed, int REG_Id);        
        DataSet SearchDeliveries(int OFF_Id, DeliverySearchModes SearchMode, string KeyWord, DateTime DateFrom, DateTime DateTo, bool DisplayTrashed, int REG_Id);            
        DataSet SearchCustomerStatisticalGroup(int OFF_Id, string KeyWord, bool DisplayTrashed);
    }
}
