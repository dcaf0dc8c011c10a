/*
 * Ties a price container to one delivery correction. The correction's offer, delivery and
 * correction keys are stamped on every price before saving, and they also choose which prices are
 * loaded and archived. DeliveryCorrection must be set first, since each override dereferences the
 * backing field. The code mirrors the add-service container, except that the correction id travels
 * in the seventh slot and the unit receives RPU_DCO_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers
{
    public class CorrectionPriceContainer : AbstractPriceContainer
    {
        protected readonly IPrice _priceDataSource;
        private DeliveryCorrection _deliveryCorrection;
        public DeliveryCorrection DeliveryCorrection { get => _deliveryCorrection;  set => _deliveryCorrection = value; }

        /// <summary>
        /// A reference pricing unit with RPU_Id 0 gets the price's keys and goes through
        /// GetOrCreate before its id is copied into PRI_RPU_Id.
        /// </summary>
        protected override void PrepareForSave()
        {
            foreach (PriceObject price in _priceObjects) {
                price.OFF_Id = _deliveryCorrection.OFF_Id;
                price.PRI_DEL_Id = _deliveryCorrection.DCO_DEL_Id;
                price.PRI_DCO_Id = _deliveryCorrection.DCO_Id;
                if ((price.ReferencePricingUnit != null)) {
                    if ((price.ReferencePricingUnit.RPU_Id == 0)) {
                        price.ReferencePricingUnit.OFF_Id = price.OFF_Id;
                        price.ReferencePricingUnit.RPU_DEL_Id = price.PRI_DEL_Id;
                        price.ReferencePricingUnit.RPU_DCO_Id = price.PRI_DCO_Id;
                        price.ReferencePricingUnit.GetOrCreate(_orderDataStructureDataSource);
                    }
                    price.PRI_RPU_Id = price.ReferencePricingUnit.RPU_Id;
                }
            }
        }

        /// <summary>
        /// Slots three to six stay 0, and the correction id sits in the last slot.
        /// </summary>
        protected override (int, int, int, int, int, int, int) GetArchivePricesParameters()
        {
            return (_deliveryCorrection.OFF_Id, _deliveryCorrection.DCO_DEL_Id, 0, 0, 0, 0, _deliveryCorrection.DCO_Id);
        }

        protected override List<Model.Order.Price> GetPricesFromDatabase()
        {
            // Here the correction id is the seventh of eight arguments and the eighth is 0.
            return _priceDataSource.GetPrices(_deliveryCorrection.OFF_Id, _deliveryCorrection.DCO_DEL_Id, 0, 0, 0, 0, _deliveryCorrection.DCO_Id, 0);
        }

        public CorrectionPriceContainer(ICyritiaLogger cyritiaLogger, IOrderDataStructure orderDataStructureDataSource, IPriceObjectFactory pricePriceObjectFactory, IPrice priceDataSource) : base(pricePriceObjectFactory, orderDataStructureDataSource, cyritiaLogger)
        {
            _priceDataSource = priceDataSource;
        }
    }
}
