/*
 * Passes rounding-rule-set requests to the injected ICallerBase. Each method sends one RestCall to
 * a route under "/SettingsWeightCalculationRoundingRuleSet/" with a parameter object filled from
 * its arguments. Only the caller reference is kept between calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.WeightCalculation;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.WeightCalculation;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings.WeightCalculation;

public class RoundingRuleSet : IEditorDataAccess, IRoundingRuleSet
{
    /// <summary>
    /// Shared by every method and assigned only in the constructor. Being readonly, it cannot be
    /// swapped after construction.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public RoundingRuleSet(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.RoundingRuleSet GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Model.RoundingRuleSet>("/SettingsWeightCalculationRoundingRuleSet/GetNew/", new RoundingRuleSetGetNewParameter() { OFF_Id = OFF_Id });
    }

    /// <summary>
    /// Unlike the other Search methods here, this one has no activeOnly flag. Only OFF_Id goes into
    /// the parameter, so the caller cannot pick active-only results through this method.
    /// </summary>
    public List<Model.RoundingRuleSet> Search(int OFF_Id)
    {
        return _callerBase.RestCall<List<Model.RoundingRuleSet>>("/SettingsWeightCalculationRoundingRuleSet/Search/", new RoundingRuleSetSearchParameter() { OFF_Id = OFF_Id });
    }

    public Model.RoundingRuleSet GetSingle(int OFF_Id, int RRS_Id)
    {
        return _callerBase.RestCall<Model.RoundingRuleSet>("/SettingsWeightCalculationRoundingRuleSet/GetSingle/", new RoundingRuleSetGetSingleParameter() { OFF_Id = OFF_Id, RRS_Id = RRS_Id });
    }

    /// <summary>
    /// Save passes rrs inside RoundingRuleSetSaveParameter and discards the NoResult value, so it
    /// returns nothing.
    /// </summary>
    public void Save(Model.RoundingRuleSet rrs)
    {
        _callerBase.RestCall<NoResult>("/SettingsWeightCalculationRoundingRuleSet/Save/", new RoundingRuleSetSaveParameter() { rrs = rrs });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationRoundingRuleSet/ChangeOrderAlpha/", new RoundingRuleSetChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
    }

    /// <summary>
    /// Uses itemId and lowercase up, matching LengthRuleSet rather than the RRS_Id naming used by
    /// GetSingle, CheckDelete and Delete.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int itemId, bool up)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationRoundingRuleSet/ChangeOrder/", new RoundingRuleSetChangeOrderParameter() { OFF_Id = OFF_Id, itemId = itemId, up = up });
    }

    public bool CheckDelete(int OFF_Id, int RRS_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationRoundingRuleSet/CheckDelete/", new RoundingRuleSetCheckDeleteParameter() { OFF_Id = OFF_Id, RRS_Id = RRS_Id });
    }

    /// <summary>
    /// Delete gets the same OFF_Id and RRS_Id as CheckDelete. Calling CheckDelete first is up to
    /// the caller.
    /// </summary>
    public bool Delete(int OFF_Id, int RRS_Id)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationRoundingRuleSet/Delete/", new RoundingRuleSetDeleteParameter() { OFF_Id = OFF_Id, RRS_Id = RRS_Id });
    }

    public bool SetActive(int OFF_Id, int RRS_Id, bool active)
    {
        return _callerBase.RestCall<bool>("/SettingsWeightCalculationRoundingRuleSet/SetActive/", new RoundingRuleSetSetActiveParameter() { OFF_Id = OFF_Id, RRS_Id = RRS_Id, active = active });
    }
}
