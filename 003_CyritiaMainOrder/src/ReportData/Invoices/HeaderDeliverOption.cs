/*
 * Collects every delivery option of one kind (OFF_Id, DEO_Id) found on an invoice header and sums
 * their money values. Callers feed it through Add, which appends a report-side delivery option and
 * raises Quantity by one. TotalPrice, TotalPrice_Customer, FuelExtra and CurrencyExtra walk that
 * list on every read, so they reflect whatever has been added so far. The name, internet name,
 * code and cache item are looked up in the cache by OFF_Id and DEO_Id on each access rather than
 * stored.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class HeaderDeliverOption
    {
        protected readonly ICache _cache;

        public Header Header;

        public int OFF_Id;
        public int DEO_Id;

        /// <summary>
        /// Starts out null despite the null! marker; the DeliveryOptions getter creates it on first
        /// use.
        /// </summary>
        private List<DeliveryOption> __deliveryOptions = null!;

        public string DEO_Name
        {
            get
            {
                // The null-forgiving operator only silences the compiler; if the cache returns
                // null, reading DEO_Name throws NullReferenceException. The same holds for the
                // three getters below.
                Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption deliveryOption = _cache.DeliveryOptions.GetSingle(OFF_Id, DEO_Id, true)!;

                return deliveryOption.DEO_Name;
            }
        }
        public string DEO_InternetName
        {
            get
            {
                Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption deliveryOption = _cache.DeliveryOptions.GetSingle(OFF_Id, DEO_Id, true)!;

                return deliveryOption.DEO_InternetName;
            }
        }
        public string DEO_Code
        {
            get
            {
                Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption deliveryOption = _cache.DeliveryOptions.GetSingle(OFF_Id, DEO_Id, true)!;

                return deliveryOption.DEO_Code!;
            }
        }
        public Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption DeliveryOption
        {
            get
            {
                return _cache.DeliveryOptions.GetSingle(OFF_Id, DEO_Id, true)!;
            }
        }

        /// <summary>
        /// Raised only by Add in this class; CalculatedUnitPrice divides by it, so setting it
        /// directly changes the unit price without touching the list.
        /// </summary>
        public int Quantity;

        private List<DeliveryOption> DeliveryOptions
        {
            get
            {
                // Creates the list on first access, so the totals are 0 even when Add was never
                // called.
                __deliveryOptions ??= [];

                return __deliveryOptions;
            }
        }

        /// <summary>
        /// Recomputed on every read by adding each item's TotalPrice; for example, items of 10 and
        /// 15 give 25.
        /// </summary>
        public decimal TotalPrice
        {
            get
            {
                decimal TotalPrice_;

                TotalPrice_ = 0;

                foreach (Cyritia.Main.Order.ReportData.Invoices.DeliveryOption deliveryOption in DeliveryOptions)
                {
                    TotalPrice_ += deliveryOption.TotalPrice;
                }

                return TotalPrice_;
            }
        }
        public decimal TotalPrice_Customer
        {
            get
            {
                decimal TotalPrice_Customer_;

                TotalPrice_Customer_ = 0;

                foreach (Cyritia.Main.Order.ReportData.Invoices.DeliveryOption deliveryOption in DeliveryOptions)
                {
                    TotalPrice_Customer_ += deliveryOption.TotalPrice_Customer;
                }

                return TotalPrice_Customer_;
            }
        }
        public decimal FuelExtra
        {
            get
            {
                decimal FuelExtra_;

                FuelExtra_ = 0;

                foreach (Cyritia.Main.Order.ReportData.Invoices.DeliveryOption deliveryOption in DeliveryOptions)
                {
                    FuelExtra_ += deliveryOption.FuelExtra;
                }

                return FuelExtra_;
            }
        }
        public decimal CurrencyExtra
        {
            get
            {
                decimal CurrencyExtra_;

                CurrencyExtra_ = 0;

                foreach (Cyritia.Main.Order.ReportData.Invoices.DeliveryOption deliveryOption in DeliveryOptions)
                {
                    CurrencyExtra_ += deliveryOption.CurrencyExtra;
                }

                return CurrencyExtra_;
            }
        }
        /// <summary>
        /// For example, three added options whose prices total 45 give 45 / 3 = 15.
        /// </summary>
        public decimal CalculatedUnitPrice
        {
            get
            {
                if (Quantity != 0)
                {
                    return TotalPrice / Quantity;
                }
                else
                {
                    // A zero Quantity returns 0 instead of letting the decimal division throw
                    // DivideByZeroException.
                    return decimal.Zero;
                }
            }
        }


        /// <summary>
        /// Only stores the keys, the cache and the header; the list is created later, by the first
        /// Add or the first total read.
        /// </summary>
        public HeaderDeliverOption(ICache cache, Header h, int OFF_Id, int DEO_Id)
        {
            _cache = cache;

            Header = h;

            this.OFF_Id = OFF_Id;
            this.DEO_Id = DEO_Id;
        }

        public void Add(Cyritia.Main.Order.ReportData.Invoices.DeliveryOption deo)
        {
            // Duplicates are not checked, so adding the same option twice counts it twice in both
            // Quantity and the totals.
            Quantity = Quantity + 1;

            DeliveryOptions.Add(deo);
        }
    }
}
