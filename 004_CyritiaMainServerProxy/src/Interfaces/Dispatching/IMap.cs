/*
 * Declares history reads for one employee or one vehicle over a date range, each returned as a
 * DataSet.
 */
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IMap
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetEmployeeHistory(int OFF_Id, int EMP_Id, DateTime dateFrom, DateTime dateTo);
        DataSet GetVehicleHistory(int OFF_Id, int VHC_Id, DateTime dateFrom, DateTime dateTo);
    }
}
