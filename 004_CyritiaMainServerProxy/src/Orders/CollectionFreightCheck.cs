/*
 * Forwards a delivery search to the injected caller under /OrdersCollectionFreightCheck/GetAll/
 * and returns the resulting List<Delivery> unchanged.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model.Order;
using static Cyritia.Main.Model.Orders.CollectionFreightCheck;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.ServerProxy;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class CollectionFreightCheck : ICollectionFreightCheck
    {
        private readonly ICallerBase _callerBase;
        public CollectionFreightCheck(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The search mode, text, date range and the two include flags are copied onto one
        /// parameter object. Nothing here checks them, so SearchString may be null or empty and
        /// DateFrom may be later than DateTo.
        /// </summary>
        public List<Delivery> GetAll(int OFF_Id, SearchMode Mode, string SearchString, DateTime DateFrom, DateTime DateTo, Boolean IncludeCreated, Boolean IncludeInvoiced)
        {
            return _callerBase.RestCall<List<Delivery>>("/OrdersCollectionFreightCheck/GetAll/", new CollectionFreightCheckGetAllParameter() { OFF_Id = OFF_Id, Mode = Mode, SearchString = SearchString, DateFrom = DateFrom, DateTo = DateTo, IncludeCreated = IncludeCreated, IncludeInvoiced = IncludeInvoiced });
            
        }

    }
}
