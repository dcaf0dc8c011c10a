/*
 * Declares saving single logger readings and reading them back over a date range, either as a
 * DataSet or as a Summary.
 */
using System;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.DispatchLogData;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Dispatching.LogData
{
    public interface ILogData
    {
        DataContainer SaveLogData(int OFF_Id, int LDA_Id, int LDA_EMP_Id, int LDA_VHC_Id, int LDA_Logger, decimal LDA_Value, DateTime LDA_Time);
        DataSet GetLogData(int OFF_Id, int LDA_EMP_Id, int LDA_VHC_Id, DateTime DateFrom, DateTime DateTo);
        /// <summary>
        /// Returns a typed Summary instead of a DataSet, filtered by the same employee, vehicle and
        /// date range as GetLogData.
        /// </summary>
        Summary Load(int OFF_Id, int EMP_Id, int VHC_Id, DateTime dateFrom, DateTime dateTo);

    }
}
