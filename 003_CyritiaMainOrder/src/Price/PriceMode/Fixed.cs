/*
 * Looks up the stored fixed price for an office and a price collection calculation and turns it
 * into a price object. It returns null when no price remains after CheckMinAndMaxPrice.
 */
using CacheItems = Cyritia.Main.Common.CacheItems;
using Common = Cyritia.Main.Common;
using Model = Cyritia.Main.Model;
using SelectableItems = Cyritia.Main.Common.CacheItems.SelectableItems;
using Tables = Cyritia.Main.Model.Tables;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceMode
{
    public class Fixed : AbstractPriceMode
    {
        public PriceObject CalculateFixedPrice(int OFF_Id, Common.CacheItems.SelectableItems.PriceCollectionCalculation pcc)
        {
            decimal? p_Price_Pricelist = null;
            decimal? p_Price_Resource_Pricelist = null;
            PriceObject p = new PriceObject();
            DataSet ds = _priceDataSource.GetStaticPrice(OFF_Id, pcc.PCC_Id);
            // If several rows come back, the last row's values win. With no rows, both prices stay
            // null before the min/max check.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                p_Price_Pricelist = Util.CheckForNullableDecimal(dr["PFP_Price"]);
                p_Price_Resource_Pricelist = Util.CheckForNullableDecimal(dr["PFP_PriceResource"]);
            }
            p_Price_Pricelist = CheckMinAndMaxPrice(pcc, p_Price_Pricelist);
            if (!p_Price_Pricelist.HasValue)
            {
                // A null here means no price object, and Hub.CalculatePrices treats that as a
                // failed calculation.
                return null;
            }
            p.ApplyPriceCollectionCalculationInformation(pcc);
            p.PRI_Price_Pricelist = p_Price_Pricelist.Value;
            // The resource price is optional; without it the object keeps whatever resource value
            // it was created with.
            if (p_Price_Resource_Pricelist.HasValue)
            {
                p.PRI_ResourceValue_Pricelist = p_Price_Resource_Pricelist.Value;
            }
            return p;
        }
    }
}
