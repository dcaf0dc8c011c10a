/*
 * Forwards the invoice-creation calls to callerBase.RestCall and returns each result as delivered,
 * typed per method. Each method copies its arguments one for one into a matching parameter object
 * from Cyritia.Main.Api.Model.Parameters.Economy.Invoices and pairs it with a literal route. The
 * only state the class holds is the injected callerBase. It does no checking or conversion, and it
 * imposes no order of calls between its methods.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.CreateInvoices;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

/// <summary>
/// The primary-constructor parameter callerBase is captured and shared by every method below. No
/// method keeps any other state between calls.
/// </summary>
public class InvoiceCreator(ICallerBase callerBase) : IInvoiceCreator
{
    /// <summary>
    /// Each route is a string literal of the form /EconomyInvoicesInvoiceCreator/&lt;method&gt;/
    /// and is not derived from the method name, so renaming a method leaves its route unchanged.
    /// fromDate is nullable and is sent as null when absent, while UntilDate is always required.
    /// The parameter properties keep the arguments' mixed casing exactly.
    /// </summary>
    public List<int> GetReferencePricingUnitInvoiceCustomers(int OFF_Id, int RPT_Id, LocalDate? fromDate, LocalDate UntilDate, int REG_Id) => callerBase.RestCall<List<int>>("/EconomyInvoicesInvoiceCreator/GetReferencePricingUnitInvoiceCustomers/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceCreatorGetReferencePricingUnitInvoiceCustomersParameter
    {
        OFF_Id = OFF_Id,
        RPT_Id = RPT_Id,
        fromDate = fromDate,
        UntilDate = UntilDate,
        REG_Id = REG_Id
    });

    public List<int> GetPotentialKickBackInvoices(int OFF_Id, int INP_Id) => callerBase.RestCall<List<int>>("/EconomyInvoicesInvoiceCreator/GetPotentialKickBackInvoices/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceCreatorGetPotentialKickBackInvoicesParameter
    {
        OFF_Id = OFF_Id,
        INP_Id = INP_Id
    });

    /// <summary>
    /// INP_InvoiceFromDate may be null, but INP_InvoiceUntilDate may not. The returned
    /// InvoicePeriodInfo is the same type that GetOpenInvoicePeriod returns and that
    /// GetOpenInvoiceAndKickbackPeriods returns in a list.
    /// </summary>
    public InvoicePeriodInfo CreateInvoicePeriod(int OFF_Id, int USR_Id, int IPT_Id, int REG_Id, LocalDate? INP_InvoiceFromDate, LocalDate INP_InvoiceUntilDate) => callerBase.RestCall<InvoicePeriodInfo>("/EconomyInvoicesInvoiceCreator/CreateInvoicePeriod/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceCreatorCreateInvoicePeriodParameter
    {
        OFF_Id = OFF_Id,
        USR_Id = USR_Id,
        IPT_Id = IPT_Id,
        REG_Id = REG_Id,
        INP_InvoiceFromDate = INP_InvoiceFromDate,
        INP_InvoiceUntilDate = INP_InvoiceUntilDate
    });

    /// <summary>
    /// All twenty-two arguments are copied field for field, so adding or removing one means
    /// changing the interface, this initializer and the parameter class together. Both single ids
    /// (CPR_Id, DEL_Id) and id lists (CPR_Ids, PST_Ids, DEL_Ids) are sent. The lists are assigned
    /// as given, with no null or duplicate check here. ApplyFee is an int, not a bool.
    /// </summary>
    public int CreateInvoice(int OFF_Id, int CUS_Id, int INP_Id, int USR_Id, int INH_Id_Referer, int RPT_Id, LocalDate INH_InvoiceDate, LocalDate INH_ValueDate, LocalDate INH_AccountingDate, string INH_Text, int ApplyFee, bool DirectInvoiceOnly, bool ConstructionOnly, bool InvoiceCorrection, int INH_Id, int INT_Id, int CPR_Id, int DEL_Id, int REG_Id, List<int> CPR_Ids, List<int> PST_Ids, List<int> DEL_Ids) => callerBase.RestCall<int>("/EconomyInvoicesInvoiceCreator/CreateInvoice/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceCreatorCreateInvoiceParameter
    {
        OFF_Id = OFF_Id,
        CUS_Id = CUS_Id,
        INP_Id = INP_Id,
        USR_Id = USR_Id,
        INH_Id_Referer = INH_Id_Referer,
        RPT_Id = RPT_Id,
        INH_InvoiceDate = INH_InvoiceDate,
        INH_ValueDate = INH_ValueDate,
        INH_AccountingDate = INH_AccountingDate,
        INH_Text = INH_Text,
        ApplyFee = ApplyFee,
        DirectInvoiceOnly = DirectInvoiceOnly,
        ConstructionOnly = ConstructionOnly,
        InvoiceCorrection = InvoiceCorrection,
        INH_Id = INH_Id,
        INT_Id = INT_Id,
        CPR_Id = CPR_Id,
        DEL_Id = DEL_Id,
        REG_Id = REG_Id,
        CPR_Ids = CPR_Ids,
        PST_Ids = PST_Ids,
        DEL_Ids = DEL_Ids
    });

    public int SetDeliveryDirectInvoice(int OFF_Id, int DEL_Id) => callerBase.RestCall<int>("/EconomyInvoicesInvoiceCreator/SetDeliveryDirectInvoice/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceCreatorSetDeliveryDirectInvoiceParameter
    {
        OFF_Id = OFF_Id,
        DEL_Id = DEL_Id
    });

    public List<InvoicePeriodInfo> GetOpenInvoiceAndKickbackPeriods(int OFF_Id, int REG_Id) => callerBase.RestCall<List<InvoicePeriodInfo>>("/EconomyInvoicesInvoiceCreator/GetOpenInvoiceAndKickbackPeriods/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceCreatorGetOpenInvoiceAndKickbackPeriodsParameter
    {
        OFF_Id = OFF_Id,
        REG_Id = REG_Id
    });

    public InvoicePeriodInfo GetOpenInvoicePeriod(int OFF_Id, int REG_Id) => callerBase.RestCall<InvoicePeriodInfo>("/EconomyInvoicesInvoiceCreator/GetOpenInvoicePeriod/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceCreatorGetOpenInvoicePeriodParameter
    {
        OFF_Id = OFF_Id,
        REG_Id = REG_Id
    });

    /// <summary>
    /// Takes only OFF_Id, unlike SetDeliveryDirectInvoice, which also sends a DEL_Id.
    /// </summary>
    public bool ClearDeliveryDirectInvoice(int OFF_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoiceCreator/ClearDeliveryDirectInvoice/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceCreatorClearDeliveryDirectInvoiceParameter
    {
        OFF_Id = OFF_Id
    });

    /// <summary>
    /// Unlike the id-returning queries above, this returns InvoiceCandidateDelivery objects. The
    /// nullable InvoiceFromDate and the WithDirectExpenseOnly flag are passed through unchanged.
    /// </summary>
    public List<InvoiceCandidateDelivery> GetInvoiceCustomers3(int OFF_Id, LocalDate? InvoiceFromDate, LocalDate InvoiceUntilDate, int REG_Id, bool WithDirectExpenseOnly) => callerBase.RestCall<List<InvoiceCandidateDelivery>>("/EconomyInvoicesInvoiceCreator/GetInvoiceCustomers3/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceCreatorGetInvoiceCustomers3Parameter
    {
        OFF_Id = OFF_Id,
        InvoiceFromDate = InvoiceFromDate,
        InvoiceUntilDate = InvoiceUntilDate,
        REG_Id = REG_Id,
        WithDirectExpenseOnly = WithDirectExpenseOnly
    });
}
