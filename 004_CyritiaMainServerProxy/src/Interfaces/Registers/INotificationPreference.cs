/*
 * Declares NotificationPreference records addressed by NOP_Id. It has a transaction trio,
 * SetActive, CheckDelete, Delete, two ordering calls and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface INotificationPreference
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// GetNew, Search and GetSingle each take four owner ids (NOP_CUS_Id, NOP_CRE_Id,
        /// NOP_CPR_Id, NOP_HSE_Id), so callers must pass all four in these calls.
        /// </summary>
        NotificationPreference GetNew(int OFF_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id, int NOP_HSE_Id);

        bool SetActive(int OFF_Id, int NOP_Id, bool NOP_Active);

        bool CheckDelete(int OFF_Id, int NOP_Id);

        bool Delete(int OFF_Id, int NOP_Id);

        bool ChangeOrder(int OFF_Id, int NOP_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<NotificationPreference> Search(int OFF_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id, int NOP_HSE_Id);

        NotificationPreference GetSingle(int OFF_Id, int NOP_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id, int NOP_HSE_Id);

        void Save(NotificationPreference mod);
    }
}
