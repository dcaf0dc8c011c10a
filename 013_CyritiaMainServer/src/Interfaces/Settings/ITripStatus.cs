/*
 * Manages an office's trip statuses with new, search, single, save, activate, order, default and
 * delete members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface ITripStatus
    {
        TripStatus GetNew(int OFF_Id);
        /// <summary>
        /// Returns a list of trip statuses rather than a bool.
        /// </summary>
        List<TripStatus> SetDefault(int OFF_Id, int TST_Id);
        bool SetActive(int OFF_Id, int TST_Id, bool TST_Active);
        bool CheckDelete(int OFF_Id, int TST_Id);
        bool Delete(int OFF_Id, int TST_Id);
        bool ChangeOrder(int OFF_Id, int TST_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<TripStatus> Search(int OFF_Id, bool activeOnly);
        TripStatus GetSingle(int OFF_Id, int TST_Id);
        void Save(TripStatus mod);
    }
}
