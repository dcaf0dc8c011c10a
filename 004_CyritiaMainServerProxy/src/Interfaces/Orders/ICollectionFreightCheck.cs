/*
 * Declares one search returning Delivery objects, plus the transaction trio. It is driven by a
 * CollectionFreightCheck.SearchMode, a search string, a DateTime range and two flags for created
 * and invoiced orders.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Orders;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    public interface ICollectionFreightCheck
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        List<Delivery> GetAll(int OFF_Id, Model.Orders.CollectionFreightCheck.SearchMode Mode, string SearchString, DateTime DateFrom, DateTime DateTo, bool IncludeCreated, bool IncludeInvoiced);
    }
}
