/*
 * Sends editor requests for fuel extra groups to a remote service. Each method copies its
 * arguments into a parameter object made for that method and passes it to the injected caller's
 * RestCall with a route under /EconomyInvoicesFuelExtraGroup/. The method returns that call's
 * value typed as declared, except Save, which discards it. No state is kept beyond the caller, so
 * results are never cached and the methods can be called in any order. Invalid or zero ids are not
 * rejected here.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

public class FuelExtraGroup : IEditorDataAccess, IFuelExtraGroup
{
    /// <summary>
    /// The only field. It is written once in the constructor and read by every method.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public FuelExtraGroup(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// Model.FuelExtraGroup is qualified to keep it apart from this proxy class of the same name.
    /// The blank record comes from the service, not from a local constructor.
    /// </summary>
    public Model.FuelExtraGroup GetNew(int OFF_Id)
    {
        FuelExtraGroupGetNewParameter fuelExtraGroupGetNewParameter = new() { OFF_Id = OFF_Id };
        return _callerBase.RestCall<Model.FuelExtraGroup>("/EconomyInvoicesFuelExtraGroup/GetNew/", fuelExtraGroupGetNewParameter);
    }

    /// <summary>
    /// Returns a list rather than a flag, so the caller receives the groups in the same round trip.
    /// </summary>
    public List<Model.FuelExtraGroup> SetDefault(int OFF_Id, int FEG_Id)
    {
        FuelExtraGroupSetDefaultParameter fuelExtraGroupSetDefaultParameter = new() { OFF_Id = OFF_Id, FEG_Id = FEG_Id };
        return _callerBase.RestCall<List<Model.FuelExtraGroup>>("/EconomyInvoicesFuelExtraGroup/SetDefault/", fuelExtraGroupSetDefaultParameter);
    }

    public bool SetActive(int OFF_Id, int FEG_Id, bool FEG_Active)
    {
        FuelExtraGroupSetActiveParameter fuelExtraGroupSetActiveParameter = new() { OFF_Id = OFF_Id, FEG_Id = FEG_Id, FEG_Active = FEG_Active };
        return _callerBase.RestCall<bool>("/EconomyInvoicesFuelExtraGroup/SetActive/", fuelExtraGroupSetActiveParameter);
    }

    /// <summary>
    /// A separate request from Delete. Nothing in this class links the two, so calling Delete
    /// without this check is possible.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int FEG_Id)
    {
        FuelExtraGroupCheckDeleteParameter fuelExtraGroupCheckDeleteParameter = new() { OFF_Id = OFF_Id, FEG_Id = FEG_Id };
        return _callerBase.RestCall<bool>("/EconomyInvoicesFuelExtraGroup/CheckDelete/", fuelExtraGroupCheckDeleteParameter);
    }

    public bool Delete(int OFF_Id, int FEG_Id)
    {
        FuelExtraGroupDeleteParameter fuelExtraGroupDeleteParameter = new() { OFF_Id = OFF_Id, FEG_Id = FEG_Id };
        return _callerBase.RestCall<bool>("/EconomyInvoicesFuelExtraGroup/Delete/", fuelExtraGroupDeleteParameter);
    }

    public bool ChangeOrder(int OFF_Id, int FEG_Id, bool Up)
    {
        FuelExtraGroupChangeOrderParameter fuelExtraGroupChangeOrderParameter = new() { OFF_Id = OFF_Id, FEG_Id = FEG_Id, Up = Up };
        return _callerBase.RestCall<bool>("/EconomyInvoicesFuelExtraGroup/ChangeOrder/", fuelExtraGroupChangeOrderParameter);
    }

    /// <summary>
    /// falling is sent together with the office id only. No group id is involved, unlike
    /// ChangeOrder.
    /// </summary>
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        FuelExtraGroupChangeOrderAlphaParameter fuelExtraGroupChangeOrderAlphaParameter = new() { OFF_Id = OFF_Id, falling = falling };
        return _callerBase.RestCall<bool>("/EconomyInvoicesFuelExtraGroup/ChangeOrderAlpha/", fuelExtraGroupChangeOrderAlphaParameter);
    }

    public List<Model.FuelExtraGroup> Search(int OFF_Id, bool activeOnly)
    {
        FuelExtraGroupSearchParameter fuelExtraGroupSearchParameter = new() { OFF_Id = OFF_Id, activeOnly = activeOnly };
        return _callerBase.RestCall<List<Model.FuelExtraGroup>>("/EconomyInvoicesFuelExtraGroup/Search/", fuelExtraGroupSearchParameter);
    }

    public Model.FuelExtraGroup GetSingle(int OFF_Id, int FEG_Id)
    {
        FuelExtraGroupGetSingleParameter fuelExtraGroupGetSingleParameter = new() { OFF_Id = OFF_Id, FEG_Id = FEG_Id };
        return _callerBase.RestCall<Model.FuelExtraGroup>("/EconomyInvoicesFuelExtraGroup/GetSingle/", fuelExtraGroupGetSingleParameter);
    }

    /// <summary>
    /// The reply is typed as NoResult and dropped, so success is only implied when RestCall returns
    /// without throwing.
    /// </summary>
    public void Save(Model.FuelExtraGroup mod)
    {
        FuelExtraGroupSaveParameter fuelExtraGroupSaveParameter = new() { mod = mod };
        _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyInvoicesFuelExtraGroup/Save/", fuelExtraGroupSaveParameter);
    }
}
