/*
 * Declares saving a free-text message and marking one as noticed or confirmed. Each call returns a
 * DataContainer.
 */
using Cyritia.Main.Model.Dispatch;

using System;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IFreeTextMessage
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// Both an FTM_Outgoing flag and a separate FTM_EMP_Id_Outgoing are passed, next to the
        /// employee and vehicle office ids.
        /// </summary>
        DataContainer Save(int OFF_Id, int FTM_Id, int FTM_EMP_OFF_Id, int FTM_EMP_Id, int FTM_EMP_Id_Outgoing, int FTM_VHC_OFF_Id, int FTM_VHC_Id, int FTM_SHI_Id, bool FTM_Outgoing, bool FTM_Confirmed, string FTM_Text, DateTime FTM_Created);
        DataContainer SetNoticed(int OFF_Id, int FTM_Id);
        DataContainer SetConfirmed(int OFF_Id, int FTM_Id);
    }
}
