/*
 * Wraps number-series operations through callerBase.RestCall, with one literal
 * /EconomyInvoicesInvoiceNumberSeries/ route per method. Each method copies its arguments into a
 * matching parameter object and returns the typed result unchanged. Unlike InvoiceInterestRate and
 * InvoicePaymentCondition, this class offers no SetDefault.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

/// <summary>
/// callerBase is the only captured value. Each method builds a fresh parameter object per call, so
/// nothing is kept between calls.
/// </summary>
public class InvoiceNumberSeries(ICallerBase callerBase) : IEditorDataAccess, IInvoiceNumberSeries
{

    /// <summary>
    /// Only OFF_Id is sent. The content of the blank Model.InvoiceNumberSeries is decided by the
    /// callee.
    /// </summary>
    public Model.InvoiceNumberSeries GetNew(int OFF_Id) => callerBase.RestCall<Model.InvoiceNumberSeries>("/EconomyInvoicesInvoiceNumberSeries/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceNumberSeriesGetNewParameter
    {
        OFF_Id = OFF_Id
    });

    /// <summary>
    /// INS_Active is sent as given, so the same method both activates and deactivates.
    /// </summary>
    public bool SetActive(int OFF_Id, int INS_Id, bool INS_Active) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceNumberSeries/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceNumberSeriesSetActiveParameter
    {
        OFF_Id = OFF_Id,
        INS_Id = INS_Id,
        INS_Active = INS_Active
    });

    /// <summary>
    /// The bool result comes straight from RestCall. This code gives no meaning to true or false.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int INS_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceNumberSeries/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceNumberSeriesCheckDeleteParameter
    {
        OFF_Id = OFF_Id,
        INS_Id = INS_Id
    });

    public bool Delete(int OFF_Id, int INS_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceNumberSeries/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceNumberSeriesDeleteParameter
    {
        OFF_Id = OFF_Id,
        INS_Id = INS_Id
    });

    public bool ChangeOrderAlpha(int OFF_Id, bool falling) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceNumberSeries/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceNumberSeriesChangeOrderAlphaParameter
    {
        OFF_Id = OFF_Id,
        falling = falling
    });

    public bool ChangeOrder(int OFF_Id, int INS_Id, bool Up) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceNumberSeries/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceNumberSeriesChangeOrderParameter
    {
        OFF_Id = OFF_Id,
        INS_Id = INS_Id,
        Up = Up
    });

    public List<Model.InvoiceNumberSeries> Search(int OFF_Id, bool activeOnly) => callerBase.RestCall<List<Model.InvoiceNumberSeries>>("/EconomyInvoicesInvoiceNumberSeries/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceNumberSeriesSearchParameter
    {
        OFF_Id = OFF_Id,
        activeOnly = activeOnly
    });

    public Model.InvoiceNumberSeries GetSingle(int OFF_Id, int INS_Id) => callerBase.RestCall<Model.InvoiceNumberSeries>("/EconomyInvoicesInvoiceNumberSeries/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceNumberSeriesGetSingleParameter
    {
        OFF_Id = OFF_Id,
        INS_Id = INS_Id
    });

    /// <summary>
    /// The record is passed as the mod property without copying or checking, and the NoResult reply
    /// is discarded.
    /// </summary>
    public void Save(Model.InvoiceNumberSeries mod) => callerBase.RestCall<NoResult>("/EconomyInvoicesInvoiceNumberSeries/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceNumberSeriesSaveParameter
    {
        mod = mod
    });
}
