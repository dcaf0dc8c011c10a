/*
 * Manages an office's work types with new, search, single, save, activate, order, default and
 * delete members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface IWorkType
    {
        WorkType GetNew(int OFF_Id);
        /// <summary>
        /// Returns the list of work types rather than a bool.
        /// </summary>
        List<WorkType> SetDefault(int OFF_Id, int WOT_Id);
        bool SetActive(int OFF_Id, int WOT_Id, bool WOT_Active);
        bool CheckDelete(int OFF_Id, int WOT_Id);
        bool Delete(int OFF_Id, int WOT_Id);
        bool ChangeOrder(int OFF_Id, int WOT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<WorkType> Search(int OFF_Id, bool activeOnly);
        WorkType GetSingle(int OFF_Id, int WOT_Id);
        void Save(WorkType mod);
    }
}
