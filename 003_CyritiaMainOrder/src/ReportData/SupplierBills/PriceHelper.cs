/*
 * Reduces a list of bill rows to one decimal figure. GetPrice first sums three totals over the
 * non-null rows: a price, a resource value and an invoiced amount. It picks the standard or
 * customer columns and applies the chosen fuel extra mode. It then combines those totals according
 * to the requested PriceTypes. The nested enums name those modes and figures, and PriceItem calls
 * this with a single row.
 */
using System.Collections.Generic;
using System.Linq;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class PriceHelper
    {
        /// <summary>
        /// Get a sum of price or resource value over designated rows
        /// </summary>
        public static decimal GetPrice(List<Row> rows, PriceTypes priceType, FuelExtraOptions fuelExtra, bool customerPrice = false)
        {
            // Despite its name, this holds whichever price figure the fuel extra mode selects,
            // whether the full price or only the fuel extra; the same goes for
            // valueExcludingFuelExtra.
            var priceExcludingFuelExtra = default(decimal);
            var valueExcludingFuelExtra = default(decimal);
            var invoicedAmount = default(decimal);

            // An empty list, or one holding only null entries, leaves all three totals at zero, so
            // every figure returned is zero.
            foreach (var row in rows)
            {
                if (row == null) continue;

                // Work out how much needs to be removed from the price and value to get without fuel extra
                switch (fuelExtra)
                {
                    case FuelExtraOptions.WithoutFuelExtra:
                        if (customerPrice)
                        {
                            priceExcludingFuelExtra += row.PriceExcludingFuelExtra_Customer;
                            valueExcludingFuelExtra += row.ResourceValueExcludingFuelExtra_Customer;
                            invoicedAmount += row.SBR_InvoicedAmount_Customer;
                        }
                        else
                        {
                            priceExcludingFuelExtra += row.PriceExcludingFuelExtra_Standard;
                            valueExcludingFuelExtra += row.ResourceValueExcludingFuelExtra_Standard;
                            invoicedAmount += row.SBR_InvoicedAmount_Standard;
                        }
                        break;
                    case FuelExtraOptions.FuelExtraOnly:
                        // The fuel extra in the price is price - priceExcludingFuelExtra
                        // The fuel extra in the resource value is resourceValue - resourceValueExcludingFuelExtra
                        // Sum these, and make them the value for "price", even though they are within price. The invoiced amount becomes zero
                        if (customerPrice)
                        {
                            priceExcludingFuelExtra += row.FuelExtraCustomer;
                            valueExcludingFuelExtra += row.ResourceValue_Customer - row.ResourceValueExcludingFuelExtra_Customer;
                            // Invoiced amounts never enter this mode, so afterwards InvoicedPrice
                            // is 0, Diff is minus the fuel extra in the value and
                            // SharePriceInvoicedPrice is 0.
                            invoicedAmount += 0;
                        }
                        else
                        {
                            priceExcludingFuelExtra += row.FuelExtraStandard;
                            valueExcludingFuelExtra += row.ResourceValue_Standard - row.ResourceValueExcludingFuelExtra_Standard;
                            invoicedAmount += 0;
                        }
                        break;

                    // Reached by WithFuelExtra and by any other value: the full price, value and
                    // invoiced amount are summed.
                    default:
                        if (customerPrice)
                        {
                            priceExcludingFuelExtra += row.Price_Customer;
                            valueExcludingFuelExtra += row.ResourceValue_Customer;
                            invoicedAmount += row.SBR_InvoicedAmount_Customer;
                        }
                        else
                        {
                            priceExcludingFuelExtra += row.Price_Standard;
                            valueExcludingFuelExtra += row.ResourceValue_Standard;
                            invoicedAmount += row.SBR_InvoicedAmount_Standard;
                        }

                        break;
                }
            }

            switch (priceType)
            {
                case PriceTypes.ResourceValue:
                    return valueExcludingFuelExtra;

                case PriceTypes.InvoicedPrice:
                    return invoicedAmount;

                // Example: invoiced 105 against a value of 100 gives 5; a negative result means
                // less was invoiced than the value.
                case PriceTypes.Diff:
                    return invoicedAmount - valueExcludingFuelExtra;

                // Example: a price of 110 against a value of 100 gives a commission of 10.
                case PriceTypes.Commission:
                    return priceExcludingFuelExtra - valueExcludingFuelExtra;

                case PriceTypes.SharePriceInvoicedPrice:
                    {
                        var price = priceExcludingFuelExtra;
                        var invoiced = invoicedAmount;
                        // A zero divisor yields 0 instead of letting decimal division throw.
                        return invoiced == 0 ? 0 : price / invoiced;
                    }

                case PriceTypes.SharePriceResourceValue:
                    {
                        var price = priceExcludingFuelExtra;
                        var value = valueExcludingFuelExtra;
                        return value == 0 ? 0 : price / value;
                    }

                // Commission as a fraction of value: price 110 and value 100 give (110 - 100) /
                // 100 = 0.1.
                case PriceTypes.ShareCommissionResourceValue:
                    {
                        var price = priceExcludingFuelExtra;
                        var value = valueExcludingFuelExtra;
                        return value == 0 ? 0 : (price - value) / value;
                    }

                // Price and any unlisted value fall here and return the summed price.
                default:
                    return priceExcludingFuelExtra;
            }
        }

        /// <summary>
        /// Selects which part of each row's amounts is summed: the full amounts, the amounts
        /// without fuel extra, or only the fuel extra portion.
        /// </summary>
        public enum FuelExtraOptions
        {
            WithFuelExtra = 0,
            WithoutFuelExtra = 1,
            FuelExtraOnly = 2
        }

        /// <summary>
        /// Selects the figure built from the three sums; the Share members give ratios, not
        /// amounts.
        /// </summary>
        public enum PriceTypes
        {
            Price = 0,
            ResourceValue = 1,
            Diff = 2,
            InvoicedPrice = 3,
            Commission = 4,
            SharePriceInvoicedPrice = 6,
            SharePriceResourceValue = 7,
            ShareCommissionResourceValue = 8
            
        }
    }
}
