/*
 * Saves one logger reading for an employee and vehicle through a shared log-data source and passes
 * the result to Messaging.UpdateResult. It returns the first saved row's LDA_Id, or 0 when
 * LogDatas is null or empty.
 */
using System;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class LogData : Messaging
    {
        protected static Cyritia.Main.ServerProxy.Interfaces.Dispatching.LogData.ILogData _logDataDataSource = Cyritia.Main.ServerProxy.ServerProxyFactory.CreateDispatchingLogDataLogDataObject();

        public static int SaveLogData(int OFF_Id, int LDA_Id, int LDA_EMP_Id, int LDA_VHC_Id, int LDA_Logger, decimal LDA_Value, DateTime LDA_Time)
        {
            var d = _logDataDataSource.SaveLogData(OFF_Id, LDA_Id, LDA_EMP_Id, LDA_VHC_Id, LDA_Logger, LDA_Value, LDA_Time);
            Messaging.UpdateResult(d);
            return d.LogDatas != null && d.LogDatas.Count > 0 ? d.LogDatas[0].LDA_Id : 0;
        }
    }
}
