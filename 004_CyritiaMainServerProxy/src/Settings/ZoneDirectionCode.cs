/*
 * Passes zone-direction-code requests to the injected ICallerBase. Each method sends one RestCall
 * to a route under "/SettingsZoneDirectionCode/" with a parameter object built from its arguments.
 * Only the caller reference is kept, so no call order is required here.
 */
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings;

/// <summary>
/// The model is named Model.ZoneDirectionCode because the simple name ZoneDirectionCode inside this
/// class means the proxy itself.
/// </summary>
public class ZoneDirectionCode : IEditorDataAccess, IZoneDirectionCode
{
    /// <summary>
    /// Set once in the constructor and never replaced. It is not checked for null, so a null caller
    /// fails only when a method first uses it.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public ZoneDirectionCode(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.ZoneDirectionCode GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Model.ZoneDirectionCode>("/SettingsZoneDirectionCode/GetNew/", new ZoneDirectionCodeGetNewParameter() { OFF_Id = OFF_Id });
    }

    /// <summary>
    /// SetDefault returns a list of codes where SetActive returns a bool. Whatever RestCall yields
    /// is returned unchanged.
    /// </summary>
    public List<Model.ZoneDirectionCode> SetDefault(int OFF_Id, int ZDC_Id)
    {
        return _callerBase.RestCall<List<Model.ZoneDirectionCode>>("/SettingsZoneDirectionCode/SetDefault/", new ZoneDirectionCodeSetDefaultParameter() { OFF_Id = OFF_Id, ZDC_Id = ZDC_Id });
    }

    public bool SetActive(int OFF_Id, int ZDC_Id, bool ZDC_Active)
    {
        return _callerBase.RestCall<bool>("/SettingsZoneDirectionCode/SetActive/", new ZoneDirectionCodeSetActiveParameter() { OFF_Id = OFF_Id, ZDC_Id = ZDC_Id, ZDC_Active = ZDC_Active });
    }

    public bool CheckDelete(int OFF_Id, int ZDC_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsZoneDirectionCode/CheckDelete/", new ZoneDirectionCodeCheckDeleteParameter() { OFF_Id = OFF_Id, ZDC_Id = ZDC_Id });
    }

    /// <summary>
    /// Delete receives the same OFF_Id and ZDC_Id as CheckDelete. Calling CheckDelete first is left
    /// to the caller.
    /// </summary>
    public bool Delete(int OFF_Id, int ZDC_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsZoneDirectionCode/Delete/", new ZoneDirectionCodeDeleteParameter() { OFF_Id = OFF_Id, ZDC_Id = ZDC_Id });
    }

    /// <summary>
    /// Takes ZDC_Id and capital Up, matching WebStyleSheet and WorkType rather than the itemId
    /// naming of the weight-calculation proxies.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int ZDC_Id, bool Up)
    {
        return _callerBase.RestCall<bool>("/SettingsZoneDirectionCode/ChangeOrder/", new ZoneDirectionCodeChangeOrderParameter() { OFF_Id = OFF_Id, ZDC_Id = ZDC_Id, Up = Up });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/SettingsZoneDirectionCode/ChangeOrderAlpha/", new ZoneDirectionCodeChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
    }

    public List<Model.ZoneDirectionCode> Search(int OFF_Id, bool activeOnly)
    {
        return _callerBase.RestCall<List<Model.ZoneDirectionCode>>("/SettingsZoneDirectionCode/Search/", new ZoneDirectionCodeSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
    }

    public Model.ZoneDirectionCode GetSingle(int OFF_Id, int ZDC_Id)
    {
        return _callerBase.RestCall<Model.ZoneDirectionCode>("/SettingsZoneDirectionCode/GetSingle/", new ZoneDirectionCodeGetSingleParameter() { OFF_Id = OFF_Id, ZDC_Id = ZDC_Id });
    }

    /// <summary>
    /// The NoResult value is discarded, so Save gives the caller no model back.
    /// </summary>
    public void Save(Model.ZoneDirectionCode mod)
    {
        _callerBase.RestCall<NoResult>("/SettingsZoneDirectionCode/Save/", new ZoneDirectionCodeSaveParameter() { mod = mod });
    }
}
