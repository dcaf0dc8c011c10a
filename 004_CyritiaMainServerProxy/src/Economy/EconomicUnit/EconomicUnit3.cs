/*
 * Each method copies its arguments into an EconomicUnit3 parameter object and hands it to the
 * injected caller's RestCall. The route sits under EconomyEconomicUnitEconomicUnit3, for example
 * "/EconomyEconomicUnitEconomicUnit3/Search/", and the reply returns as the declared type. The
 * code mirrors EconomicUnit4 and EconomicUnit5 except for that route segment and the parameter
 * types. No state is kept besides the caller.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.EconomicUnit;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Economy.EconomicUnit;

public class EconomicUnit3 : IEditorDataAccess, IEconomicUnit, Server.Interfaces.Economy.EconomicUnit.IEconomicUnit3
{
    private readonly ICallerBase _callerBase;

    public EconomicUnit3(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.EconomicUnit GetNew(int OFF_Id)
    {
        var para = new EconomicUnit3GetNewParameter { OFF_Id = OFF_Id };
        return _callerBase.RestCall<Model.EconomicUnit>("/EconomyEconomicUnitEconomicUnit3/GetNew/", para);
    }

    /// <summary>
    /// Unlike the other mutating calls, this returns a List&lt;Model.EconomicUnit&gt; instead of a
    /// bool.
    /// </summary>
    public List<Model.EconomicUnit> SetDefault(int OFF_Id, int EUx_Id)
    {
        var para = new EconomicUnit3SetDefaultParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id };
        return _callerBase.RestCall<List<Model.EconomicUnit>>("/EconomyEconomicUnitEconomicUnit3/SetDefault/", para);
    }

    public bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active)
    {
        var para = new EconomicUnit3SetActiveParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id, EUx_Active = EUx_Active };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit3/SetActive/", para);
    }

    /// <summary>
    /// CheckDelete and Delete are separate routes, and nothing here calls CheckDelete before
    /// Delete. A caller that wants the check must make both calls in that order.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int EUx_Id)
    {
        var para = new EconomicUnit3CheckDeleteParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit3/CheckDelete/", para);
    }

    public bool Delete(int OFF_Id, int EUx_Id)
    {
        var para = new EconomicUnit3DeleteParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit3/Delete/", para);
    }

    /// <summary>
    /// Up is forwarded as a plain bool, and which direction true selects is not decided in this
    /// method.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up)
    {
        var para = new EconomicUnit3ChangeOrderParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id, Up = Up };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit3/ChangeOrder/", para);
    }

    /// <summary>
    /// Takes no EUx_Id, only OFF_Id and falling, so unlike ChangeOrder it names no single unit.
    /// </summary>
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        var para = new EconomicUnit3ChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit3/ChangeOrderAlpha/", para);
    }

    public List<Model.EconomicUnit> Search(int OFF_Id, bool activeOnly)
    {
        var para = new EconomicUnit3SearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly };
        return _callerBase.RestCall<List<Model.EconomicUnit>>("/EconomyEconomicUnitEconomicUnit3/Search/", para);
    }

    public Model.EconomicUnit GetSingle(int OFF_Id, int EUx_Id)
    {
        var para = new EconomicUnit3GetSingleParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id };
        return _callerBase.RestCall<Model.EconomicUnit>("/EconomyEconomicUnitEconomicUnit3/GetSingle/", para);
    }

    /// <summary>
    /// The reply is typed NoResult and discarded, and exceptions from RestCall are not caught here.
    /// </summary>
    public void Save(Model.EconomicUnit mod)
    {
        var para = new EconomicUnit3SaveParameter { mod = mod };
        _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyEconomicUnitEconomicUnit3/Save/", para);
    }
}
