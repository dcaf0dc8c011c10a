/*
 * Computes hub prices for one address of a delivery. CalculatePrices first clears earlier prices.
 * It then picks a calculation from the price mode of the price collection calculation and stores
 * the result, tagged as a hub price with the address's hub id. OrderDelivery and ixADR must be set
 * before the call, because the address is read from the delivery's address list at that index. In
 * product mode it adds one price per product that is not marked deleted instead of a single price.
 * A false return means no price was produced or the mode is not handled.
 */
using CacheItems =  Cyritia.Main.Common.CacheItems;
using Common = Cyritia.Main.Common;
using Model = Cyritia.Main.Model;
using Price = Cyritia.Main.Order.Price;
using SelectableItems = Cyritia.Main.Common.CacheItems.SelectableItems;
using ServerProxy = Cyritia.Main.ServerProxy;
using Tables = Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Price.PricePriceType
{
    public class Hub : AbstractPriceType
    {
        private Data.Delivery mDelivery;
        public Data.Delivery OrderDelivery
        {
            get { return mDelivery; }
           set { mDelivery = value; }
        }
       /// <summary>
       /// Index into OrderDelivery.Addresses that selects the priced address; it is not checked
       /// here, so it must be valid before any calculation runs.
       /// </summary>
       public int ixADR;
       private Data.Address mAddress
       {
           get { return mDelivery.Addresses[ixADR];  }
       }
        public bool CalculatePrices(Common.CacheItems.SelectableItems.PriceCollectionCalculation pcc, int PZC_Id, int PVT_Id)
        {
            Price.PriceObject p = null;
            // Runs before the mode switch, so it happens on every path, including the early false
            // returns.
            ClearPrices();
            switch ((Tables.PMO_PriceMode)pcc.PCP_PMO_Id)
            {
                case Tables.PMO_PriceMode.Zone:
                    Price.PriceMode.Zone z = new Price.PriceMode.Zone();
                    p = z.CalculateOneWayPrice(pcc, mAddress, PZC_Id);
                    break;
                case Tables.PMO_PriceMode.Fixed:
                    Price.PriceMode.Fixed c = new Price.PriceMode.Fixed();
                    p = c.CalculateFixedPrice(mAddress.OFF_Id, pcc);
                    break;
                case Tables.PMO_PriceMode.SpecificPrice:
                    Price.PriceMode.Specific sp = new Price.PriceMode.Specific();
                    p = sp.CalculateSpecificPrice(pcc, mAddress);
                    break;
                case Tables.PMO_PriceMode.ProductPrice:
                    // Product mode returns straight away because CalculateProductPrices tags and
                    // stores each product price itself.
                    if (!CalculateProductPrices(pcc)){
                        return false;
                    }
                    return true;
                default:
                    // Any other price mode produces no price and reports failure.
                    return false;
            }
            if (p == null)
            {
                return false;
            }
            // Tagging happens only after a non-null result, so only a complete price reaches the
            // list.
            p.PRI_PPT_Id = Tables.PPT_PricePriceType.Hub;
            p.PRI_HUB_Id = mAddress.ADR_HUB_Id;
            _priceObjects.Add(p);
            return true;
        }
        private bool CalculateProductPrices(Common.CacheItems.SelectableItems.PriceCollectionCalculation pcc)
        {
            int i = 0;
            Price.PriceObject p = null;
            Price.PriceMode.Product pp = new Price.PriceMode.Product();
            // Stops at the first product that gets a null price and returns false. Prices already
            // added for earlier products stay in the list.
            for (i = 0; i < mDelivery.DeliveryProducts.Count; i++)
            {
                if (!mDelivery.DeliveryProducts[i].Delete)
                {
                    p = pp.CalculateProductPrice(pcc, mDelivery.DeliveryProducts[i]);
                    if (p==null)
                    {
                        return false;
                    }
                    p.PRI_HUB_Id = mAddress.ADR_HUB_Id;
                    p.PRI_PPT_Id = Tables.PPT_PricePriceType.Hub;
                    _priceObjects.Add(p);
                }
           }        
            return true;
        }

    }
}
