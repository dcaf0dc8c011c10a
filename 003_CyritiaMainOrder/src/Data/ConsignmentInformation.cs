/*
 * Holds a small snapshot of a consignment delivery: office, delivery, customer, consignment type
 * id, invoice status and credit flag. One constructor fills a new model from a Delivery through
 * UpdateInformation. The other wraps a model that was built elsewhere. The consignment type object
 * is looked up in the cache on every read instead of being stored. The factory passes its cache to
 * both constructors.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using ConsignmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentType;

namespace Cyritia.Main.Order.Data;

[ClassAccess(Model.Tables.AOB_AccessObject.Order_Shipment)]
public class ConsignmentInformation
{
    protected readonly ICache _cache;

    public ConsignmentInformation(ICache cache, Delivery consignment)
    {
        _cache = cache;
        this._model = new Model.Order.ConsignmentInformation();
        // The values are copied at construction, so later edits to the delivery are not seen until
        // UpdateInformation is called again.
        this.UpdateInformation(consignment);
    }

    // Online created consignment info from cache
    public ConsignmentInformation(ICache cache, Model.Order.ConsignmentInformation model)
    {
        _cache = cache;
        this._model = model;
    }

    private Model.Order.ConsignmentInformation _model;
    /// <summary>
    /// Load replaces the whole model, and every property reads from the new model at once.
    /// </summary>
    internal void Load(Model.Order.ConsignmentInformation model)
    {
        _model = model;
    }

    public int OFF_Id { get => _model.OFF_Id; }
    public int DEL_Id { get => _model.DEL_Id; }
    public int CUS_Id { get => _model.CUS_Id; }
    public int CNT_Id { get => _model.CNT_Id; }
    public DIS_DeliveryInvoiceStatus DIS_Id { get => _model.DIS_Id; }
    public bool DEL_CreditConsignment { get => _model.DEL_CreditConsignment; }
    /// <summary>
    /// This is resolved from the cache on each access using the stored office and type ids. It can
    /// return null when no type matches, the same case CreateConsignment checks for.
    /// </summary>
    public ConsignmentType ConsignmentType => _cache.ConsignmentTypes.GetSingle(OFF_Id, CNT_Id, true);

    internal void UpdateInformation(Delivery consignment)
    {
        _model.OFF_Id = consignment.OFF_Id;
        _model.DEL_Id = consignment.DEL_Id;
        _model.CUS_Id = consignment.DEL_CUS_Id;
        _model.CNT_Id = consignment.DEL_CNT_Id;
        _model.DIS_Id = consignment.DEL_DIS_Id;
        _model.DEL_CreditConsignment = consignment.DEL_CreditConsignment;
    }
}

public class ConsignmentInformationFactory : IConsignmentInformationFactory
{
    readonly ICache _cache;

    public ConsignmentInformationFactory(ICache cache)
    {
        _cache = cache;
    }

    public ConsignmentInformation Create(Delivery consignment)
    {
        return new ConsignmentInformation(_cache, consignment);
    }

    public ConsignmentInformation Create(Model.Order.ConsignmentInformation model)
    {
        return new ConsignmentInformation(_cache, model);
    }
}
