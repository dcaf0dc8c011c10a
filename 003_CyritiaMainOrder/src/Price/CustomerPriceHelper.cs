/*
 * Assigns each price of a delivery a tax id, a tax-source label and, for a positive id, a tax
 * rate. ApplyTax walks a fixed precedence of sources on the delivery, its customer and cached
 * master data, then falls back to the delivery's price list.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Price
{
    public class CustomerPriceHelper
    {
        /// <summary>
        /// Updates the prices in place. Example: DEL_TAX_Id 0, no construction match, a
        /// non-transport customer, HUB_TAX_Id 0 and COU_TAX_Id 7 gives PRI_TAX_Id 7, the country
        /// label and tax 7's rate.
        /// </summary>
        internal void ApplyTax(Delivery del, PriceObject[] prices)
        {
            foreach (var p in prices)
            {
                // The continue skips the price-list fallback and rate lookup below, so PRI_TaxRate
                // is not set here.
                if (p.PRI_TAX_Id != 0)
                {
                    p.TaxSource = TerminologyProvider.GetTerminology("ORD_TTT_TaxSourceExplicit");
                    continue;
                }

                if (del.DEL_TAX_Id != 0)
                {
                    p.PRI_TAX_Id = del.DEL_TAX_Id;
                    p.TaxSource = TerminologyProvider.GetTerminology("ORD_TTT_TaxSourceDelivery");
                }
                else if(_cache.ServiceTypes.GetSingle(del.OFF_Id, del.DEL_PST_Id, true).PST_ConstructionService 
                        && _cache.Customers.GetSingle(del.OFF_Id, del.DEL_CUS_Id, true).CUS_ConstructionCompany)
                {
                    // The customer lookup runs only when the service type is a construction
                    // service, because && short-circuits.
                    p.PRI_TAX_Id = _cache.Offices.GetSingle(del.OFF_Id).OFF_TAX_Id_ReverseConstruction;
                    p.TaxSource = TerminologyProvider.GetTerminology("ORD_TTT_TaxSourceConstruction");
                }
                else if (!del.Customer.CUS_TransportCompany && del.HUB_TAX_Id != 0)
                {
                    // Transport-company customers skip hub and country taxes and fall through to
                    // the customer tax.
                    p.PRI_TAX_Id = del.HUB_TAX_Id;
                    p.TaxSource = TerminologyProvider.GetTerminology("ORD_TTT_TaxSourceTerminal");
                }
                else if (!del.Customer.CUS_TransportCompany && del.COU_TAX_Id != 0)
                {
                    p.PRI_TAX_Id = del.COU_TAX_Id;
                    p.TaxSource = TerminologyProvider.GetTerminology("ORD_TTT_TaxSourceCountry");
                }
                else if (del.CUS_TAX_Id != 0)
                {
                    p.PRI_TAX_Id = del.CUS_TAX_Id;
                    p.TaxSource = TerminologyProvider.GetTerminology("ORD_TTT_TaxSourceCustomer");
                }
                else if (p.tmp_PCC_Id != 0)
                {
                    // A missing calculation or one without tax leaves the id at 0 and TaxSource
                    // unchanged for the price-list step.
                    PriceCollectionCalculation pcc = _cache.PriceCollectionCalculations.GetSingle(del.OFF_Id, p.tmp_PCC_Id, true);
                    if (pcc != null && pcc.PCC_TAX_Id != 0)
                    {
                        p.PRI_TAX_Id = pcc.PCC_TAX_Id;
                        p.TaxSource = "PriceCollectionCalculations";
                    }
                }
                else
                {
                    p.PRI_TAX_Id = 0;
                    p.TaxSource = TerminologyProvider.GetTerminology("ORD_TTT_TaxSourceOffice");
                }

                // Runs after every branch, so a price-list tax can replace the office label.
                if (p.PRI_TAX_Id == 0 && del.PriceList != null)
                {
                    p.PRI_TAX_Id = del.PriceList.PLI_TAX_Id;
                    p.TaxSource = "Delivery PriceList";
                }

                if (p.PRI_TAX_Id > 0)
                {
                    p.PRI_TaxRate = _cache.TaxRates.GetSingle(del.OFF_Id, p.PRI_TAX_Id, true).TAX_TaxRate;
                }
            }
        }

        public CustomerPriceHelper(ICache cache)
        {
            _cache = cache;
        }
        protected readonly ICache _cache;
    }
}
