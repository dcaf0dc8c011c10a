using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers;

/// <summary>
/// Binds the prices of one expense to that expense and offers their customer and standard totals.
/// The base container runs save, archive and load and calls the overrides here: PrepareForSave
/// copies the expense keys onto each price object and stores any new reference pricing unit first,
/// the archive tuple and database query pick prices by PEX_Id, and four properties sum price and
/// tax per currency.
/// </summary>
public class ExpensePriceContainer : AbstractPriceContainer
{
    protected readonly IPrice _priceDataSource;

    /// <summary>
    /// Every override and total reads it, so it must be set before the base class saves, archives
    /// or loads.
    /// </summary>
    public Expense Expense;

    /// <summary>
    /// Order matters: the price object's keys are set first so that a new reference pricing unit
    /// can copy them before GetOrCreate, and PRI_RPU_Id is read only after that call.
    /// </summary>
    protected override void PrepareForSave()
    {
        foreach (PriceObject po in _priceObjects)
        {
            po.OFF_Id = Expense.OFF_Id;
            po.PRI_DEL_Id = Expense.PEX_DEL_Id;
            po.PRI_PEX_Id = Expense.PEX_Id;
            if (po.ReferencePricingUnit != null)
            {
                // A unit that already has an RPU_Id keeps its own keys and is only linked through
                // PRI_RPU_Id below.
                if (po.ReferencePricingUnit.RPU_Id == 0)
                {
                    po.ReferencePricingUnit.OFF_Id = po.OFF_Id;
                    po.ReferencePricingUnit.RPU_DEL_Id = po.PRI_DEL_Id; 
                    po.ReferencePricingUnit.RPU_PEX_Id = po.PRI_PEX_Id;
                    po.ReferencePricingUnit.GetOrCreate(_orderDataStructureDataSource); // Gets assigned an Id before Saving the Price
                }
                po.PRI_RPU_Id = po.ReferencePricingUnit.RPU_Id;
            }
        }
    }
    protected override (int, int, int, int, int, int, int) GetArchivePricesParameters()
    {
        // PEX_Id fills the fourth tuple slot, whereas the direct expense container uses the fifth;
        // unused slots are 0.
        return (Expense.OFF_Id, Expense.PEX_DEL_Id, 0, Expense.PEX_Id, 0, 0, 0);
    }
    protected override List<Model.Order.Price> GetPricesFromDatabase()
    {
        // Filters by OFF_Id and PEX_Id with the delivery argument at 0; -1 and PTY_PriceType.None
        // are passed as they are.
        return _priceDataSource.GetPrices(Expense.OFF_Id, 0, 0, Expense.PEX_Id, 0, 0, -1, (int)PTY_PriceType.None);
    }
    /// <summary>
    /// Computed on every read, so the totals follow any change to the price objects; price totals
    /// pass false to SumPrice while tax totals call SumTax.
    /// </summary>
    public decimal Price_Customer { get => SumPrice(PriceCurrency.Customer, false); }
    public decimal Tax_Customer { get => SumTax(PriceCurrency.Customer); }
    public decimal Price_Standard { get => SumPrice(PriceCurrency.Standard, false); }
    public decimal Tax_Standard { get => SumTax(PriceCurrency.Standard); }

    public ExpensePriceContainer(
        ICyritiaLogger cyritiaLogger,
        IOrderDataStructure orderDataStructureDataSource,
        IPriceObjectFactory pricePriceObjectFactory,
        IPrice priceDataSource)
        : base(pricePriceObjectFactory, orderDataStructureDataSource, cyritiaLogger)
    {
        _priceDataSource = priceDataSource;
    }
}
