/*
 * Builds correction price rows for a delivery correction. A manual correction price becomes a
 * single row. Otherwise the prices to correct come from an invoice row in the data source or from
 * the delivery's current prices. They are filtered, copied as invoice rows, retyped as
 * corrections, scaled by the correction factor and negated. Any exception is logged and turns into
 * a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PricePriceType
{
    public class DeliveryCorrection : AbstractPriceType
    {
        protected readonly IPriceObjectFactory _pricePriceObjectFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// Must be set through OrderDeliveryCorrection before CalculatePrices is called.
        /// </summary>
        private Data.DeliveryCorrection _deliveryCorrection;
        protected readonly Server.Interfaces.Prices.IPrice _priceDataSource;

        public DeliveryCorrection(IPriceObjectFactory pricePriceObjectFactory, Server.Interfaces.Prices.IPrice priceDataSource, ICyritiaLogger cyritiaLogger)
        {
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _priceDataSource = priceDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        public Data.DeliveryCorrection OrderDeliveryCorrection
        {
            get
            {
                return _deliveryCorrection;
            }
            set
            {
                _deliveryCorrection = value;
            }
        }


        /// <summary>
        /// Returns true when the rows were built, even if the filters left none. Returns false when
        /// invoice-row prices come back null or an exception is thrown; rows added before the
        /// exception stay in the list.
        /// </summary>
        public bool CalculatePrices(int USR_Id)
        {
            try
            {
                PriceObject priceObject = _pricePriceObjectFactory.Create();
                // A manual correction price is used as it is, with no copying or negation of
                // existing prices.
                if (_deliveryCorrection.DCO_ManualPrice != null)
                {
                    priceObject.PRI_PPT_Id = PPT_PricePriceType.Corrections;
                    priceObject.PRI_PMO_Id = PMO_PriceMode.ManualPricing;
                    priceObject.PRI_RPC_Id = RPC_ResourcePriceCopyMode.OwnAmounts;
                    priceObject.PRI_PCC_Id = 0;
                    priceObject.PRI_NoFuelExtra = _deliveryCorrection.DCO_NoFuelExtra;
                    priceObject.PRI_NoCurrencyExtra = _deliveryCorrection.DCO_NoCurrencyExtra;
                    priceObject.tmp_ExemptFromDiscount = true;

                    priceObject.PRI_DCO_Id = _deliveryCorrection.DCO_Id;
                    priceObject.PRI_TAX_Id = _deliveryCorrection.DCO_TAX_Id;
                    // A currency id of 0 means the correction has none of its own, so the
                    // delivery's price-list currency is used.
                    if (_deliveryCorrection.DCO_CUR_Id != 0)
                    {
                        priceObject.PRI_CUR_Id_Pricelist = _deliveryCorrection.DCO_CUR_Id;
                    }
                    else
                    {
                        priceObject.PRI_CUR_Id_Pricelist = _deliveryCorrection.Delivery.CUR_Id_PriceList;
                    }
                    priceObject.PRI_Price_Pricelist = _deliveryCorrection.DCO_ManualPrice.Value;
                    priceObject.PRI_PTY_Id = PTY_PriceType.InvoiceRow;
                    _priceObjects.Add(priceObject);
                }
                else
                {
                    List<PriceObject> pricesToCorrect = new List<PriceObject>();
                    // A nonzero DCO_INR_Id means a specific invoice row is corrected, so its
                    // stored prices are loaded and filled with tax and currency data for the
                    // delivery's customer.
                    if(_deliveryCorrection.DCO_INR_Id != 0)
                    {
                        List<Cyritia.Main.Model.Order.Price> prices = _priceDataSource.GetPricesForInvoiceRow(_deliveryCorrection.OFF_Id, _deliveryCorrection.DCO_INR_Id);
                        if (prices == null)
                        {
                            _cyritiaLogger.LogWarning("Error getting prices for correction - database is null");
                            return false;
                        }
                        foreach (Cyritia.Main.Model.Order.Price price in prices)
                        {
                            priceObject = _pricePriceObjectFactory.Create(price);
                            priceObject.FillPricelistTaxData(_deliveryCorrection.Delivery.DEL_CUS_Id);
                            priceObject.FillNonPriceListCurrencies(_deliveryCorrection.Delivery.DEL_CUS_Id);
                            pricesToCorrect.Add(priceObject);

                        }
                    }
                    else
                    {
                        //Calculates corrections on deliver prices
                        pricesToCorrect.AddRange(_deliveryCorrection.Delivery.DeliveryPrice.GetPrices());
                    }

                    foreach (PriceObject priceObjectCorrected in pricesToCorrect)
                    {
                        // Correction rows, correction fuel and currency extras and refund offsets
                        // are never corrected again.
                        if (priceObjectCorrected.PRI_PPT_Id != PPT_PricePriceType.Corrections)
                        {
                            if ((priceObjectCorrected.PRI_PPT_Id != PPT_PricePriceType.CorrectionFuelExtra) && (priceObjectCorrected.PRI_PPT_Id != PPT_PricePriceType.RefundOffset) && (priceObjectCorrected.PRI_PPT_Id != PPT_PricePriceType.CorrectionCurrency)
                                )
                            {
                                // Fuel extras are skipped when the correction is flagged
                                // DCO_NoFuelExtra, and currency extras when it is flagged
                                // DCO_NoCurrencyExtra.
                                if ((priceObjectCorrected.PRI_PPT_Id != PPT_PricePriceType.FuelExtra  || (_deliveryCorrection.DCO_NoFuelExtra == false)) && (priceObjectCorrected.PRI_PPT_Id != PPT_PricePriceType.CurrencyExtra || _deliveryCorrection.DCO_NoCurrencyExtra == false))
                                {
                                    if(priceObjectCorrected.PRI_PIT_Id != 0)
                                    {
                                        // Prices linked to a price item of this delivery are
                                        // skipped unless that item is Billed or HeldForReinvoice.
                                        // A link to an item not in the list is still corrected.
                                        Data.PriceItem priceItem = _deliveryCorrection.Delivery.PriceItems.FirstOrDefault(p => p.PIT_Id == priceObjectCorrected.PRI_PIT_Id);
                                        if (priceItem != null && (priceItem.PIT_DIS_Id != DIS_DeliveryInvoiceStatus.Billed && priceItem.PIT_DIS_Id != DIS_DeliveryInvoiceStatus.HeldForReinvoice))
                                        {
                                            continue;
                                        }
                                    }
                                    
                                    // The copy takes the price amounts. Its invoice row link is
                                    // cleared, and its price item is replaced only when the
                                    // correction names one.
                                    priceObject = priceObjectCorrected.Copy(Data.CopyMode.NewWithPrice);
                                    priceObject.PRI_PTY_Id = PTY_PriceType.InvoiceRow;
                                    if(_deliveryCorrection.INR_PIT_Id != 0)
                                    {
                                        priceObject.PRI_PIT_Id = _deliveryCorrection.INR_PIT_Id;
                                    }
                                    priceObject.PRI_INR_Id = 0;
                                    // The new row's type follows the source: fuel extra becomes
                                    // CorrectionFuelExtra, currency extra becomes
                                    // CorrectionCurrency, and anything else becomes Corrections.
                                    if (priceObjectCorrected.PRI_PPT_Id == PPT_PricePriceType.FuelExtra)
                                    {
                                        priceObject.PRI_PPT_Id = PPT_PricePriceType.CorrectionFuelExtra;
                                    }
                                    else if (priceObjectCorrected.PRI_PPT_Id == PPT_PricePriceType.CurrencyExtra)
                                    {
                                        priceObject.PRI_PPT_Id = PPT_PricePriceType.CorrectionCurrency;
                                    }
                                    else
                                    {
                                        priceObject.PRI_PPT_Id = PPT_PricePriceType.Corrections;
                                    }
                                    priceObject.PRI_DCO_Id = _deliveryCorrection.DCO_Id;

                                    // The amounts are scaled by DCO_PriceFactor and then by -1, so
                                    // the row offsets the original. Example, if the adjustment
                                    // multiplies: 200 with a factor of 0.25 gives -50.
                                    priceObject.AdjustAmountsByFactor(_deliveryCorrection.DCO_PriceFactor);
                                    priceObject.AdjustAmountsByFactor(-1);
                                    priceObject.OFF_Id = _deliveryCorrection.OFF_Id;
                                    priceObject.FillNonPriceListCurrencies(_deliveryCorrection.Delivery.DEL_CUS_Id);

                                    _priceObjects.Add(priceObject);

                                }
                            }
                        }
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty message and the caller only gets false.
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
        }
    }
}
