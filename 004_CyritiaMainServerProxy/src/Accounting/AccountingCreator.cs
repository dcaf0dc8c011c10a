/*
 * Forwards accounting-creation requests to the remote API. These are a preview of transaction
 * items for one order and its prices, and the booking of accounting for an invoice or a supplier
 * bill. Each method wraps its arguments in a matching parameter object and sends it with a fixed
 * /AccountingAccountingCreator/ route through the injected ICallerBase. The result comes back
 * unchanged.
 */
using System.Collections.Generic;
using Cyritia.Main.Server.Interfaces.Accounting;
using Cyritia.Main.Model.Accounting;
using Cyritia.Main.Api.Model.Parameters.Accounting;

namespace Cyritia.Main.ServerProxy.Accounting;

/// <summary>
/// Represents a server side proxy class for handling Accounting-related operations, interfacing with a server API.
/// Implements the functionality defined in the IAccountingCreator interface.
/// </summary>
public class AccountingCreator : IAccountingCreator
{
    private readonly ICallerBase _callerBase;

    /// <summary>
    /// Stores the caller without a null check, so a null argument only surfaces when a method is
    /// first called.
    /// </summary>
    public AccountingCreator(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// Unlike the other two methods, this one sends whole objects (order and prices) rather than
    /// ids, along with the office settings and the invoice and useInternalAccounting flags, all
    /// copied as given.
    /// </summary>
    public List<TransactionItem> GetAccountingPreview(Delivery order, List<Price> prices, int ASC_Id, int OFF_CUR_Id, int OFF_MRT_Id, int OFF_CAC_Id, bool OFF_AccountingUseOrderRegion, bool invoice, bool useInternalAccounting)
    {
        return _callerBase.RestCall<List<TransactionItem>>(
            "/AccountingAccountingCreator/GetAccountingPreview/",
            new AccountingCreatorGetAccountingPreviewParameter { order = order, prices = prices, ASC_Id = ASC_Id, OFF_CUR_Id = OFF_CUR_Id, OFF_MRT_Id = OFF_MRT_Id, OFF_CAC_Id = OFF_CAC_Id, OFF_AccountingUseOrderRegion = OFF_AccountingUseOrderRegion, invoice = invoice, useInternalAccounting = useInternalAccounting },
            callingMethod: null
        );
    }

    /// <summary>
    /// IPT_Name is forwarded as is, null included, and the bool result is returned unchanged.
    /// </summary>
    public bool CreateInvoiceAccounting(int OFF_Id, int INH_Id, int ASC_Id, int USR_Id, string IPT_Name)
    {
        return _callerBase.RestCall<bool>(
            "/AccountingAccountingCreator/CreateInvoiceAccounting/",
            new AccountingCreatorCreateInvoiceAccountingParameter { OFF_Id = OFF_Id, INH_Id = INH_Id, ASC_Id = ASC_Id, USR_Id = USR_Id, IPT_Name = IPT_Name },
            callingMethod: null
        );
    }

    public bool CreateSupplierBillAccounting(int OFF_Id, int SBI_Id, int ASC_Id, int USR_Id)
    {
        return _callerBase.RestCall<bool>(
            "/AccountingAccountingCreator/CreateSupplierBillAccounting/",
            new AccountingCreatorCreateSupplierBillAccountingParameter { OFF_Id = OFF_Id, SBI_Id = SBI_Id, ASC_Id = ASC_Id, USR_Id = USR_Id },
            callingMethod: null
        );
    }

}
