using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using PriceItem = Cyritia.Main.Order.Data.PriceItem;

namespace Cyritia.Main.Order.Price.PriceContainers;

/// <summary>
/// Binds the prices of one price item to that item. The base container runs save, archive and load
/// and calls the overrides here: PrepareForSave copies the item's OFF_Id, PIT_DEL_Id and PIT_Id
/// onto each price object and stores a new reference pricing unit before linking it, while the
/// archive tuple and the query both select by PIT_Id. Unlike the expense containers, the query also
/// passes the delivery id.
/// </summary>
public class PriceItemPriceContainer : AbstractPriceContainer
{
    protected readonly IPrice _serverPrice;
    private PriceItem _priceItem;
    /// <summary>
    /// Every override dereferences it, so it must be assigned before the base class saves, archives
    /// or loads.
    /// </summary>
    public PriceItem PriceItem
    {
        get => _priceItem;
        set
        {
            _priceItem = value;
        }
    }
    protected override (int, int, int, int, int, int, int) GetArchivePricesParameters()
    {
        // PIT_Id fills the sixth tuple slot; unused slots are 0.
        return (PriceItem.OFF_Id, PriceItem.PIT_DEL_Id, 0, 0, 0, PriceItem.PIT_Id, 0);
    }
    protected override List<Model.Order.Price> GetPricesFromDatabase()
    {
        // Filters by OFF_Id, PIT_DEL_Id and PIT_Id; -1 and PTY_PriceType.None are passed as they
        // are.
        return _serverPrice.GetPrices(PriceItem.OFF_Id, PriceItem.PIT_DEL_Id, 0, 0, 0, PriceItem.PIT_Id, -1, (int)PTY_PriceType.None);
    }

    /// <summary>
    /// The price object's keys are set before the unit copies them, and PRI_RPU_Id is read only
    /// after GetOrCreate, so a new unit's Id reaches the price.
    /// </summary>
    protected override void PrepareForSave()
    {
        foreach (PriceObject po in _priceObjects)
        {
            po.OFF_Id = PriceItem.OFF_Id;
            po.PRI_DEL_Id = PriceItem.PIT_DEL_Id;
            po.PRI_PIT_Id = PriceItem.PIT_Id;
            if (po.ReferencePricingUnit != null)
            {
                // A unit that already has an RPU_Id keeps its own keys and is only linked through
                // PRI_RPU_Id below.
                if (po.ReferencePricingUnit.RPU_Id == 0)
                {
                    po.ReferencePricingUnit.OFF_Id = po.OFF_Id;
                    po.ReferencePricingUnit.RPU_DEL_Id = po.PRI_DEL_Id;
                    po.ReferencePricingUnit.RPU_PIT_Id = po.PRI_PIT_Id;
                    po.ReferencePricingUnit.GetOrCreate(_orderDataStructureDataSource); // Gets assigned an Id before Saving the Price
                }
                po.PRI_RPU_Id = po.ReferencePricingUnit.RPU_Id;
            }
        }
    }

    public PriceItemPriceContainer(
        ICyritiaLogger cyritiaLogger,
        IOrderDataStructure orderDataStructureDataSource,
        IPriceObjectFactory pricePriceObjectFactory,
        IPrice serverPrice)
        : base(pricePriceObjectFactory, orderDataStructureDataSource, cyritiaLogger)
    {
        _serverPrice = serverPrice;
    }
}
