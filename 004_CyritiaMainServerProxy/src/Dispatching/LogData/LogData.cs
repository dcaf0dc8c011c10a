/*
 * Sends and fetches logged values tied to an employee and a vehicle. SaveLogData sends one logger,
 * decimal value and time and yields a DataContainer, GetLogData yields a DataSet for a date range,
 * and Load yields a Summary for a range. Each method fills its own parameter class and calls the
 * shared ICallerBase on a "/DispatchingLogDataLogData/" route.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching.LogData;
using Cyritia.Main.Api.Model.Parameters.Dispatching.LogData;
using Cyritia.Main.Model.DispatchLogData;

namespace Cyritia.Main.ServerProxy.Dispatching.LogData {
    public class LogData : ILogData {
        private readonly ICallerBase _callerBase;

        public LogData(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public DataContainer SaveLogData(int OFF_Id, int LDA_Id, int LDA_EMP_Id, int LDA_VHC_Id, int LDA_Logger, decimal LDA_Value, DateTime LDA_Time) {
            return _callerBase.RestCall<DataContainer>("/DispatchingLogDataLogData/SaveLogData/", new LogDataSaveLogDataParameter
            {
OFF_Id = OFF_Id, LDA_Id = LDA_Id, LDA_EMP_Id = LDA_EMP_Id, LDA_VHC_Id = LDA_VHC_Id, LDA_Logger = LDA_Logger, LDA_Value = LDA_Value, LDA_Time = LDA_Time, 
            });
        }

        public DataSet GetLogData(int OFF_Id, int LDA_EMP_Id, int LDA_VHC_Id, DateTime DateFrom, DateTime DateTo) {
            return _callerBase.RestCall<DataSet>("/DispatchingLogDataLogData/GetLogData/", new LogDataGetLogDataParameter
            {
OFF_Id = OFF_Id, LDA_EMP_Id = LDA_EMP_Id, LDA_VHC_Id = LDA_VHC_Id, DateFrom = DateFrom, DateTo = DateTo, 
            });
        }

        /// <summary>
        /// Load spells its filters EMP_Id, VHC_Id, dateFrom and dateTo, where GetLogData uses
        /// LDA_EMP_Id, LDA_VHC_Id, DateFrom and DateTo. Each parameter class keeps its own
        /// spelling.
        /// </summary>
        public Summary Load(int OFF_Id, int EMP_Id, int VHC_Id, DateTime dateFrom, DateTime dateTo) {
            return _callerBase.RestCall<Summary>("/DispatchingLogDataLogData/Load/", new LogDataLoadParameter
            {
OFF_Id = OFF_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id, dateFrom = dateFrom, dateTo = dateTo, 
            });
        }
    }
}
