/*
 * Creates AccountPreviewViewModel instances for a delivery and an accounting setting id, passing
 * along the services it was given. The summary view model factory and the price info factory are
 * held lazily and resolved through Value only when Create runs, so they need not exist when this
 * factory is built.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Accounting;
using Cyritia.Main.Server.Interfaces.Economy;
namespace Cyritia.Main.Order.AccountPreview;

public class AccountPreviewViewModelFactory : IAccountPreviewViewModelFactory {
    private readonly Lazy<ISummaryViewModelFactory> _summaryViewModelFactory;
    private readonly Lazy<IPriceInfoFactory> _priceInfoFactory;
    private readonly ISalesLedger _salesLedgerDataSource;
    private readonly IAccountingCreator _accountingCreator;
    private readonly IDeliveryFactory _deliveryFactory;
    readonly ICache _cache;

    public AccountPreviewViewModelFactory(Lazy<ISummaryViewModelFactory> summaryViewModelFactory, Lazy<IPriceInfoFactory> priceInfoFactory, ISalesLedger salesLedgerDataSource, IAccountingCreator accountingCreator, IDeliveryFactory deliveryFactory, ICache cache) {
        _summaryViewModelFactory = summaryViewModelFactory;
        _priceInfoFactory = priceInfoFactory;
        _salesLedgerDataSource = salesLedgerDataSource;
        _accountingCreator = accountingCreator;
        _deliveryFactory = deliveryFactory;
        _cache = cache;
    }

    /// <summary>
    /// Each call builds a new view model, and its constructor computes the whole preview
    /// immediately.
    /// </summary>
    public AccountPreviewViewModel Create(Delivery del, int ASC_Id) {
        return new AccountPreviewViewModel(_summaryViewModelFactory.Value, _priceInfoFactory.Value, _salesLedgerDataSource, _accountingCreator, _deliveryFactory, _cache, del, ASC_Id);
    }
}
