/*
 * Manages an office's life cycle statuses with new, search, single, save, activate, order, default
 * and delete members.
 */
using Cyritia.Main.Model.Settings.LifeCycle;

namespace Cyritia.Main.Server.Interfaces.Settings.LifeCycles
{
    public interface IStatus
    {
        Status GetNew(int OFF_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int STS_Id, bool up);
        bool CheckDelete(int OFF_Id, int STS_Id);
        bool Delete(int OFF_Id, int STS_Id);
        bool SetActive(int OFF_Id, int STS_Id, bool STS_Active);
        /// <summary>
        /// Returns a bool here, unlike the list-returning SetDefault members of the sibling
        /// interfaces.
        /// </summary>
        bool SetDefault(int OFF_Id, int STS_Id);
        List<Status> Search(int OFF_Id, bool activeOnly);
        Status GetSingle(int OFF_Id, int STS_Id);
        void Save(Status mod);
    }
}
