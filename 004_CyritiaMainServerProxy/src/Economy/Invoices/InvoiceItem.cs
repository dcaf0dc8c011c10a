/*
 * Wraps invoice-item operations (create blank, load, search, save, reorder, toggle active, check
 * deletion, delete). Each one sends a parameter object to a literal /EconomyInvoicesInvoiceItem/
 * route via callerBase.RestCall. Results come back typed as Model.InvoiceItem, a list of them, or
 * bool. The class adds no logic or state beyond callerBase.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

/// <summary>
/// Unlike InvoiceInterestRate, Save here sits with the other members rather than in a separate
/// region, though the class still implements IEditorDataAccess.
/// </summary>
public class InvoiceItem(ICallerBase callerBase) : IEditorDataAccess, IInvoiceItem
{
    /// <summary>
    /// For example, GetNew(5) sends a parameter with OFF_Id = 5 to
    /// /EconomyInvoicesInvoiceItem/GetNew/ and returns the Model.InvoiceItem it gets back.
    /// </summary>
    public Model.InvoiceItem GetNew(int OFF_Id) => callerBase.RestCall<Model.InvoiceItem>("/EconomyInvoicesInvoiceItem/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceItemGetNewParameter
    {
        OFF_Id = OFF_Id
    });

    public Model.InvoiceItem GetSingle(int OFF_Id, int INI_Id) => callerBase.RestCall<Model.InvoiceItem>("/EconomyInvoicesInvoiceItem/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceItemGetSingleParameter
    {
        OFF_Id = OFF_Id,
        INI_Id = INI_Id
    });

    public List<Model.InvoiceItem> Search(int OFF_Id, bool activeOnly) => callerBase.RestCall<List<Model.InvoiceItem>>("/EconomyInvoicesInvoiceItem/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceItemSearchParameter
    {
        OFF_Id = OFF_Id,
        activeOnly = activeOnly
    });

    /// <summary>
    /// Save is void: the NoResult from RestCall is dropped, so callers get no value back.
    /// </summary>
    public void Save(Model.InvoiceItem mod) => callerBase.RestCall<NoResult>("/EconomyInvoicesInvoiceItem/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceItemSaveParameter { mod = mod });

    /// <summary>
    /// INI_Id and Up are forwarded unchanged. There is no range or existence check on the id in
    /// this method.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int INI_Id, bool Up) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceItem/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceItemChangeOrderParameter
    {
        OFF_Id = OFF_Id,
        INI_Id = INI_Id,
        Up = Up
    });

    public bool ChangeOrderAlpha(int OFF_Id, bool falling) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceItem/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceItemChangeOrderAlphaParameter
    {
        OFF_Id = OFF_Id,
        falling = falling
    });

    public bool SetActive(int OFF_Id, int INI_Id, bool INI_Active) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceItem/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceItemSetActiveParameter
    {
        OFF_Id = OFF_Id,
        INI_Id = INI_Id,
        INI_Active = INI_Active
    });

    /// <summary>
    /// This method and Delete share the same arguments but call separate routes. Neither calls the
    /// other.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int INI_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceItem/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceItemCheckDeleteParameter
    {
        OFF_Id = OFF_Id,
        INI_Id = INI_Id
    });

    public bool Delete(int OFF_Id, int INI_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceItem/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceItemDeleteParameter
    {
        OFF_Id = OFF_Id,
        INI_Id = INI_Id
    });
}
