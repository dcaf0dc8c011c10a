/*
 * Marks free-text messages as noticed or confirmed and sends new ones, each through the free-text
 * data source and then UpdateResult. SendMessage returns the saved message instead of a status
 * flag.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    /// <summary>
    /// Class to handle Update FreeText message
    /// </summary>
    [ClassAccess(AOB_AccessObject.Dispatch)]
    [ClassAccess(AOB_AccessObject.Trip)]
    public class FreeTextMessageImplementation : Messaging, IFreeTextMessageAction
    {
        protected readonly IFreeTextMessage _freeTextMessageDataSource;

        /// <summary>
        /// Both flag setters return UpdateResult's boolean directly.
        /// </summary>
        public bool SetNoticed(int OFF_Id, int FTM_Id)
        {
            return UpdateResult(_freeTextMessageDataSource.SetNoticed(OFF_Id, FTM_Id));
        }

        public bool SetConfirmed(int OFF_Id, int FTM_Id)
        {
            return UpdateResult(_freeTextMessageDataSource.SetConfirmed(OFF_Id, FTM_Id));
        }

        /// <summary>
        /// All FTM fields go to Save in a single call. The result is the first message in the
        /// returned container, or null when the container is null or holds no messages, so callers
        /// must check for null.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Write)]
        public FreeTextMessage SendMessage(int OFF_Id, int FTM_Id, int FTM_EMP_OFF_Id, int FTM_EMP_Id, int FTM_EMP_Id_Outgoing, int FTM_VHC_OFF_Id, int FTM_VHC_Id, int FTM_SHI_Id, bool FTM_Outgoing, bool FTM_Confirmed, string FTM_Text, DateTime FTM_Created)
        {
            var data = _freeTextMessageDataSource.Save(OFF_Id, FTM_Id, FTM_EMP_OFF_Id, FTM_EMP_Id, FTM_EMP_Id_Outgoing, FTM_VHC_OFF_Id, FTM_VHC_Id, FTM_SHI_Id, FTM_Outgoing, FTM_Confirmed, FTM_Text, FTM_Created);
            var result = UpdateResult(data);  // We wait und update the results
            return data is null || data.FreeTextMessages.Count == 0 ? null : data.FreeTextMessages[0];
        }

        public FreeTextMessageImplementation(INotificationRequestQueueSender notificationRequestQueueSender, IFreeTextMessage freeTextMessageDataSource) : base(notificationRequestQueueSender)
        {
            _freeTextMessageDataSource = freeTextMessageDataSource;
        }
    }
}
