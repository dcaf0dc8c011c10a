/*
 * Offers a small set of order-service queries that run either against an in-process
 * Server.OrderService.CRMOrderService or, when CallerBase.LocalCall is false, through RestCall<T>
 * to paths under "/OrderServiceCRMOrderService/". Each method is a single pass-through, and the
 * class keeps no state of its own. Results come back typed as a customer list, an Int32 or a
 * DataSet, exactly as the answering side produces them.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Server.OrderService;
using System.Data;
using Cyritia.Main.Server;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.OrderService;

namespace Cyritia.Main.ServerProxy.OrderService
{
    /// <summary>
    /// Has no ParentId and implements only ICRMOrderService, so the remote parameter objects carry
    /// just the method arguments.
    /// </summary>
    public class CRMOrderService : CallerBase , ICRMOrderService
    {
        #region *** Local ***
        private Server.OrderService.CRMOrderService ServerReference {

            get { return (Server.OrderService.CRMOrderService)UntypedServerReference; }
        }

        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.OrderService.CRMOrderService(ConnectionSettings, CyritiaLogger);
        }
        #endregion


        #region *** Remote ***

        #endregion


        /// <summary>
        /// Returns the List&lt;Customer&gt; for OFF_Id from either side. In remote mode the list
        /// type is what RestCall is asked to produce.
        /// </summary>
        public List<Cyritia.Main.Model.Customer> GetCustomers(int OFF_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetCustomers(OFF_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.OrderService.CRMOrderServiceGetCustomersParameter parameters = new Cyritia.Main.Api.Model.Parameters.OrderService.CRMOrderServiceGetCustomersParameter();
            parameters.OFF_Id = OFF_Id;

            // Call Rest Service
            return this.RestCall<List<Cyritia.Main.Model.Customer>>("/OrderServiceCRMOrderService/GetCustomers/", parameters);

            #endregion

        }

        /// <summary>
        /// Passes username and password through unchanged. On the remote path both go into fields
        /// of the parameter object that is handed to RestCall. The Int32 result is relayed without
        /// interpretation.
        /// </summary>
        public Int32 CheckAccess(int OFF_Id, string username, string password)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.CheckAccess(OFF_Id, username, password);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.OrderService.CRMOrderServiceCheckAccessParameter parameters = new Cyritia.Main.Api.Model.Parameters.OrderService.CRMOrderServiceCheckAccessParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.username = username;
            parameters.password = password;

            // Call Rest Service
            return this.RestCall<Int32>("/OrderServiceCRMOrderService/CheckAccess/", parameters);

            #endregion

        }

        /// <summary>
        /// Forwards ten arguments: a date range, two text filters, a groupByPeriod string and four
        /// grouping flags. Nothing here checks that dateFrom precedes dateTo or that groupByPeriod
        /// has a particular value.
        /// </summary>
        public DataSet GetSales(int OFF_Id, DateTime dateFrom, DateTime dateTo, string CUS_CustomerCode, string REG_Name, string groupByPeriod, bool groupByCustomerCode, bool groupByServiceType, bool groupByVehicleType, bool groupByRegion)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetSales(OFF_Id, dateFrom, dateTo, CUS_CustomerCode, REG_Name, groupByPeriod, groupByCustomerCode, groupByServiceType, groupByVehicleType, groupByRegion);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.OrderService.CRMOrderServiceGetSalesParameter parameters = new Cyritia.Main.Api.Model.Parameters.OrderService.CRMOrderServiceGetSalesParameter();
            parameters.OFF_Id = OFF_Id;
            // The DateTime values are assigned as they are, with their Kind unchanged.
            parameters.dateFrom = dateFrom;
            parameters.dateTo = dateTo;
            parameters.CUS_CustomerCode = CUS_CustomerCode;
            parameters.REG_Name = REG_Name;
            parameters.groupByPeriod = groupByPeriod;
            parameters.groupByCustomerCode = groupByCustomerCode;
            parameters.groupByServiceType = groupByServiceType;
            parameters.groupByVehicleType = groupByVehicleType;
            parameters.groupByRegion = groupByRegion;

            // Call Rest Service
            return this.RestCall<DataSet>("/OrderServiceCRMOrderService/GetSales/", parameters);

            #endregion

        }

    }
}
