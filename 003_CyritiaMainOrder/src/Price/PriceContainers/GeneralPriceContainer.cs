/*
 * Price container with no database backing: loading logs an error and yields an empty list,
 * archiving throws, and saving needs no preparation, so it works on prices already held and adds a
 * standard-currency total.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Orders;
using System;

namespace Cyritia.Main.Order.Price.PriceContainers
{
    public class GeneralPriceContainer : AbstractPriceContainer
    {
        public GeneralPriceContainer(IPriceObjectFactory pricePriceObjectFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
            : base(pricePriceObjectFactory, orderDataStructureDataSource, cyritiaLogger)
        {
        }

        protected override (int, int, int, int, int, int, int) GetArchivePricesParameters()
        {
            // Throws instead of returning parameters, so any archive attempt on this container
            // fails at once.
            throw new InvalidOperationException("Attempt to archive prices in GeneralPriceContainer");
        }

        protected override List<Cyritia.Main.Model.Order.Price> GetPricesFromDatabase()
        {
            // Loading does not throw: the error is logged and an empty list is returned so
            // processing continues.
            Util.LogError(new InvalidOperationException("Attempt to load prices in GeneralPriceContainer"));
            return new List<Cyritia.Main.Model.Order.Price>();
        }

        protected override void PrepareForSave()
        {

        }

        public decimal Price_Standard
        {
            get { return SumPrice(PriceCurrency.Standard, false); }
        }

    }
}
