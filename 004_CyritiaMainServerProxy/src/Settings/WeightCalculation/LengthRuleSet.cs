/*
 * Passes length-rule-set requests to the injected ICallerBase, one RestCall per method. Each call
 * goes to a route under "/SettingsWeightCalculationLengthRuleSet/" with a parameter object that
 * copies the method's arguments unchanged. The class keeps only the caller reference. It has no
 * SetDefault, unlike WebStyleSheet and WorkType.
 */
using Cyritia.Main.Api.Model.Parameters.Settings.WeightCalculation;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.WeightCalculation;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings.WeightCalculation;

public class LengthRuleSet : IEditorDataAccess, ILengthRuleSet
{
    /// <summary>
    /// The shared caller, set once and never replaced. A null passed to the constructor only fails
    /// when a method first uses it.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public LengthRuleSet(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.LengthRuleSet GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Model.LengthRuleSet>("/SettingsWeightCalculationLengthRuleSet/GetNew/", new LengthRuleSetGetNewParameter() { OFF_Id = OFF_Id });
    }

    /// <summary>
    /// activeOnly is copied into the parameter object as given. The list returned is exactly what
    /// RestCall yields.
    /// </summary>
    public List<Model.LengthRuleSet> Search(int OFF_Id, bool activeOnly)
    {
        return _callerBase.RestCall<List<Model.LengthRuleSet>>("/SettingsWeightCalculationLengthRuleSet/Search/", new LengthRuleSetSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
    }

    public Model.LengthRuleSet GetSingle(int OFF_Id, int LRS_Id)
    {
        return _callerBase.RestCall<Model.LengthRuleSet>("/SettingsWeightCalculationLengthRuleSet/GetSingle/", new LengthRuleSetGetSingleParameter() { OFF_Id = OFF_Id, LRS_Id = LRS_Id });
    }

    /// <summary>
    /// The argument is named lrs and goes into the property lrs. The NoResult value is discarded,
    /// so Save returns nothing.
    /// </summary>
    public void Save(Model.LengthRuleSet lrs)
    {
        _callerBase.RestCall<NoResult>("/SettingsWeightCalculationLengthRuleSet/Save/", new LengthRuleSetSaveParameter() { lrs = lrs });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationLengthRuleSet/ChangeOrderAlpha/", new LengthRuleSetChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
    }

    /// <summary>
    /// The item is named itemId, and the direction flag is lowercase up, not LRS_Id and Up. The
    /// values are stored under those names in LengthRuleSetChangeOrderParameter.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int itemId, bool up)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationLengthRuleSet/ChangeOrder/", new LengthRuleSetChangeOrderParameter() { OFF_Id = OFF_Id, itemId = itemId, up = up });
    }

    public bool CheckDelete(int OFF_Id, int LRS_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationLengthRuleSet/CheckDelete/", new LengthRuleSetCheckDeleteParameter() { OFF_Id = OFF_Id, LRS_Id = LRS_Id });
    }

    public bool Delete(int OFF_Id, int LRS_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationLengthRuleSet/Delete/", new LengthRuleSetDeleteParameter() { OFF_Id = OFF_Id, LRS_Id = LRS_Id });
    }

    /// <summary>
    /// The flag is named active here, not LRS_Active. The bool result is whatever RestCall returns.
    /// </summary>
    public bool SetActive(int OFF_Id, int LRS_Id, bool active)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationLengthRuleSet/SetActive/", new LengthRuleSetSetActiveParameter() { OFF_Id = OFF_Id, LRS_Id = LRS_Id, active = active });
    }
}
