/*
 * Passes work-type requests to the injected ICallerBase. Each method sends one RestCall to a route
 * under "/SettingsWorkType/" with a parameter object built from its arguments, and returns the
 * typed result or, for Save, nothing. The class holds only the caller reference.
 */
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings;

/// <summary>
/// The model is named Model.WorkType because the simple name WorkType inside this class means the
/// proxy itself.
/// </summary>
public class WorkType : IEditorDataAccess, IWorkType
{
    private readonly ICallerBase _callerBase;

    public WorkType(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.WorkType GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Model.WorkType>("/SettingsWorkType/GetNew/", new WorkTypeGetNewParameter() { OFF_Id = OFF_Id });
    }

    /// <summary>
    /// SetDefault returns a list of work types, not a bool like SetActive.
    /// </summary>
    public List<Model.WorkType> SetDefault(int OFF_Id, int WOT_Id)
    {
        return _callerBase.RestCall<List<Model.WorkType>>("/SettingsWorkType/SetDefault/", new WorkTypeSetDefaultParameter() { OFF_Id = OFF_Id, WOT_Id = WOT_Id });
    }

    public bool SetActive(int OFF_Id, int WOT_Id, bool WOT_Active)
    {
        return _callerBase.RestCall<bool>("/SettingsWorkType/SetActive/", new WorkTypeSetActiveParameter() { OFF_Id = OFF_Id, WOT_Id = WOT_Id, WOT_Active = WOT_Active });
    }

    /// <summary>
    /// CheckDelete and Delete take the same ids, and nothing here links them. A check before
    /// deletion is the caller's job.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int WOT_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsWorkType/CheckDelete/", new WorkTypeCheckDeleteParameter() { OFF_Id = OFF_Id, WOT_Id = WOT_Id });
    }

    public bool Delete(int OFF_Id, int WOT_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsWorkType/Delete/", new WorkTypeDeleteParameter() { OFF_Id = OFF_Id, WOT_Id = WOT_Id });
    }

    /// <summary>
    /// Takes WOT_Id and capital Up, matching WebStyleSheet rather than the itemId naming of the
    /// weight-calculation proxies.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int WOT_Id, bool Up)
    {
        return _callerBase.RestCall<bool>("/SettingsWorkType/ChangeOrder/", new WorkTypeChangeOrderParameter() { OFF_Id = OFF_Id, WOT_Id = WOT_Id, Up = Up });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/SettingsWorkType/ChangeOrderAlpha/", new WorkTypeChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
    }

    public List<Model.WorkType> Search(int OFF_Id, bool activeOnly)
    {
        return _callerBase.RestCall<List<Model.WorkType>>("/SettingsWorkType/Search/", new WorkTypeSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
    }

    public Model.WorkType GetSingle(int OFF_Id, int WOT_Id)
    {
        return _callerBase.RestCall<Model.WorkType>("/SettingsWorkType/GetSingle/", new WorkTypeGetSingleParameter() { OFF_Id = OFF_Id, WOT_Id = WOT_Id });
    }

    /// <summary>
    /// RestCall is typed with NoResult and its value is dropped, so Save returns nothing.
    /// </summary>
    public void Save(Model.WorkType mod)
    {
        _callerBase.RestCall<NoResult>("/SettingsWorkType/Save/", new WorkTypeSaveParameter() { mod = mod });
    }
}
