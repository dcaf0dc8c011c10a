/*
 * Exposes free-text message actions as static calls on a single data source created at type
 * initialization: marking a message noticed or confirmed, and saving a message. Each returned
 * container is passed to Messaging.UpdateResult.
 */
using System;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class FreeTextMessage : Messaging
    {
        private static readonly Cyritia.Main.ServerProxy.Interfaces.Dispatching.IFreeTextMessage _freeTextMessageDataSource = Cyritia.Main.ServerProxy.ServerProxyFactory.CreateDispatchingFreeTextMessageObject();

        public static bool SetNoticed(int OFF_Id, int FTM_Id)
        {
            return Messaging.UpdateResult(_freeTextMessageDataSource.SetNoticed(OFF_Id, FTM_Id));
        }

        public static bool SetConfirmed(int OFF_Id, int FTM_Id)
        {
            return Messaging.UpdateResult(_freeTextMessageDataSource.SetConfirmed(OFF_Id, FTM_Id));
        }

        public static Cyritia.Main.Model.Dispatch.FreeTextMessage SendMessage(int OFF_Id, int FTM_Id, int FTM_EMP_OFF_Id, int FTM_EMP_Id, int FTM_EMP_Id_Outgoing, int FTM_VHC_OFF_Id, int FTM_VHC_Id, int FTM_SHI_Id, bool FTM_Outgoing, bool FTM_Confirmed, string FTM_Text, DateTime FTM_Created)
        {
            // Sending is done through the data source's Save call. The result is the first message
            // in the returned container, or null when the container holds none.
            var d = _freeTextMessageDataSource.Save(OFF_Id, FTM_Id, FTM_EMP_OFF_Id, FTM_EMP_Id, FTM_EMP_Id_Outgoing, FTM_VHC_OFF_Id, FTM_VHC_Id, FTM_SHI_Id, FTM_Outgoing, FTM_Confirmed, FTM_Text, FTM_Created);
            UpdateResult(d);
            if (d == null || d.FreeTextMessages.Count == 0)
                return null;
            else
                return d.FreeTextMessages[0];
        }
    }
}
