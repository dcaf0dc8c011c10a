/*
 * Declares the contract for state window groups. Groups are keyed by OFF_Id plus SWG_Id, while
 * per-column width and sort values are keyed by SWK_Id and carry a USR_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.DispatchSettings;
using StateWindowWindowColumn = Cyritia.Main.Model.Settings.DispatchSettings.StateWindowWindowColumn;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.DispatchSettings
{
    public interface IStateWindowGroup : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        StateWindowSettings GetNew(int OFF_Id);

        List<StateWindowSettings> SetDefault(int OFF_Id, int SWG_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int SWG_Id, bool SWG_Active);
        bool ChangeOrder(int OFF_Id, int SWK_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int SWG_Id);
        bool Delete(int OFF_Id, int SWG_Id);

        List<StateWindowSettings> Search(int OFF_Id, bool activeOnly);
        /// <summary>
        /// The StateWindowWindowColumn alias at the top binds this name to the DispatchSettings
        /// model type, so a same-named type in another imported namespace cannot make it ambiguous.
        /// </summary>
        List<StateWindowWindowColumn> GetStateWindowWindowColumns(int OFF_Id, int SWW_Id);
        StateWindowSettings GetSingle(int OFF_Id, int SWG_Id);

        /// <summary>
        /// Save returns a StateWindowSettings rather than void.
        /// </summary>
        StateWindowSettings Save(StateWindowSettings mod);

        int SaveWidth(int OFF_Id, int SWK_Id, int SWK_Width, int USR_Id);

        int SaveSortOrder(int OFF_Id, int SWK_Id, int SCW_SortOrder, bool SCW_SortDescending, int USR_Id);

        #endregion Other methods
    }
}
