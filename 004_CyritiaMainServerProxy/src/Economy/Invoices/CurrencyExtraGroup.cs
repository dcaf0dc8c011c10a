/*
 * Sends editor operations for currency extra groups to a remote service: blank record, search,
 * single load, save, delete check, delete, active flag, default and reordering. Each method builds
 * its own parameter object and calls the injected caller's RestCall with a route under
 * /EconomyInvoicesCurrencyExtraGroup/. Nothing is cached, so each read reflects the service's
 * answer at the moment of the call. CheckDelete and Delete are separate calls, and this class does
 * not make a caller run one before the other.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

public class CurrencyExtraGroup : IEditorDataAccess, ICurrencyExtraGroup
{
    private readonly ICallerBase _callerBase;

    /// <summary>
    /// Stores the caller without checking it. Every later method depends on this single field.
    /// </summary>
    public CurrencyExtraGroup(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// Model.CurrencyExtraGroup is qualified because, inside this class, the bare name refers to
    /// the proxy class itself.
    /// </summary>
    public Model.CurrencyExtraGroup GetNew(int OFF_Id)
    {
        CurrencyExtraGroupGetNewParameter currencyExtraGroupGetNewParameter = new() { OFF_Id = OFF_Id };
        return _callerBase.RestCall<Model.CurrencyExtraGroup>("/EconomyInvoicesCurrencyExtraGroup/GetNew/", currencyExtraGroupGetNewParameter);
    }

    /// <summary>
    /// Returns a list of groups from the same call instead of a success flag.
    /// </summary>
    public List<Model.CurrencyExtraGroup> SetDefault(int OFF_Id, int CEG_Id)
    {
        CurrencyExtraGroupSetDefaultParameter currencyExtraGroupSetDefaultParameter = new() { OFF_Id = OFF_Id, CEG_Id = CEG_Id };
        return _callerBase.RestCall<List<Model.CurrencyExtraGroup>>("/EconomyInvoicesCurrencyExtraGroup/SetDefault/", currencyExtraGroupSetDefaultParameter);
    }

    public bool SetActive(int OFF_Id, int CEG_Id, bool CEG_Active)
    {
        CurrencyExtraGroupSetActiveParameter currencyExtraGroupSetActiveParameter = new() { OFF_Id = OFF_Id, CEG_Id = CEG_Id, CEG_Active = CEG_Active };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCurrencyExtraGroup/SetActive/", currencyExtraGroupSetActiveParameter);
    }

    public bool CheckDelete(int OFF_Id, int CEG_Id)
    {
        CurrencyExtraGroupCheckDeleteParameter currencyExtraGroupCheckDeleteParameter = new() { OFF_Id = OFF_Id, CEG_Id = CEG_Id };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCurrencyExtraGroup/CheckDelete/", currencyExtraGroupCheckDeleteParameter);
    }

    public bool Delete(int OFF_Id, int CEG_Id)
    {
        CurrencyExtraGroupDeleteParameter currencyExtraGroupDeleteParameter = new() { OFF_Id = OFF_Id, CEG_Id = CEG_Id };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCurrencyExtraGroup/Delete/", currencyExtraGroupDeleteParameter);
    }

    /// <summary>
    /// Up chooses which way the group given by CEG_Id moves in the order. ChangeOrderAlpha, by
    /// contrast, sends no id, only the office and the falling flag.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int CEG_Id, bool Up)
    {
        CurrencyExtraGroupChangeOrderParameter currencyExtraGroupChangeOrderParameter = new() { OFF_Id = OFF_Id, CEG_Id = CEG_Id, Up = Up };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCurrencyExtraGroup/ChangeOrder/", currencyExtraGroupChangeOrderParameter);
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        CurrencyExtraGroupChangeOrderAlphaParameter currencyExtraGroupChangeOrderAlphaParameter = new() { OFF_Id = OFF_Id, falling = falling };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCurrencyExtraGroup/ChangeOrderAlpha/", currencyExtraGroupChangeOrderAlphaParameter);
    }

    /// <summary>
    /// activeOnly is forwarded in the parameter object, and any filtering is done by the service,
    /// not here.
    /// </summary>
    public List<Model.CurrencyExtraGroup> Search(int OFF_Id, bool activeOnly)
    {
        CurrencyExtraGroupSearchParameter currencyExtraGroupSearchParameter = new() { OFF_Id = OFF_Id, activeOnly = activeOnly };
        return _callerBase.RestCall<List<Model.CurrencyExtraGroup>>("/EconomyInvoicesCurrencyExtraGroup/Search/", currencyExtraGroupSearchParameter);
    }

    public Model.CurrencyExtraGroup GetSingle(int OFF_Id, int CEG_Id)
    {
        CurrencyExtraGroupGetSingleParameter currencyExtraGroupGetSingleParameter = new() { OFF_Id = OFF_Id, CEG_Id = CEG_Id };
        return _callerBase.RestCall<Model.CurrencyExtraGroup>("/EconomyInvoicesCurrencyExtraGroup/GetSingle/", currencyExtraGroupGetSingleParameter);
    }

    /// <summary>
    /// The model object itself is sent, and NoResult is used as the type argument. Because the
    /// return value is discarded, a failed save can only show up as an exception thrown by
    /// RestCall.
    /// </summary>
    public void Save(Model.CurrencyExtraGroup mod)
    {
        CurrencyExtraGroupSaveParameter currencyExtraGroupSaveParameter = new() { mod = mod };
        _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyInvoicesCurrencyExtraGroup/Save/", currencyExtraGroupSaveParameter);
    }
}
