/*
 * Declares two period summary lookups, each taking a start and an end DateTime, beside the
 * transaction calls.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public interface IPeriodSummary
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// The interface does not name the three ints in each tuple.
        /// </summary>
        List<Tuple<int, int, int>> GetResourcesInPeriod(int OFF_Id, DateTime startDate, DateTime endDate);

        DataSet GetCreditPeriodSummary(int OFF_Id, DateTime startDate, DateTime endDate, int SUP_Id, int SCO_Id);
    }
}
