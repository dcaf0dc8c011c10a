/*
 * Saves one log-data record through the log-data source, passes the result to UpdateResult and
 * returns the stored record's id.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System;
using Cyritia.Main.Server.Interfaces.Dispatching.LogData;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    [ClassAccess(AOB_AccessObject.Dispatch)]
    [ClassAccess(AOB_AccessObject.Trip)]
    public class LogDataImplementation : Messaging, ILogDataAction
    {
        protected readonly ILogData _logDataDataSource;

        /// <summary>
        /// The id is LogDatas[0].LDA_Id from the returned container, read after UpdateResult. With
        /// a null or empty list the method returns 0, and UpdateResult's boolean is not used.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Write)]
        public int SaveLogData(int OFF_Id, int LDA_Id, int LDA_EMP_Id, int LDA_VHC_Id, int LDA_Logger, decimal LDA_Value, DateTime LDA_Time)
        {
            var data = _logDataDataSource.SaveLogData(OFF_Id, LDA_Id, LDA_EMP_Id, LDA_VHC_Id, LDA_Logger, LDA_Value, LDA_Time);
            UpdateResult(data);  // We wait und update the results
            if (data.LogDatas != null && data.LogDatas.Count > 0)
            {
                return data.LogDatas[0].LDA_Id;
            }

            return 0;
        }

        public LogDataImplementation(INotificationRequestQueueSender notificationRequestQueueSender, ILogData logDataDataSource) : base(notificationRequestQueueSender)
        {
            _logDataDataSource = logDataDataSource;
        }
    }
}
