/*
 * Passes each order-entry-setting request to the injected ICallerBase. Every method puts its
 * arguments into its own parameter object, pairs that object with a fixed route string and returns
 * the result of RestCall as the method's return type. The class keeps nothing but the caller
 * reference, so the methods can be called in any order and nothing is cached between calls.
 */
using Cyritia.Main.Api.Model.Parameters.Settings.OrderSettings;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.OrderSettings;
using System.Collections.Generic;
using OrderEntrySettingModel = Cyritia.Main.Model.Settings.OrderSettings.OrderEntrySetting;

namespace Cyritia.Main.ServerProxy.Settings.OrderSettings;

public class OrderEntrySetting : IEditorDataAccess, IOrderEntrySetting
{
    /// <summary>
    /// Set once in the constructor and used by every method. It is not checked for null, so a null
    /// caller first appears as a NullReferenceException on the first call.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public OrderEntrySetting(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public OrderEntrySettingModel GetNew(int OFF_Id)
    {
        // Each route is "/Settings" + folder + class + "/" + method + "/". The compiler does not
        // check these strings, so renaming a method or class means editing its route by hand.
        return _callerBase.RestCall<OrderEntrySettingModel>("/SettingsOrderSettingsOrderEntrySetting/GetNew/", new OrderEntrySettingGetNewParameter() { OFF_Id = OFF_Id });
    }

    public List<OrderEntrySettingModel> SetDefault(int OFF_Id, int OSE_Id)
    {
        // SetDefault returns a list of models where SetActive and the others return a bool.
        // Whatever list RestCall yields is handed on untouched.
        return _callerBase.RestCall<List<OrderEntrySettingModel>>("/SettingsOrderSettingsOrderEntrySetting/SetDefault/", new OrderEntrySettingSetDefaultParameter() { OFF_Id = OFF_Id, OSE_Id = OSE_Id });
    }

    public bool SetActive(int OFF_Id, int OSE_Id, bool OSE_Active)
    {
        return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderEntrySetting/SetActive/", new OrderEntrySettingSetActiveParameter() { OFF_Id = OFF_Id, OSE_Id = OSE_Id, OSE_Active = OSE_Active });
    }

    public bool ChangeOrder(int OFF_Id, int OSE_Id, bool Up)
    {
        return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderEntrySetting/ChangeOrder/", new OrderEntrySettingChangeOrderParameter() { OFF_Id = OFF_Id, OSE_Id = OSE_Id, Up = Up });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderEntrySetting/ChangeOrderAlpha/", new OrderEntrySettingChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
    }

    public bool CheckDelete(int OFF_Id, int OSE_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderEntrySetting/CheckDelete/", new OrderEntrySettingCheckDeleteParameter() { OFF_Id = OFF_Id, OSE_Id = OSE_Id });
    }

    public bool Delete(int OFF_Id, int OSE_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderEntrySetting/Delete/", new OrderEntrySettingDeleteParameter() { OFF_Id = OFF_Id, OSE_Id = OSE_Id });
    }

    public List<OrderEntrySettingModel> Search(int OFF_Id, bool activeOnly)
    {
        return _callerBase.RestCall<List<OrderEntrySettingModel>>("/SettingsOrderSettingsOrderEntrySetting/Search/", new OrderEntrySettingSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
    }

    public OrderEntrySettingModel GetSingle(int OFF_Id, int OSE_Id)
    {
        return _callerBase.RestCall<OrderEntrySettingModel>("/SettingsOrderSettingsOrderEntrySetting/GetSingle/", new OrderEntrySettingGetSingleParameter() { OFF_Id = OFF_Id, OSE_Id = OSE_Id });
    }

    /// <summary>
    /// This Save returns the model that RestCall yields. The Save methods of the other proxies here
    /// pass NoResult and return nothing.
    /// </summary>
    public OrderEntrySettingModel Save(OrderEntrySettingModel mod)
    {
        return _callerBase.RestCall<OrderEntrySettingModel>("/SettingsOrderSettingsOrderEntrySetting/Save/", new OrderEntrySettingSaveParameter() { mod = mod });
    }
}
