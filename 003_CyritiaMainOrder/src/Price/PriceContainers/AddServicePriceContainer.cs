/*
 * Ties a price container to one additional service. The AddService field supplies the offer,
 * delivery and service keys that are stamped on every price before saving, and the same keys
 * choose which prices are loaded and archived. AddService must be assigned before any override or
 * price property runs, because each of them dereferences it. Customer and standard totals come
 * from the base SumPrice and SumTax, and the unit prices divide those totals by the service
 * quantity.
 */
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers
{
    public class AddServicePriceContainer : AbstractPriceContainer
    {
        protected readonly IPrice _priceDataSource;
        public AddService AddService;

        /// <summary>
        /// Copies the service's three keys onto each price. For a price with a reference pricing
        /// unit whose RPU_Id is 0, the same keys are first copied onto the unit and GetOrCreate is
        /// called, so PRI_RPU_Id is read only after that call.
        /// </summary>
        protected override void PrepareForSave()
        {
            foreach (PriceObject price in _priceObjects) {
                price.OFF_Id = AddService.OFF_Id;
                price.PRI_DEL_Id = AddService.PAS_DEL_Id;
                price.PRI_PAS_Id = AddService.PAS_Id;
                if ((price.ReferencePricingUnit != null)) {
                    if ((price.ReferencePricingUnit.RPU_Id == 0)) {
                        price.ReferencePricingUnit.OFF_Id = price.OFF_Id;
                        price.ReferencePricingUnit.RPU_DEL_Id = price.PRI_DEL_Id;
                        price.ReferencePricingUnit.RPU_PAS_Id = price.PRI_PAS_Id;
                        price.ReferencePricingUnit.GetOrCreate(_orderDataStructureDataSource);
                    }
                    price.PRI_RPU_Id = price.ReferencePricingUnit.RPU_Id;
                }
            }
        }

        /// <summary>
        /// Only the first three of the seven slots carry keys; the other four stay 0.
        /// </summary>
        protected override (int, int, int, int, int, int, int) GetArchivePricesParameters()
        {
            return (AddService.OFF_Id, AddService.PAS_DEL_Id, AddService.PAS_Id, 0, 0, 0, 0);
        }

        protected override List<Model.Order.Price> GetPricesFromDatabase()
        {
            // The seventh argument is -1 here, while the archive tuple holds 0 in the matching
            // slot.
            return _priceDataSource.GetPrices(AddService.OFF_Id, AddService.PAS_DEL_Id, AddService.PAS_Id, 0, 0, 0, -1, 0);
        }

        public decimal Price_Customer => SumPrice(PriceCurrency.Customer, false);

        public decimal UnitPrice_Customer
        {
            get
            {
                // Decimal division by zero throws, so a zero quantity returns 0 instead. For
                // example, a total of 120 over a quantity of 4 gives 30.
                if ((AddService.PAS_Quantity == decimal.Zero))
                    return decimal.Zero;
                return (Price_Customer / AddService.PAS_Quantity);
            }
        }

        public decimal Tax_Customer => SumTax(PriceCurrency.Customer);

        public decimal Price_Standard => SumPrice(PriceCurrency.Standard, false);

        public decimal UnitPrice_Standard
        {
            get
            {
                // Uses the same zero-quantity guard as the customer unit price, applied to the
                // standard total.
                if ((AddService.PAS_Quantity == decimal.Zero))
                    return decimal.Zero;
                return (Price_Standard / AddService.PAS_Quantity);
            }
        }

        public decimal Tax_Standard => SumTax(PriceCurrency.Standard);

        public AddServicePriceContainer(ICyritiaLogger cyritiaLogger, IOrderDataStructure orderDataStructureDataSource, IPriceObjectFactory pricePriceObjectFactory, IPrice priceDataSource) : base(pricePriceObjectFactory, orderDataStructureDataSource, cyritiaLogger)
        {
            _priceDataSource = priceDataSource;
        }
    }
}
