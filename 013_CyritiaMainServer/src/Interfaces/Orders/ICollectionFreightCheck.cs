/*
 * Declares one delivery search, driven by a CollectionFreightCheck.SearchMode value, a search
 * string, a DateTime range and flags for created and invoiced entries.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Orders;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface ICollectionFreightCheck
    {
        List<Delivery> GetAll(int OFF_Id, CollectionFreightCheck.SearchMode Mode, string SearchString, DateTime DateFrom, DateTime DateTo, bool IncludeCreated, bool IncludeInvoiced);
    }
}
