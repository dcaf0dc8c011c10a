/*
 * Proxies state-window group settings. Each method builds its own parameter object from its
 * arguments and sends it to the injected caller under the SettingsDispatchSettingsStateWindowGroup
 * prefix. It returns the settings model, a list of them, a column list, a bool or an int, as the
 * caller yields. Group-level calls key on SWG_Id, while ordering and the per-user width and sort
 * calls key on SWK_Id, and the column lookup keys on SWW_Id. No state is held between calls.
 */
using Cyritia.Main.Api.Model.Parameters.Settings.DispatchSettings;
using Cyritia.Main.Server.Interfaces.Settings.DispatchSettings;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.DispatchSettings;
using StateWindowWindowColumn = Cyritia.Main.Model.Settings.DispatchSettings.StateWindowWindowColumn;

namespace Cyritia.Main.ServerProxy.Settings.DispatchSettings;

/// <summary>
/// Serves both IEditorDataAccess and IStateWindowGroup. The using alias makes
/// StateWindowWindowColumn resolve to the DispatchSettings model type, since an alias takes
/// precedence over same-named types brought in by namespace imports.
/// </summary>
public class StateWindowGroup(ICallerBase callerBase) : IEditorDataAccess, IStateWindowGroup
{
    private readonly ICallerBase _callerBase = callerBase;

    public StateWindowSettings GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<StateWindowSettings>(
        "/SettingsDispatchSettingsStateWindowGroup/GetNew/",
        new StateWindowGroupGetNewParameter()
        {
            OFF_Id = OFF_Id,
        });
    }

    /// <summary>
    /// Returns the full list of settings from the caller rather than a bool.
    /// </summary>
    public List<StateWindowSettings> SetDefault(int OFF_Id, int SWG_Id)
    {
        return _callerBase.RestCall<List<StateWindowSettings>>(
        "/SettingsDispatchSettingsStateWindowGroup/SetDefault/",
        new StateWindowGroupSetDefaultParameter()
        {
            OFF_Id = OFF_Id,
            SWG_Id = SWG_Id,
        });
    }

    /// <summary>
    /// SWG_Active is sent as given, and the bool answer comes from the caller.
    /// </summary>
    public bool SetActive(int OFF_Id, int SWG_Id, bool SWG_Active)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsDispatchSettingsStateWindowGroup/SetActive/",
        new StateWindowGroupSetActiveParameter()
        {
            OFF_Id = OFF_Id,
            SWG_Id = SWG_Id,
            SWG_Active = SWG_Active,
        });
    }

    /// <summary>
    /// Keys on SWK_Id rather than the SWG_Id used by SetActive, CheckDelete and Delete. Up is
    /// forwarded unchanged.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int SWK_Id, bool Up)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsDispatchSettingsStateWindowGroup/ChangeOrder/",
        new StateWindowGroupChangeOrderParameter()
        {
            OFF_Id = OFF_Id,
            SWK_Id = SWK_Id,
            Up = Up,
        });
    }

    /// <summary>
    /// Takes no entry id, only OFF_Id and the falling flag.
    /// </summary>
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsDispatchSettingsStateWindowGroup/ChangeOrderAlpha/",
        new StateWindowGroupChangeOrderAlphaParameter()
        {
            OFF_Id = OFF_Id,
            falling = falling,
        });
    }

    /// <summary>
    /// CheckDelete and Delete are separate round trips. Delete does not run this check itself.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int SWG_Id)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsDispatchSettingsStateWindowGroup/CheckDelete/",
        new StateWindowGroupCheckDeleteParameter()
        {
            OFF_Id = OFF_Id,
            SWG_Id = SWG_Id,
        });
    }

    public bool Delete(int OFF_Id, int SWG_Id)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsDispatchSettingsStateWindowGroup/Delete/",
        new StateWindowGroupDeleteParameter()
        {
            OFF_Id = OFF_Id,
            SWG_Id = SWG_Id,
        });
    }

    /// <summary>
    /// activeOnly is forwarded as given, and the list comes back unchanged.
    /// </summary>
    public List<StateWindowSettings> Search(int OFF_Id, bool activeOnly)
    {
        return _callerBase.RestCall<List<StateWindowSettings>>(
        "/SettingsDispatchSettingsStateWindowGroup/Search/",
        new StateWindowGroupSearchParameter()
        {
            OFF_Id = OFF_Id,
            activeOnly = activeOnly,
        });
    }

    /// <summary>
    /// Columns are looked up by SWW_Id, an id distinct from both SWG_Id and SWK_Id.
    /// </summary>
    public List<StateWindowWindowColumn> GetStateWindowWindowColumns(int OFF_Id, int SWW_Id)
    {
        return _callerBase.RestCall<List<StateWindowWindowColumn>>(
        "/SettingsDispatchSettingsStateWindowGroup/GetStateWindowWindowColumns/",
        new StateWindowGroupGetStateWindowWindowColumnsParameter()
        {
            OFF_Id = OFF_Id,
            SWW_Id = SWW_Id,
        });
    }

    public StateWindowSettings GetSingle(int OFF_Id, int SWG_Id)
    {
        return _callerBase.RestCall<StateWindowSettings>(
        "/SettingsDispatchSettingsStateWindowGroup/GetSingle/",
        new StateWindowGroupGetSingleParameter()
        {
            OFF_Id = OFF_Id,
            SWG_Id = SWG_Id,
        });
    }

    /// <summary>
    /// Unlike Report.Save, this Save returns the StateWindowSettings the caller yields instead of
    /// discarding the response.
    /// </summary>
    public StateWindowSettings Save(StateWindowSettings mod)
    {
        return _callerBase.RestCall<StateWindowSettings>(
        "/SettingsDispatchSettingsStateWindowGroup/Save/",
        new StateWindowGroupSaveParameter()
        {
            mod = mod,
        });
    }

    /// <summary>
    /// Carries USR_Id next to SWK_Id and the width value. The int result is the caller's answer.
    /// </summary>
    public int SaveWidth(int OFF_Id, int SWK_Id, int SWK_Width, int USR_Id)
    {
        return _callerBase.RestCall<int>(
        "/SettingsDispatchSettingsStateWindowGroup/SaveWidth/",
        new StateWindowGroupSaveWidthParameter()
        {
            OFF_Id = OFF_Id,
            SWK_Id = SWK_Id,
            SWK_Width = SWK_Width,
            USR_Id = USR_Id,
        });
    }

    /// <summary>
    /// SCW_SortOrder and SCW_SortDescending travel together with SWK_Id and USR_Id. The int result
    /// comes back from the caller unchanged.
    /// </summary>
    public int SaveSortOrder(int OFF_Id, int SWK_Id, int SCW_SortOrder, bool SCW_SortDescending, int USR_Id)
    {
        return _callerBase.RestCall<int>(
        "/SettingsDispatchSettingsStateWindowGroup/SaveSortOrder/",
        new StateWindowGroupSaveSortOrderParameter()
        {
            OFF_Id = OFF_Id,
            SWK_Id = SWK_Id,
            SCW_SortOrder = SCW_SortOrder,
            SCW_SortDescending = SCW_SortDescending,
            USR_Id = USR_Id,
        });
    }
}
