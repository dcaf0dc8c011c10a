/*
 * Gives editor-style access to interest-rate records. GetNew creates a blank record, Search lists
 * records, GetSingle loads one and Save stores one, and further methods set the default, toggle
 * active, reorder, check deletion and delete. Every method wraps its arguments in a matching
 * parameter object and hands it, with a literal route, to callerBase.RestCall. The result is
 * returned untouched. The record type is written as Model.InvoiceInterestRate because this class
 * has the same simple name.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

/// <summary>
/// Implements IEditorDataAccess alongside IInvoiceInterestRate, as InvoiceItem, InvoiceNumberSeries
/// and InvoicePaymentCondition do but InvoicePeriodType does not.
/// </summary>
public class InvoiceInterestRate(ICallerBase callerBase) : IEditorDataAccess, IInvoiceInterestRate
{
    public Model.InvoiceInterestRate GetNew(int OFF_Id) => callerBase.RestCall<Model.InvoiceInterestRate>("/EconomyInvoicesInvoiceInterestRate/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateGetNewParameter
    {
        OFF_Id = OFF_Id
    });

    /// <summary>
    /// Returns a List&lt;Model.InvoiceInterestRate&gt; rather than the bool that
    /// InvoicePaymentCondition.SetDefault returns, so callers of this method handle a list.
    /// </summary>
    public List<Model.InvoiceInterestRate> SetDefault(int OFF_Id, int IIR_Id) => callerBase.RestCall<List<Model.InvoiceInterestRate>>("/EconomyInvoicesInvoiceInterestRate/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateSetDefaultParameter
    {
        OFF_Id = OFF_Id,
        IIR_Id = IIR_Id
    });

    public bool SetActive(int OFF_Id, int IIR_Id, bool IIR_Active) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceInterestRate/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateSetActiveParameter
    {
        OFF_Id = OFF_Id,
        IIR_Id = IIR_Id,
        IIR_Active = IIR_Active
    });

    /// <summary>
    /// CheckDelete and Delete use separate routes. Nothing here calls one before the other, so
    /// running a check before deleting is left to the caller.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int IIR_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceInterestRate/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateCheckDeleteParameter
    {
        OFF_Id = OFF_Id,
        IIR_Id = IIR_Id
    });

    public bool Delete(int OFF_Id, int IIR_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceInterestRate/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateDeleteParameter
    {
        OFF_Id = OFF_Id,
        IIR_Id = IIR_Id
    });

    /// <summary>
    /// ChangeOrderAlpha sends no record id, only OFF_Id and falling. ChangeOrder, below, also names
    /// one IIR_Id and sends an Up flag.
    /// </summary>
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceInterestRate/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateChangeOrderAlphaParameter
    {
        OFF_Id = OFF_Id,
        falling = falling
    });

    public bool ChangeOrder(int OFF_Id, int IIR_Id, bool Up) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceInterestRate/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateChangeOrderParameter
    {
        OFF_Id = OFF_Id,
        IIR_Id = IIR_Id,
        Up = Up
    });

    /// <summary>
    /// activeOnly is forwarded as given. Any filtering happens behind RestCall, not in this method.
    /// </summary>
    public List<Model.InvoiceInterestRate> Search(int OFF_Id, bool activeOnly) => callerBase.RestCall<List<Model.InvoiceInterestRate>>("/EconomyInvoicesInvoiceInterestRate/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateSearchParameter
    {
        OFF_Id = OFF_Id,
        activeOnly = activeOnly
    });

    public Model.InvoiceInterestRate GetSingle(int OFF_Id, int IIR_Id) => callerBase.RestCall<Model.InvoiceInterestRate>("/EconomyInvoicesInvoiceInterestRate/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateGetSingleParameter
    {
        OFF_Id = OFF_Id,
        IIR_Id = IIR_Id
    });

    #region Implementation of IEditorDataAccess
    /// <summary>
    /// Saves {mod} to Main Server
    /// </summary>
    /// <param name="mod"></param>
    public void Save(Model.InvoiceInterestRate mod) => callerBase.RestCall<NoResult>("/EconomyInvoicesInvoiceInterestRate/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInterestRateSaveParameter { mod = mod });
    #endregion
}
