/*
 * Prices a delivery product by zone: each overload resolves a zone id pair for the delivery or
 * shipment and PZC_Id, and CalculatePrice looks up that pair's zone-product price, applies the
 * interval and min/max steps and fills a PriceObject, or returns null when no price applies.
 */
using Cyritia.Main.Order.Data;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.Price.PriceMode
{
    public class ZoneProduct : IntervalPriceMode
    {
        public PriceObject CalculateZoneProductPrice(PriceCollectionCalculation pcc, DeliveryProduct dpr, Delivery del, int PZC_Id)
        {
            int[] zoneID = new int[2];

            // Element 0 is used as the from-zone and element 1 as the to-zone.
            zoneID = _priceUtil.GetPZO_Ids(del, PZC_Id);

            return CalculatePrice(pcc, dpr, zoneID[0], zoneID[1]);
        }

        public PriceObject CalculateZoneProductPrice(PriceCollectionCalculation pcc, DeliveryProduct dpr, Shipment shi, int PZC_Id)
        {
            int[] zoneID = new int[2];

            zoneID = _priceUtil.GetPZO_Ids(shi, PZC_Id);

            return CalculatePrice(pcc, dpr, zoneID[0], zoneID[1]);
        }

        private PriceObject CalculatePrice(PriceCollectionCalculation pcc, DeliveryProduct dpr, int PZO_Id_From, int PZO_Id_To)
        {
            PriceObject pob = new PriceObject();

            decimal? retPrice;
            // A zero zone id skips the lookup, and the price is null going into the min/max check.
            if (PZO_Id_From == 0
                || PZO_Id_To == 0)
            {
                retPrice = null;
            }
            else
            {
                var ds = _priceDataSource.GetZoneProductPrice(dpr.OFF_Id, pcc.PCC_Id, dpr.DPR_PRO_Id, PZO_Id_From, PZO_Id_To);
                if (Util.DataSetEmpty(ds))
                {
                    // With no row for From to To the reversed pair is tried, so a price stored for
                    // one direction also serves the other.
                    ds = _priceDataSource.GetZoneProductPrice(dpr.OFF_Id, pcc.PCC_Id, dpr.DPR_PRO_Id, PZO_Id_To, PZO_Id_From);
                }
                retPrice = CalculateIntervalPrice(pcc, ds, new IntervalValue(null, dpr.DPR_Quantity));

                // Unit price comes from the interval total before the min/max check, e.g. 30 for
                // quantity 3 gives 10; zero quantity skips it, avoiding division by zero.
                if (retPrice != null && dpr.DPR_Quantity != 0)
                {
                    pob.PRI_UnitPrice_Pricelist = retPrice / dpr.DPR_Quantity;
                }
            }

            retPrice = CheckMinAndMaxPrice(pcc, retPrice);
            if (retPrice == null)
            {
                // Null after the min/max check means no price, so the caller gets null instead of
                // a PriceObject.
                return null;
            }

            pob.PRI_Price_Pricelist = (decimal)retPrice;
            pob.PRI_UnitName = dpr.PRO_Name;
            pob.PRI_UnitQuantity = dpr.DPR_Quantity;
            pob.PRI_DPR_Id = dpr.DPR_Id;
            pob.dprGUID = dpr.tmpGuid.ToString();

            pob.ApplyPriceCollectionCalculationInformation(pcc);

            return pob;
        }

    }
}
