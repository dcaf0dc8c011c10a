/*
 * Declares the operations on NotificationPreference records. GetNew, Search and GetSingle take the
 * same four owner ids (NOP_CUS_Id, NOP_CRE_Id, NOP_CPR_Id, NOP_HSE_Id), while the active, delete
 * and ordering members use only NOP_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface INotificationPreference
    {
        NotificationPreference GetNew(int OFF_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id,
            int NOP_HSE_Id);

        bool SetActive(int OFF_Id, int NOP_Id, bool NOP_Active);
        bool CheckDelete(int OFF_Id, int NOP_Id);
        bool Delete(int OFF_Id, int NOP_Id);
        bool ChangeOrder(int OFF_Id, int NOP_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<NotificationPreference> Search(int OFF_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id,
            int NOP_HSE_Id);

        /// <summary>
        /// GetSingle needs the owner ids as well as NOP_Id, so callers must pass the same ones they
        /// searched with.
        /// </summary>
        NotificationPreference GetSingle(int OFF_Id, int NOP_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id,
            int NOP_HSE_Id);

        void Save(NotificationPreference? mod);
    }
}
