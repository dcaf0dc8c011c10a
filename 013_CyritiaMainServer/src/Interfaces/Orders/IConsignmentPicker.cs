/*
 * Declares one delivery search filtered by customer, SCO_Id, employee and vehicle ids, a nullable
 * date range, a searchMode string and a nullable id.
 */
using Cyritia.Main.Model.Order;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IConsignmentPicker
    {
        List<Delivery> SearchConsignments(int OFF_Id, int CUS_Id, int SCO_Id, int EMP_Id, int VHC_Id, DateTime? fromDate, DateTime? untilDate, string searchMode, int? id);
    }
}
