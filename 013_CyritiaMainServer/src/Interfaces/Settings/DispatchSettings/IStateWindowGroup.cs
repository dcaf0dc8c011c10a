/*
 * Manages an office's state window settings: creating, searching, saving, activating, ordering,
 * defaulting and deleting them, plus per-user column widths and sort orders.
 */
using Cyritia.Main.Model.Settings.DispatchSettings;
using StateWindowSettings = Cyritia.Main.Model.StateWindowSettings;

namespace Cyritia.Main.Server.Interfaces.Settings.DispatchSettings
{
    public interface IStateWindowGroup
    {
        StateWindowSettings GetNew(int OFF_Id);
        List<StateWindowSettings> SetDefault(int OFF_Id, int SWG_Id);
        bool SetActive(int OFF_Id, int SWG_Id, bool SWG_Active);
        /// <summary>
        /// Moves an entry by an SWK_Id, the same kind of id the width and sort-order saves take,
        /// not by an SWG_Id.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int SWK_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int SWG_Id);
        bool Delete(int OFF_Id, int SWG_Id);
        List<StateWindowSettings> Search(int OFF_Id, bool activeOnly);
        List<StateWindowWindowColumn> GetStateWindowWindowColumns(int OFF_Id, int SWW_Id);
        StateWindowSettings GetSingle(int OFF_Id, int SWG_Id);
        /// <summary>
        /// Returns the saved model instead of void.
        /// </summary>
        StateWindowSettings Save(StateWindowSettings mod);
        int SaveWidth(int OFF_Id, int SWK_Id, int SWK_Width, int USR_Id);
        /// <summary>
        /// Stores a column's sort order and direction together on behalf of USR_Id.
        /// </summary>
        int SaveSortOrder(int OFF_Id, int SWK_Id, int SCW_SortOrder, bool SCW_SortDescending, int USR_Id);
    }
}
