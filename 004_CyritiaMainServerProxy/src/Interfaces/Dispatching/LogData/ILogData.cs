/*
 * Declares saving one logged decimal value with its time. It also declares reading a date range as
 * a DataSet or loading the same range as a Model.DispatchLogData.Summary. The DataSet read names
 * its filters LDA_EMP_Id and LDA_VHC_Id, while Load names them EMP_Id and VHC_Id.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching.LogData
{
    public interface ILogData
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataContainer SaveLogData(int OFF_Id, int LDA_Id, int LDA_EMP_Id, int LDA_VHC_Id, int LDA_Logger, decimal LDA_Value, DateTime LDA_Time);

        DataSet GetLogData(int OFF_Id, int LDA_EMP_Id, int LDA_VHC_Id, DateTime DateFrom, DateTime DateTo);

        Model.DispatchLogData.Summary Load(int OFF_Id, int EMP_Id, int VHC_Id, DateTime dateFrom, DateTime dateTo);
    }
}
