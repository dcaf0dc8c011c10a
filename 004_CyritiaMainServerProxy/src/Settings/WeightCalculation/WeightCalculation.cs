/*
 * Passes weight-calculation requests to the injected ICallerBase. Each method sends one RestCall
 * to a route under "/SettingsWeightCalculationWeightCalculation/" with a parameter object built
 * from its arguments, and returns the typed result or, for Save, nothing. Only the caller
 * reference is held, so calls can come in any order.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.WeightCalculation;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.WeightCalculation;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings.WeightCalculation;

/// <summary>
/// The model is named Model.WeightCalculation because inside this class the simple name
/// WeightCalculation means the proxy itself.
/// </summary>
public class WeightCalculation : IEditorDataAccess, IWeightCalculation
{
    private readonly ICallerBase _callerBase;

    public WeightCalculation(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.WeightCalculation GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Model.WeightCalculation>("/SettingsWeightCalculationWeightCalculation/GetNew/", new WeightCalculationGetNewParameter() { OFF_Id = OFF_Id });
    }

    /// <summary>
    /// The flag is spelled ActiveOnly here, not activeOnly, and is stored under that name in
    /// WeightCalculationSearchParameter.
    /// </summary>
    public List<Model.WeightCalculation> Search(int OFF_Id, bool ActiveOnly)
    {
        return _callerBase.RestCall<List<Model.WeightCalculation>>("/SettingsWeightCalculationWeightCalculation/Search/", new WeightCalculationSearchParameter() { OFF_Id = OFF_Id, ActiveOnly = ActiveOnly });
    }

    public Model.WeightCalculation GetSingle(int OFF_Id, int WCA_Id)
    {
        return _callerBase.RestCall<Model.WeightCalculation>("/SettingsWeightCalculationWeightCalculation/GetSingle/", new WeightCalculationGetSingleParameter() { OFF_Id = OFF_Id, WCA_Id = WCA_Id });
    }

    /// <summary>
    /// The NoResult value is discarded, so Save gives the caller nothing back.
    /// </summary>
    public void Save(Model.WeightCalculation mod)
    {
        _callerBase.RestCall<NoResult>("/SettingsWeightCalculationWeightCalculation/Save/", new WeightCalculationSaveParameter() { mod = mod });
    }

    /// <summary>
    /// Uses itemId and up for the item to move, as LengthRuleSet and RoundingRuleSet do, not
    /// WCA_Id.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int itemId, bool up)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationWeightCalculation/ChangeOrder/", new WeightCalculationChangeOrderParameter() { OFF_Id = OFF_Id, itemId = itemId, up = up });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationWeightCalculation/ChangeOrderAlpha/", new WeightCalculationChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
    }

    public bool CheckDelete(int OFF_Id, int WCA_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationWeightCalculation/CheckDelete/", new WeightCalculationCheckDeleteParameter() { OFF_Id = OFF_Id, WCA_Id = WCA_Id });
    }

    public bool Delete(int OFF_Id, int WCA_Id)
    {
        // The fully qualified name refers to the same parameter type that the using directive
        // above already imports.
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationWeightCalculation/Delete/", new Cyritia.Main.Api.Model.Parameters.Settings.WeightCalculation.WeightCalculationDeleteParameter() { OFF_Id = OFF_Id, WCA_Id = WCA_Id });
    }

    /// <summary>
    /// WCA_Active is copied into the parameter as given, and the bool result of RestCall is
    /// returned.
    /// </summary>
    public bool SetActive(int OFF_Id, int WCA_Id, bool WCA_Active)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationWeightCalculation/SetActive/", new WeightCalculationSetActiveParameter() { OFF_Id = OFF_Id, WCA_Id = WCA_Id, WCA_Active = WCA_Active });
    }

    /// <summary>
    /// Returns a list of models where SetActive returns a bool. The list comes back unchanged from
    /// RestCall.
    /// </summary>
    public List<Model.WeightCalculation> SetDefault(int OFF_Id, int WCA_Id)
    {
        return _callerBase.RestCall<List<Model.WeightCalculation>>("/SettingsWeightCalculationWeightCalculation/SetDefault/", new WeightCalculationSetDefaultParameter() { OFF_Id = OFF_Id, WCA_Id = WCA_Id });
    }
}
