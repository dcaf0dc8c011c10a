/*
 * Turns one direct expense into a single manual price row for its amount.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Data = Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Price.PricePriceType
{
    /// <summary>
    /// OrderDirectExpense must be set before CalculatePrices, because every member reads
    /// mDirectExpense without a null check.
    /// </summary>
    public class DirectExpense : AbstractPriceType
    {

        protected readonly IPriceObjectFactory _pricePriceObjectFactory;

        private Data.DirectExpense mDirectExpense;

        public DirectExpense(IPriceObjectFactory pricePriceObjectFactory)
        {
            _pricePriceObjectFactory = pricePriceObjectFactory;
        }

        public Data.DirectExpense OrderDirectExpense { get => mDirectExpense; set => mDirectExpense = value; }
        private Data.DirectExpense dex { get => mDirectExpense; }
        private Data.Delivery del { get => mDirectExpense.Delivery; }

        /// <summary>
        /// Always adds exactly one row and returns true; the amount is used as it is.
        /// </summary>
        public bool CalculatePrices()
        {
            decimal decExpense;

            decExpense = default;

            PriceObject priceObject = _pricePriceObjectFactory.Create();

            decExpense = dex.DEX_Amount;

            priceObject.PRI_PPT_Id = PPT_PricePriceType.DirectExpense;
            priceObject.PRI_PMO_Id = PMO_PriceMode.ManualPricing;
            // The row uses resource amounts, has no fuel or currency extra and is exempt from
            // discount.
            priceObject.PRI_RPC_Id = RPC_ResourcePriceCopyMode.ResourceAmounts;
            priceObject.PRI_PCC_Id = 0;
            priceObject.PRI_NoFuelExtra = true;
            priceObject.PRI_NoCurrencyExtra = true;
            priceObject.tmp_ExemptFromDiscount = true;

            priceObject.PRI_DEX_Id = dex.DEX_Id;
            // The expense's temporary GUID, as a string, links the row to its expense.
            priceObject.targetGUID = dex.tmpGuid.ToString();
            priceObject.PRI_Price_Pricelist = decExpense;

            _priceObjects.Add(priceObject);

            return true;
        }

    }
}
