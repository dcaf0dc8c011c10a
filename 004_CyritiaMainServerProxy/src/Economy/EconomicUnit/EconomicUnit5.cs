/*
 * Each method copies its arguments into an EconomicUnit5 parameter object and hands it to the
 * injected caller's RestCall. The route sits under EconomyEconomicUnitEconomicUnit5, for example
 * "/EconomyEconomicUnitEconomicUnit5/Search/", and the reply returns as the declared type. The
 * code mirrors EconomicUnit3 and EconomicUnit4 except for that route segment and the parameter
 * types. No state is kept besides the caller.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.EconomicUnit;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Economy.EconomicUnit;

public class EconomicUnit5 : IEditorDataAccess, IEconomicUnit, Server.Interfaces.Economy.EconomicUnit.IEconomicUnit5
{
    private readonly ICallerBase _callerBase;

    public EconomicUnit5(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.EconomicUnit GetNew(int OFF_Id)
    {
        var para = new EconomicUnit5GetNewParameter { OFF_Id = OFF_Id };
        return _callerBase.RestCall<Model.EconomicUnit>("/EconomyEconomicUnitEconomicUnit5/GetNew/", para);
    }

    /// <summary>
    /// Unlike the other mutating calls, this returns a List&lt;Model.EconomicUnit&gt; instead of a
    /// bool.
    /// </summary>
    public List<Model.EconomicUnit> SetDefault(int OFF_Id, int EUx_Id)
    {
        var para = new EconomicUnit5SetDefaultParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id };
        return _callerBase.RestCall<List<Model.EconomicUnit>>("/EconomyEconomicUnitEconomicUnit5/SetDefault/", para);
    }

    public bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active)
    {
        var para = new EconomicUnit5SetActiveParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id, EUx_Active = EUx_Active };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit5/SetActive/", para);
    }

    /// <summary>
    /// CheckDelete and Delete are separate routes, and nothing here calls CheckDelete before
    /// Delete. A caller that wants the check must make both calls in that order.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int EUx_Id)
    {
        var para = new EconomicUnit5CheckDeleteParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit5/CheckDelete/", para);
    }

    public bool Delete(int OFF_Id, int EUx_Id)
    {
        var para = new EconomicUnit5DeleteParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit5/Delete/", para);
    }

    /// <summary>
    /// Up is forwarded as a plain bool, and which direction true selects is not decided in this
    /// method.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up)
    {
        var para = new EconomicUnit5ChangeOrderParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id, Up = Up };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit5/ChangeOrder/", para);
    }

    /// <summary>
    /// Takes no EUx_Id, only OFF_Id and falling, so unlike ChangeOrder it names no single unit.
    /// </summary>
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        var para = new EconomicUnit5ChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling };
        return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit5/ChangeOrderAlpha/", para);
    }

    public List<Model.EconomicUnit> Search(int OFF_Id, bool activeOnly)
    {
        var para = new EconomicUnit5SearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly };
        return _callerBase.RestCall<List<Model.EconomicUnit>>("/EconomyEconomicUnitEconomicUnit5/Search/", para);
    }

    public Model.EconomicUnit GetSingle(int OFF_Id, int EUx_Id)
    {
        var para = new EconomicUnit5GetSingleParameter { OFF_Id = OFF_Id, EUx_Id = EUx_Id };
        return _callerBase.RestCall<Model.EconomicUnit>("/EconomyEconomicUnitEconomicUnit5/GetSingle/", para);
    }

    /// <summary>
    /// The reply is typed NoResult and discarded, and exceptions from RestCall are not caught here.
    /// </summary>
    public void Save(Model.EconomicUnit mod)
    {
        var para = new EconomicUnit5SaveParameter { mod = mod };
        _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyEconomicUnitEconomicUnit5/Save/", para);
    }
}
