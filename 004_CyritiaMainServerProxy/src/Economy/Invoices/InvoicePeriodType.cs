/*
 * Gives create, load, search and save access to invoice period types by sending parameter objects
 * to literal /EconomyInvoicesInvoicePeriodType/ routes through callerBase.RestCall.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

/// <summary>
/// Implements only IInvoicePeriodType, not IEditorDataAccess, and has no ordering, activation or
/// delete methods.
/// </summary>
public class InvoicePeriodType(ICallerBase callerBase) : IInvoicePeriodType
{
    public Model.InvoicePeriodType GetNew(int OFF_Id) => callerBase.RestCall<Model.InvoicePeriodType>("/EconomyInvoicesInvoicePeriodType/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePeriodTypeGetNewParameter
    {
        OFF_Id = OFF_Id
    });

    public Model.InvoicePeriodType GetSingle(int OFF_Id, int IPT_Id) => callerBase.RestCall<Model.InvoicePeriodType>("/EconomyInvoicesInvoicePeriodType/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePeriodTypeGetSingleParameter
    {
        OFF_Id = OFF_Id,
        IPT_Id = IPT_Id
    });

    public List<Model.InvoicePeriodType> Search(int OFF_Id, bool activeOnly) => callerBase.RestCall<List<Model.InvoicePeriodType>>("/EconomyInvoicesInvoicePeriodType/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePeriodTypeSearchParameter
    {
        OFF_Id = OFF_Id,
        activeOnly = activeOnly
    });

    /// <summary>
    /// The NoResult reply from RestCall is dropped, so Save returns nothing to its caller.
    /// </summary>
    public void Save(Model.InvoicePeriodType mod) => callerBase.RestCall<NoResult>("/EconomyInvoicesInvoicePeriodType/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePeriodTypeSaveParameter { mod = mod });
}
