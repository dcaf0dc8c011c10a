/*
 * Wraps payment-condition operations through callerBase.RestCall, each method sending a matching
 * parameter object to a literal /EconomyInvoicesInvoicePaymentCondition/ route. Results (a
 * Model.InvoicePaymentCondition, a list of them, or bool) are returned unchanged. The member set
 * matches InvoiceInterestRate's, but SetDefault here returns bool. No state is held besides
 * callerBase.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;


namespace Cyritia.Main.ServerProxy.Economy.Invoices;

/// <summary>
/// Implements IEditorDataAccess, which Save serves, together with IInvoicePaymentCondition.
/// </summary>
public class InvoicePaymentCondition(ICallerBase callerBase) : IEditorDataAccess, IInvoicePaymentCondition
{

    public Model.InvoicePaymentCondition GetNew(int OFF_Id) => callerBase.RestCall<Model.InvoicePaymentCondition>("/EconomyInvoicesInvoicePaymentCondition/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionGetNewParameter
    {
        OFF_Id = OFF_Id
    });

    /// <summary>
    /// Returns bool, unlike InvoiceInterestRate.SetDefault, which returns the list of rates, so the
    /// two are not interchangeable for callers.
    /// </summary>
    public bool SetDefault(int OFF_Id, int IPC_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoicePaymentCondition/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionSetDefaultParameter
    {
        OFF_Id = OFF_Id,
        IPC_Id = IPC_Id
    });

    public bool SetActive(int OFF_Id, int IPC_Id, bool IPC_Active) => callerBase.RestCall<bool>("/EconomyInvoicesInvoicePaymentCondition/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionSetActiveParameter
    {
        OFF_Id = OFF_Id,
        IPC_Id = IPC_Id,
        IPC_Active = IPC_Active
    });

    /// <summary>
    /// A separate call from Delete. Nothing here links the two, so a caller wanting a check before
    /// deleting must call this first.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int IPC_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoicePaymentCondition/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionCheckDeleteParameter
    {
        OFF_Id = OFF_Id,
        IPC_Id = IPC_Id
    });

    public bool Delete(int OFF_Id, int IPC_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoicePaymentCondition/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionDeleteParameter
    {
        OFF_Id = OFF_Id,
        IPC_Id = IPC_Id
    });

    /// <summary>
    /// Sends no record id, only OFF_Id and the falling flag.
    /// </summary>
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) => callerBase.RestCall<bool>("/EconomyInvoicesInvoicePaymentCondition/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionChangeOrderAlphaParameter
    {
        OFF_Id = OFF_Id,
        falling = falling
    });

    public bool ChangeOrder(int OFF_Id, int IPC_Id, bool Up) => callerBase.RestCall<bool>("/EconomyInvoicesInvoicePaymentCondition/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionChangeOrderParameter
    {
        OFF_Id = OFF_Id,
        IPC_Id = IPC_Id,
        Up = Up
    });

    /// <summary>
    /// activeOnly is forwarded unchanged. The returned list is whatever RestCall yields.
    /// </summary>
    public List<Model.InvoicePaymentCondition> Search(int OFF_Id, bool activeOnly) => callerBase.RestCall<List<Model.InvoicePaymentCondition>>("/EconomyInvoicesInvoicePaymentCondition/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionSearchParameter
    {
        OFF_Id = OFF_Id,
        activeOnly = activeOnly
    });

    /// <summary>
    /// For example, GetSingle(3, 7) sends OFF_Id = 3 and IPC_Id = 7 to
    /// /EconomyInvoicesInvoicePaymentCondition/GetSingle/.
    /// </summary>
    public Model.InvoicePaymentCondition GetSingle(int OFF_Id, int IPC_Id) => callerBase.RestCall<Model.InvoicePaymentCondition>("/EconomyInvoicesInvoicePaymentCondition/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionGetSingleParameter
    {
        OFF_Id = OFF_Id,
        IPC_Id = IPC_Id
    });

    /// <summary>
    /// Saves {mod} to Main Server
    /// </summary>
    /// <param name="mod"></param>
    public void Save(Model.InvoicePaymentCondition mod) => callerBase.RestCall<NoResult>("/EconomyInvoicesInvoicePaymentCondition/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePaymentConditionSaveParameter { mod = mod });
}
