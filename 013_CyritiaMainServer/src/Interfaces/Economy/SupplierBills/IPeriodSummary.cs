/*
 * Declares a lookup of the supplier and subcontractor ids active in a date range, and a DataSet
 * summary for one SUP_Id and SCO_Id over that range.
 */
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface IPeriodSummary
    {
        List<SupplierAndSubcontractorId> GetResourcesInPeriod(int OFF_Id, DateTime startDate, DateTime endDate);
        DataSet GetCreditPeriodSummary(int OFF_Id, DateTime startDate, DateTime endDate, int SUP_Id, int SCO_Id);
    }
}
