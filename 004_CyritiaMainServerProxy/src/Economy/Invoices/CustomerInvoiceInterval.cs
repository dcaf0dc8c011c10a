/*
 * Sends editor operations for customer invoice intervals to a remote service. Each method creates
 * the parameter type tied to it, fills it from its arguments and calls RestCall on the injected
 * caller with a route under /EconomyInvoicesCustomerInvoiceInterval/. The method's declared type
 * decides how the answer is typed. The class keeps no data between calls, so reordering,
 * activation, default marking, deletion and saving are independent requests. Any ordering among
 * them, such as checking before deleting, is left to the caller.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

public class CustomerInvoiceInterval : IEditorDataAccess, ICustomerInvoiceInterval
{
    /// <summary>
    /// The single shared dependency. It is readonly and set only by the constructor.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public CustomerInvoiceInterval(ICallerBase callerBase)
    {
        // No null check is made, so a missing caller only surfaces as a NullReferenceException
        // inside the first method called.
        _callerBase = callerBase;
    }

    /// <summary>
    /// Sends the interval id and the Up direction together. Whether a move past the first or last
    /// position succeeds is decided by the service and reported in the bool.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int CII_Id, bool Up)
    {
        CustomerInvoiceIntervalChangeOrderParameter customerInvoiceIntervalChangeOrderParameter = new() { OFF_Id = OFF_Id, CII_Id = CII_Id, Up = Up };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCustomerInvoiceInterval/ChangeOrder/", customerInvoiceIntervalChangeOrderParameter);
    }

    public Model.CustomerInvoiceInterval GetNew(int OFF_Id)
    {
        CustomerInvoiceIntervalGetNewParameter customerInvoiceIntervalGetNewParameter = new() { OFF_Id = OFF_Id };
        return _callerBase.RestCall<Model.CustomerInvoiceInterval>("/EconomyInvoicesCustomerInvoiceInterval/GetNew/", customerInvoiceIntervalGetNewParameter);
    }

    /// <summary>
    /// The service's list is returned as is, so the caller gets the groups back from the same
    /// request that changed the default.
    /// </summary>
    public List<Model.CustomerInvoiceInterval> SetDefault(int OFF_Id, int CII_Id)
    {
        CustomerInvoiceIntervalSetDefaultParameter customerInvoiceIntervalSetDefaultParameter = new() { OFF_Id = OFF_Id, CII_Id = CII_Id };
        return _callerBase.RestCall<List<Model.CustomerInvoiceInterval>>("/EconomyInvoicesCustomerInvoiceInterval/SetDefault/", customerInvoiceIntervalSetDefaultParameter);
    }

    public bool SetActive(int OFF_Id, int CII_Id, bool CII_Active)
    {
        CustomerInvoiceIntervalSetActiveParameter customerInvoiceIntervalSetActiveParameter = new() { OFF_Id = OFF_Id, CII_Id = CII_Id, CII_Active = CII_Active };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCustomerInvoiceInterval/SetActive/", customerInvoiceIntervalSetActiveParameter);
    }

    /// <summary>
    /// Only asks whether the interval can be deleted. Delete does not call this first, so a caller
    /// that needs the check must run it itself.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int CII_Id)
    {
        CustomerInvoiceIntervalCheckDeleteParameter customerInvoiceIntervalCheckDeleteParameter = new() { OFF_Id = OFF_Id, CII_Id = CII_Id };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCustomerInvoiceInterval/CheckDelete/", customerInvoiceIntervalCheckDeleteParameter);
    }

    public bool Delete(int OFF_Id, int CII_Id)
    {
        CustomerInvoiceIntervalDeleteParameter customerInvoiceIntervalDeleteParameter = new() { OFF_Id = OFF_Id, CII_Id = CII_Id };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCustomerInvoiceInterval/Delete/", customerInvoiceIntervalDeleteParameter);
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        CustomerInvoiceIntervalChangeOrderAlphaParameter customerInvoiceIntervalChangeOrderAlphaParameter = new() { OFF_Id = OFF_Id, falling = falling };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCustomerInvoiceInterval/ChangeOrderAlpha/", customerInvoiceIntervalChangeOrderAlphaParameter);
    }

    /// <summary>
    /// The activeOnly flag is passed through unchanged. False sends the same request with the flag
    /// cleared.
    /// </summary>
    public List<Model.CustomerInvoiceInterval> Search(int OFF_Id, bool activeOnly)
    {
        CustomerInvoiceIntervalSearchParameter customerInvoiceIntervalSearchParameter = new() { OFF_Id = OFF_Id, activeOnly = activeOnly };
        return _callerBase.RestCall<List<Model.CustomerInvoiceInterval>>("/EconomyInvoicesCustomerInvoiceInterval/Search/", customerInvoiceIntervalSearchParameter);
    }

    public Model.CustomerInvoiceInterval GetSingle(int OFF_Id, int CII_Id)
    {
        CustomerInvoiceIntervalGetSingleParameter customerInvoiceIntervalGetSingleParameter = new() { OFF_Id = OFF_Id, CII_Id = CII_Id };
        return _callerBase.RestCall<Model.CustomerInvoiceInterval>("/EconomyInvoicesCustomerInvoiceInterval/GetSingle/", customerInvoiceIntervalGetSingleParameter);
    }

    /// <summary>
    /// Model.CustomerInvoiceInterval is named in full because the proxy class has the same simple
    /// name. The NoResult reply is ignored.
    /// </summary>
    public void Save(Model.CustomerInvoiceInterval mod)
    {
        CustomerInvoiceIntervalSaveParameter customerInvoiceIntervalSaveParameter = new() { mod = mod };
        _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyInvoicesCustomerInvoiceInterval/Save/", customerInvoiceIntervalSaveParameter);
    }
}
