/*
 * Passes style-sheet requests (new, search, single, save, ordering, activation, default, delete)
 * to the injected ICallerBase. Each method sends one RestCall to a route under
 * "/SettingsWebStyleSheet/" with a parameter object built from its arguments. Only the caller
 * reference is kept, so no call order is required by this class.
 */
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings;

/// <summary>
/// Results are typed as Model.WebStyleSheet because inside this class the simple name WebStyleSheet
/// means the proxy class itself.
/// </summary>
public class WebStyleSheet : IEditorDataAccess, IWebStyleSheet
{
    private readonly ICallerBase _callerBase;

    public WebStyleSheet(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.WebStyleSheet GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Model.WebStyleSheet>("/SettingsWebStyleSheet/GetNew/", new WebStyleSheetGetNewParameter() { OFF_Id = OFF_Id });
    }

    public List<Model.WebStyleSheet> SetDefault(int OFF_Id, int WSS_Id)
    {
        return _callerBase.RestCall<List<Model.WebStyleSheet>>("/SettingsWebStyleSheet/SetDefault/", new WebStyleSheetSetDefaultParameter() { OFF_Id = OFF_Id, WSS_Id = WSS_Id });
    }

    public bool SetActive(int OFF_Id, int WSS_Id, bool WSS_Active)
    {
        return _callerBase.RestCall<bool>("/SettingsWebStyleSheet/SetActive/", new WebStyleSheetSetActiveParameter() { OFF_Id = OFF_Id, WSS_Id = WSS_Id, WSS_Active = WSS_Active });
    }

    /// <summary>
    /// CheckDelete and Delete take the same two ids, but nothing here links them. A caller that
    /// wants a check before deleting must call CheckDelete itself and act on its bool.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int WSS_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsWebStyleSheet/CheckDelete/", new WebStyleSheetCheckDeleteParameter() { OFF_Id = OFF_Id, WSS_Id = WSS_Id });
    }

    public bool Delete(int OFF_Id, int WSS_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsWebStyleSheet/Delete/", new WebStyleSheetDeleteParameter() { OFF_Id = OFF_Id, WSS_Id = WSS_Id });
    }

    /// <summary>
    /// ChangeOrder moves one item named by WSS_Id, using the Up flag. ChangeOrderAlpha below takes
    /// no item id, only OFF_Id and falling.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int WSS_Id, bool Up)
    {
        return _callerBase.RestCall<bool>("/SettingsWebStyleSheet/ChangeOrder/", new WebStyleSheetChangeOrderParameter() { OFF_Id = OFF_Id, WSS_Id = WSS_Id, Up = Up });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/SettingsWebStyleSheet/ChangeOrderAlpha/", new WebStyleSheetChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
    }

    public List<Model.WebStyleSheet> Search(int OFF_Id, bool activeOnly)
    {
        return _callerBase.RestCall<List<Model.WebStyleSheet>>("/SettingsWebStyleSheet/Search/", new WebStyleSheetSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
    }

    public Model.WebStyleSheet GetSingle(int OFF_Id, int WSS_Id)
    {
        return _callerBase.RestCall<Model.WebStyleSheet>("/SettingsWebStyleSheet/GetSingle/", new WebStyleSheetGetSingleParameter() { OFF_Id = OFF_Id, WSS_Id = WSS_Id });
    }

    /// <summary>
    /// RestCall is typed with NoResult and its value is thrown away, so the caller gets no model
    /// back from Save.
    /// </summary>
    public void Save(Model.WebStyleSheet mod)
    {
        _callerBase.RestCall<NoResult>("/SettingsWebStyleSheet/Save/", new WebStyleSheetSaveParameter() { mod = mod });
    }
}
