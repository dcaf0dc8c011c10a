/*
 * Wraps one supplier bill address model for reporting, exposes its fields read-only and resolves
 * the customer and hub from the cache by OFF_Id. Rows is filled from outside. Every total is
 * recomputed from Rows on each read by summing one row field. The unsuffixed totals return their
 * Customer variants, and the share totals take the first row's value.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;
using System.Collections.Generic;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class Address : BillItem
    {
        protected readonly ICache _cache;

        /// <summary>
        /// Backing store for every ADR_ field and SBI_Id; OFF_Id is the only value written through
        /// it.
        /// </summary>
        private readonly Model.ReportData.SupplierBills.Address _model;

        /// <summary>
        /// Overrides of BillItem's links to header and delivery; the constructor leaves both null.
        /// </summary>
        override public Header? Header { get; set; }
        override public Delivery? Delivery { get; set; }

        /// <summary>
        /// The BillItem identity of an address is its ADR_Id.
        /// </summary>
        override internal int ItemId => ADR_Id;

        /// <summary>
        /// Reads and writes go straight to the model, so there is no separate copy of OFF_Id to
        /// keep in sync.
        /// </summary>
        override public int OFF_Id
        {
            get { return _model.OFF_Id; }
            protected set { _model.OFF_Id = value; }
        }

        public int SBI_Id { get { return _model.SBI_Id; } }

        public int ADR_Id { get { return _model.ADR_Id; } }

        public int ADR_DEL_Id { get { return _model.ADR_DEL_Id; } }

        public int ADR_CUS_Id { get { return _model.ADR_CUS_Id; } }
        public int ADR_HUB_Id { get { return _model.ADR_HUB_Id; } }

        public string ADR_AddrLine1 { get { return _model.ADR_AddrLine1; } }

        public string ADR_Company { get { return _model.ADR_Company; } }

        public string ADR_AddrLine2 { get { return _model.ADR_AddrLine2; } }

        public string ADR_AddrLine3 { get { return _model.ADR_AddrLine3; } }

        public string ADR_Street { get { return _model.ADR_Street; } }

        public string ADR_StreetNo { get { return _model.ADR_StreetNo; } }

        public string ADR_ZipCode { get { return _model.ADR_ZipCode; } }

        public string ADR_City { get { return _model.ADR_City; } }

        public string ADR_Phone { get { return _model.ADR_Phone; } }

        public string ADR_EntreCode { get { return _model.ADR_EntreCode; } }

        public string ADR_Info { get { return _model.ADR_Info; } }

        /// <summary>
        /// Looked up on every access; nothing is stored on the address.
        /// </summary>
        public Customer Customer
        {
            get
            {
                return _cache.Customers.GetSingle(OFF_Id, ADR_CUS_Id, true);
            }
        }

        /// <summary>
        /// Same per-access cache rule as Customer, keyed by ADR_HUB_Id.
        /// </summary>
        public ISelectableHub Hub
        {
            get
            {
                return _cache.Hubs.GetSingle(OFF_Id, ADR_HUB_Id, true);
            }
        }

        /// <summary>
        /// Starts as an empty list; with no rows every sum is 0 and the share totals are null.
        /// </summary>
        public List<Row> Rows { get; set; }

        /// <summary>
        /// Same as TotalResourceValueCustomer; the Standard sum is reachable only by its own name.
        /// </summary>
        public decimal TotalResourceValue
        {
            get
            {
                return TotalResourceValueCustomer;
            }
        }

        /// <summary>
        /// Summed on every read, for example rows with 10.5 and 4.5 give 15.0; the sums below use
        /// the same loop.
        /// </summary>
        public decimal TotalResourceValueStandard
        {
            get
            {
                decimal total = 0;
                foreach (var row in Rows)
                {
                    total += row.ResourceValue_Standard;
                }
                return total;
            }
        }

        public decimal TotalResourceValueCustomer
        {
            get
            {
                decimal total = 0;
                foreach (var row in Rows)
                {
                    total += row.ResourceValue_Customer;
                }
                return total;
            }
        }

        /// <summary>
        /// Returns the Customer price sum, as the other unsuffixed totals do.
        /// </summary>
        public decimal TotalPrice
        {
            get
            {
                return TotalPriceCustomer;
            }
        }

        public decimal TotalPriceStandard
        {
            get
            {
                decimal total = 0;
                foreach (var row in Rows)
                {
                    total += row.Price_Standard;
                }
                return total;
            }
        }

        public decimal TotalPriceCustomer
        {
            get
            {
                decimal total = 0;
                foreach (var row in Rows)
                {
                    total += row.Price_Customer;
                }
                return total;
            }
        }

        /// <summary>
        /// Takes Share from the first row only, not a sum, so the value depends on row order; null
        /// when Rows is empty.
        /// </summary>
        public decimal? TotalShare
        {
            get
            {
                if (Rows.Count == 0)
                {
                    return null;
                }
                return Rows[0].Share;
            }
        }

        /// <summary>
        /// Returns the Customer variant, like TotalResourceValue.
        /// </summary>
        public decimal TotalResourceValueExcludingFuelExtra
        {
            get
            {
                return TotalResourceValueExcludingFuelExtraCustomer;
            }
        }

        public decimal TotalResourceValueExcludingFuelExtraStandard
        {
            get
            {
                decimal total = 0;
                foreach (var row in Rows)
                {
                    total += row.ResourceValueExcludingFuelExtra_Standard;
                }
                return total;
            }
        }

        public decimal TotalResourceValueExcludingFuelExtraCustomer
        {
            get
            {
                decimal total = 0;
                foreach (var row in Rows)
                {
                    total += row.ResourceValueExcludingFuelExtra_Customer;
                }
                return total;
            }
        }

        public decimal TotalPriceExcludingFuelExtra
        {
            get
            {
                return TotalPriceExcludingFuelExtraCustomer;
            }
        }

        public decimal TotalPriceExcludingFuelExtraStandard
        {
            get
            {
                decimal total = 0;
                foreach (var row in Rows)
                {
                    total += row.PriceExcludingFuelExtra_Standard;
                }
                return total;
            }
        }

        public decimal TotalPriceExcludingFuelExtraCustomer
        {
            get
            {
                decimal total = 0;
                foreach (var row in Rows)
                {
                    total += row.PriceExcludingFuelExtra_Customer;
                }
                return total;
            }
        }

        /// <summary>
        /// Like TotalShare, reads only Rows[0] and is null for an empty list.
        /// </summary>
        public decimal? TotalShareExcludingFuelExtra
        {
            get
            {
                if (Rows.Count == 0)
                {
                    return null;
                }
                return Rows[0].ShareExcludingFuelExtra;
            }
        }

        /// <summary>
        /// Rows is created before any total can be read, and assigning OFF_Id writes the model's
        /// own value back into it.
        /// </summary>
        public Address(ICache cache, Model.ReportData.SupplierBills.Address model)
        {
            _cache = cache;
            Rows = new List<Row>();
            _model = model;
            OFF_Id = model.OFF_Id;
        }

    }
}
