/*
 * Sends automatic-payment requests for invoices to a remote service. Each of the four methods puts
 * its arguments into a parameter object made for that method. It passes that object and a fixed
 * route to the injected caller's RestCall and returns that call's result as its own typed result.
 * The only state is the caller, so the methods can run in any order, and no argument is checked
 * here.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

public class AutomaticPayment : IAutomaticPayment
{
    private readonly ICallerBase _callerBase;

    /// <summary>
    /// The caller is stored without a null check, so a null caller fails with a
    /// NullReferenceException only when a method is first called.
    /// </summary>
    public AutomaticPayment(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public List<AutoPaymentCandidate> GetAutoPaymentCandidates(int OFF_Id, int INP_Id)
    {
        AutomaticPaymentGetAutoPaymentCandidatesParameter automaticPaymentGetAutoPaymentCandidatesParameter = new() { OFF_Id = OFF_Id, INP_Id = INP_Id };
        return _callerBase.RestCall<List<AutoPaymentCandidate>>("/EconomyInvoicesAutomaticPayment/GetAutoPaymentCandidates/", automaticPaymentGetAutoPaymentCandidatesParameter);
    }

    /// <summary>
    /// The list of office-and-id pairs goes into the parameter object by reference and is sent in
    /// one request. A null or empty list is passed through unchecked.
    /// </summary>
    public List<AutoPaymentCandidate> GetAutoPaymentCandidate(int OFF_Id, List<OfficeIdAndId> INH_Ids)
    {
        AutomaticPaymentGetAutoPaymentCandidateParameter automaticPaymentGetAutoPaymentCandidateParameter = new() { OFF_Id = OFF_Id, INH_Ids = INH_Ids };
        return _callerBase.RestCall<List<AutoPaymentCandidate>>("/EconomyInvoicesAutomaticPayment/GetAutoPaymentCandidate/", automaticPaymentGetAutoPaymentCandidateParameter);
    }

    /// <summary>
    /// The result type is written in full because, inside this class, the bare name
    /// AutomaticPayment means the proxy class itself.
    /// </summary>
    public Model.Economy.Invoices.AutomaticPayment.AutoPaymentResult PayWithPredefinedBillAddition(int OFF_Id, int INH_Id, int USR_Id, int ASC_Id, string PBA_Descr)
    {
        AutomaticPaymentPayWithPredefinedBillAdditionParameter automaticPaymentPayWithPredefinedBillAdditionParameter = new() { OFF_Id = OFF_Id, INH_Id = INH_Id, USR_Id = USR_Id, ASC_Id = ASC_Id, PBA_Descr = PBA_Descr };
        return _callerBase.RestCall<Model.Economy.Invoices.AutomaticPayment.AutoPaymentResult>("/EconomyInvoicesAutomaticPayment/PayWithPredefinedBillAddition/", automaticPaymentPayWithPredefinedBillAdditionParameter);
    }

    public Model.Economy.Invoices.AutomaticPayment.AutoPaymentResult PayWithOriginalInvoice(int OFF_Id, int INH_Id, int USR_Id)
    {
        AutomaticPaymentPayWithOriginalInvoiceParameter automaticPaymentPayWithOriginalInvoiceParameter = new() { OFF_Id = OFF_Id, INH_Id = INH_Id, USR_Id = USR_Id };
        return _callerBase.RestCall<Model.Economy.Invoices.AutomaticPayment.AutoPaymentResult>("/EconomyInvoicesAutomaticPayment/PayWithOriginalInvoice/", automaticPaymentPayWithOriginalInvoiceParameter);
    }
}
