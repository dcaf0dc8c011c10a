/*
 * Assembles Delivery report objects. It collects the child-object factories a delivery needs and
 * passes them, together with the shared cache and the model record, into the Delivery constructor.
 * Every dependency except the cache arrives wrapped in Lazy, so none of those factories is built
 * when DeliveryFactory itself is constructed. Create passes the dependencies positionally, so
 * adding one means changing the fields, this constructor, Create and the Delivery constructor
 * together.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryFactory : IDeliveryFactory
{
    /// <summary>
    /// Each Lazy defers building its factory until Create first reads Value; later calls get the
    /// same instance back.
    /// </summary>
    private readonly Lazy<IDeliveryDirectExpenseFactory> _deliveryDirectExpenseFactory;
    private readonly Lazy<IDeliveryExpenseFactory> _deliveryExpenseFactory;
    private readonly Lazy<IDeliveryAddServiceFactory> _deliveryAddServiceFactory;
    private readonly Lazy<IAccountingRowHelperFactory> _invoicesAccountingRowHelperFactory;
    private readonly Lazy<IHeaderTaxFactory> _invoicesHeaderTaxFactory;
    private readonly Lazy<IDeliveryPackageFactory> _deliveryPackageFactory;
    private readonly Lazy<IDeliveryPodFactory> _deliveryPodFactory;
    private readonly Lazy<IDeliveryCostPriceItemFactory> _deliveryCostPriceItemFactory;
    private readonly Lazy<IDeliveryPriceItemFactory> _deliveryPriceItemFactory;
    private readonly Lazy<IDeliveryAttachmentFactory> _deliveryAttachmentFactory;
    private readonly Lazy<IDeliveryShipmentFactory> _deliveryShipmentFactory;
    /// <summary>
    /// Held directly rather than lazily, and given unchanged to every Delivery this factory
    /// creates.
    /// </summary>
    private readonly ICache _cache;

    public DeliveryFactory(
        Lazy<IDeliveryDirectExpenseFactory> deliveryDirectExpenseFactory,
        Lazy<IDeliveryExpenseFactory> deliveryExpenseFactory,
        Lazy<IDeliveryAddServiceFactory> deliveryAddServiceFactory,
        Lazy<IAccountingRowHelperFactory> invoicesAccountingRowHelperFactory,
        Lazy<IHeaderTaxFactory> invoicesHeaderTaxFactory,
        Lazy<IDeliveryPackageFactory> deliveryPackageFactory,
        Lazy<IDeliveryPodFactory> deliveryPodFactory,
        Lazy<IDeliveryCostPriceItemFactory> deliveryCostPriceItemFactory,
        Lazy<IDeliveryPriceItemFactory> deliveryPriceItemFactory,
        Lazy<IDeliveryAttachmentFactory> deliveryAttachmentFactory,
        Lazy<IDeliveryShipmentFactory> deliveryShipmentFactory,
        ICache cache)
    {
        this._deliveryDirectExpenseFactory = deliveryDirectExpenseFactory;
        this._deliveryExpenseFactory = deliveryExpenseFactory;
        this._deliveryAddServiceFactory = deliveryAddServiceFactory;
        this._invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
        this._invoicesHeaderTaxFactory = invoicesHeaderTaxFactory;
        this._deliveryPackageFactory = deliveryPackageFactory;
        this._deliveryPodFactory = deliveryPodFactory;
        this._deliveryCostPriceItemFactory = deliveryCostPriceItemFactory;
        this._deliveryPriceItemFactory = deliveryPriceItemFactory;
        this._deliveryAttachmentFactory = deliveryAttachmentFactory;
        this._deliveryShipmentFactory = deliveryShipmentFactory;
        this._cache = cache;
    }

    /// <summary>
    /// Reading Value on all eleven Lazy fields forces every child factory to be built on the first
    /// call, even those a given delivery never uses.
    /// </summary>
    public Delivery Create(Model.ReportData.Invoices.Delivery model)
    {
        return new Delivery(
            this._deliveryDirectExpenseFactory.Value,
            this._deliveryExpenseFactory.Value,
            this._deliveryAddServiceFactory.Value,
            this._invoicesAccountingRowHelperFactory.Value,
            this._invoicesHeaderTaxFactory.Value,
            this._deliveryPackageFactory.Value,
            this._deliveryPodFactory.Value,
            this._deliveryCostPriceItemFactory.Value,
            this._deliveryPriceItemFactory.Value,
            this._deliveryAttachmentFactory.Value,
            this._deliveryShipmentFactory.Value,
            this._cache,
            model
        );
    }
}
