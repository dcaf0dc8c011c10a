using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using DirectExpense = Cyritia.Main.Order.Data.DirectExpense;

namespace Cyritia.Main.Order.Price.PriceContainers;

/// <summary>
/// Binds the prices of one direct expense to that expense. The base container runs save, archive
/// and load and calls back here for the keys: before save each price object gets the expense's
/// OFF_Id, DEX_DEL_Id and DEX_Id, and the archive tuple and the database query both select prices
/// by DEX_Id.
/// </summary>
public class DirectExpensePriceContainer : AbstractPriceContainer
{
    protected readonly IPrice _priceDataSource;

    /// <summary>
    /// Every override dereferences it, so it must be assigned before the base class calls any of
    /// them.
    /// </summary>
    public DirectExpense DirectExpense;

    protected override void PrepareForSave()
    {
        foreach (PriceObject po in _priceObjects)
        {
            po.OFF_Id = DirectExpense.OFF_Id;
            po.PRI_DEL_Id = DirectExpense.DEX_DEL_Id;
            po.PRI_DEX_Id = DirectExpense.DEX_Id;
        }
    }

    protected override (int, int, int, int, int, int, int) GetArchivePricesParameters()
    {
        // DEX_Id fills the fifth slot of the tuple; the slots not used here are 0.
        return (DirectExpense.OFF_Id, DirectExpense.DEX_DEL_Id, 0, 0, DirectExpense.DEX_Id, 0, 0);
    }

    protected override List<Model.Order.Price> GetPricesFromDatabase()
    {
        // Filters by OFF_Id and DEX_Id with the delivery argument left at 0, unlike the archive
        // tuple which passes DEX_DEL_Id; -1 and PTY_PriceType.None are passed as they are.
        return _priceDataSource.GetPrices(DirectExpense.OFF_Id, 0, 0, 0, DirectExpense.DEX_Id, 0, -1, (int)PTY_PriceType.None);
    }

    public DirectExpensePriceContainer(
        ICyritiaLogger cyritiaLogger,
        IOrderDataStructure orderDataStructureDataSource,
        IPriceObjectFactory pricePriceObjectFactory,
        IPrice priceDataSource)
        : base(pricePriceObjectFactory, orderDataStructureDataSource, cyritiaLogger)
    {
        _priceDataSource = priceDataSource;
    }
}
