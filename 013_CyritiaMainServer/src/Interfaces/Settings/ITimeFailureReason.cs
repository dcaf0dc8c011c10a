/*
 * Manages an office's time failure reasons with new, search, single, save, activate, order and
 * delete members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface ITimeFailureReason
    {
        TimeFailureReason GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int TFR_Id, bool TFR_Active);
        bool CheckDelete(int OFF_Id, int TFR_Id);
        bool Delete(int OFF_Id, int TFR_Id);
        /// <summary>
        /// Moves one reason, with Up passed alongside its TFR_Id.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int TFR_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<TimeFailureReason> Search(int OFF_Id, bool activeOnly);
        TimeFailureReason GetSingle(int OFF_Id, int TFR_Id);
        void Save(TimeFailureReason mod);
    }
}
