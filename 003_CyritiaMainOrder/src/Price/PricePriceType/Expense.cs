/*
 * Turns one expense into a single manual price row for its PEX_Expense amount. The row uses
 * resource amounts, has no fuel or currency extras and is exempt from discount.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Server.Interfaces.Prices;
using Data = Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Price.PricePriceType
{
    /// <summary>
    /// OrderExpense must be set before CalculatePrices, because pex and del read mExpense without a
    /// null check.
    /// </summary>
    public class Expense : AbstractPriceType
    {
        protected readonly IPriceObjectFactory _pricePriceObjectFactory;

        private Data.Expense mExpense;

        protected readonly IPrice _priceDataSource;

        public Expense(IPriceObjectFactory pricePriceObjectFactory, IPrice priceDataSource)
        {
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _priceDataSource = priceDataSource;
        }

        public Data.Expense OrderExpense { get => mExpense; set => mExpense = value; }
        private Data.Expense pex { get => mExpense; }
        private Data.Delivery del { get => mExpense.Delivery; }

        /// <summary>
        /// Always adds exactly one row and returns true; it is internal, so only code in the same
        /// assembly can call it.
        /// </summary>
        internal bool CalculatePrices()
        {
            decimal decExpense;

            decExpense = default;

            PriceObject priceObject = _pricePriceObjectFactory.Create();

            decExpense = pex.PEX_Expense;

            priceObject.PRI_PPT_Id = Model.Tables.PPT_PricePriceType.Expense;
            priceObject.PRI_PMO_Id = Model.Tables.PMO_PriceMode.ManualPricing;
            priceObject.PRI_RPC_Id = Model.Tables.RPC_ResourcePriceCopyMode.ResourceAmounts;
            priceObject.PRI_PCC_Id = 0;
            priceObject.PRI_NoFuelExtra = true;
            priceObject.PRI_NoCurrencyExtra = true;
            priceObject.tmp_ExemptFromDiscount = true;

            priceObject.PRI_PEX_Id = pex.PEX_Id;
            // The row is linked to its expense by PEX_Id and by the expense's temporary GUID as a
            // string.
            priceObject.targetGUID = pex.tmpGuid.ToString();
            priceObject.PRI_Price_Pricelist = decExpense;

            _priceObjects.Add(priceObject);

            return true;
        }

    }
}
