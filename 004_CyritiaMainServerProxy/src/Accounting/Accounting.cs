/*
 * Forwards accounting queries and writes to a remote API through the injected ICallerBase. These
 * cover invoice and supplier-bill lookups, their orders and prices, transaction saving, accounting
 * rules, tax rates and accounting types. Each method copies its arguments into a matching
 * parameter object and pairs it with a fixed route under /AccountingAccounting/. It then returns
 * RestCall's result typed to the method's return type. The caller is the only shared state, and
 * the class itself imposes no call order and does no validation or caching.
 */
using System.Collections.Generic;
using Cyritia.Main.Server.Interfaces.Accounting;
using Cyritia.Main.Model.Accounting;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Accounting;
using AccountingRule = Cyritia.Main.Model.Accounting.AccountingRule;
using InvoiceHeader = Cyritia.Main.Model.Accounting.InvoiceHeader;
using PriceAccountingType = Cyritia.Main.Model.Accounting.PriceAccountingType;
using SupplierBill = Cyritia.Main.Model.Accounting.SupplierBill;

namespace Cyritia.Main.ServerProxy.Accounting;

/// <summary>
/// Represents a server side proxy class for handling Accounting-related operations, interfacing with a server API.
/// Implements the functionality defined in the IAccounting interface.
/// </summary>
public class Accounting : IAccounting
{
    /// <summary>
    /// Assigned once in the constructor and used by every method, so all requests go through the
    /// same caller and whatever state it keeps.
    /// </summary>
    private readonly ICallerBase _callerBase;

    /// <summary>
    /// There is no null check: a null callerBase is accepted here and only fails with a
    /// NullReferenceException on the first method call.
    /// </summary>
    public Accounting(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public InvoiceHeader GetInvoice(int OFF_Id, int INH_Id, int ASC_Id)
    {
        // The three ids go unchanged into the parameter object. callingMethod is passed as null
        // explicitly, which is the same as the parameter's default.
        return _callerBase.RestCall<InvoiceHeader>(
            "/AccountingAccounting/GetInvoice/",
            new AccountingGetInvoiceParameter { OFF_Id = OFF_Id, INH_Id = INH_Id, ASC_Id = ASC_Id },
            callingMethod: null
        );
    }

    public SupplierBill GetSupplierBill(int OFF_Id, int SBI_Id, int ASC_Id)
    {
        return _callerBase.RestCall<SupplierBill>(
            "/AccountingAccounting/GetSupplierBill/",
            new AccountingGetSupplierBillParameter { OFF_Id = OFF_Id, SBI_Id = SBI_Id, ASC_Id = ASC_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// The tuple names orders and prices exist only at compile time. At run time T is
    /// ValueTuple&lt;Dictionary&lt;int, Delivery&gt;, List&lt;Price&gt;&gt;, so RestCall sees Item1
    /// and Item2 rather than these names.
    /// </summary>
    public (Dictionary<int, Delivery> orders, List<Price> prices) GetOrdersAndPricesForInvoice(int OFF_Id, int INH_Id)
    {
        return _callerBase.RestCall<(Dictionary<int, Delivery> orders, List<Price> prices)>(
            "/AccountingAccounting/GetOrdersAndPricesForInvoice/",
            new AccountingGetOrdersAndPricesForInvoiceParameter { OFF_Id = OFF_Id, INH_Id = INH_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// Same return shape and tuple caveat as GetOrdersAndPricesForInvoice, but it sends a
    /// supplier-bill id SBI_Id to its own route.
    /// </summary>
    public (Dictionary<int, Delivery> orders, List<Price> prices) GetOrdersAndPricesForSupplierBill(int OFF_Id, int SBI_Id)
    {
        return _callerBase.RestCall<(Dictionary<int, Delivery> orders, List<Price> prices)>(
            "/AccountingAccounting/GetOrdersAndPricesForSupplierBill/",
            new AccountingGetOrdersAndPricesForSupplierBillParameter { OFF_Id = OFF_Id, SBI_Id = SBI_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// Differs from SaveTransaction only by the extra SBI_Id and the route. The transactionItems
    /// list reference is handed over as is, with no copy made here.
    /// </summary>
    public bool DeleteAndSaveBillTransactions(int OFF_Id, int SBI_Id, int SLT_SLB_Id, int SLT_REG_Id, NodaTime.LocalDate SLT_Date, List<TransactionItem> transactionItems)
    {
        return _callerBase.RestCall<bool>(
            "/AccountingAccounting/DeleteAndSaveBillTransactions/",
            new AccountingDeleteAndSaveBillTransactionsParameter { OFF_Id = OFF_Id, SBI_Id = SBI_Id, SLT_SLB_Id = SLT_SLB_Id, SLT_REG_Id = SLT_REG_Id, SLT_Date = SLT_Date, transactionItems = transactionItems },
            callingMethod: null
        );
    }

    public bool SaveTransaction(int OFF_Id, int SLT_SLB_Id, int SLT_REG_Id, NodaTime.LocalDate SLT_Date, List<TransactionItem> transactionItems)
    {
        return _callerBase.RestCall<bool>(
            "/AccountingAccounting/SaveTransaction/",
            new AccountingSaveTransactionParameter { OFF_Id = OFF_Id, SLT_SLB_Id = SLT_SLB_Id, SLT_REG_Id = SLT_REG_Id, SLT_Date = SLT_Date, transactionItems = transactionItems },
            callingMethod: null
        );
    }

    /// <summary>
    /// Any of the four nullable lists may be null. Each is forwarded exactly as given, without
    /// being replaced by an empty list.
    /// </summary>
    public List<AccountingRule> GetRulesForOrders(List<OfficeIdAndId>? PCC_Ids, List<OfficeIdAndId>? CUS_Ids, List<OfficeIdAndId>? PLI_Ids, List<OfficeIdAndId>? CPR_Ids)
    {
        return _callerBase.RestCall<List<AccountingRule>>(
            "/AccountingAccounting/GetRulesForOrders/",
            new AccountingGetRulesForOrdersParameter { PCC_Ids = PCC_Ids, CUS_Ids = CUS_Ids, PLI_Ids = PLI_Ids, CPR_Ids = CPR_Ids },
            callingMethod: null
        );
    }

    public List<Taxrate> GetTaxrates()
    {
        // Takes no arguments but still sends a fresh empty parameter object, because RestCall's
        // param argument has no default value.
        return _callerBase.RestCall<List<Taxrate>>(
            "/AccountingAccounting/GetTaxrates/",
            new AccountingGetTaxratesParameter(),
            callingMethod: null
        );
    }

    public List<PriceAccountingType> GetAccountingTypes()
    {
        return _callerBase.RestCall<List<PriceAccountingType>>(
            "/AccountingAccounting/GetAccountingTypes/",
            new AccountingGetAccountingTypesParameter(),
            callingMethod: null
        );
    }

}
