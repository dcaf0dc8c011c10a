/*
 * Totals measures and money over a set of shipments for display, and raises change notifications
 * so bound views refresh. Each Summarize overload accumulates into locals, then assigns the totals
 * through the property setters, and each setter notifies both its own name and its Formatted
 * counterpart only when the value changes. The Formatted strings are computed on every read:
 * measures use fixed number formats plus unit codes from the terminology provider, and money goes
 * through FormattedPrice, which returns an empty string without finance access for the office. The
 * list overload removes duplicate deliveries; the row overload removes duplicate shipments and
 * deliveries and collects consignment money in ConsignmentSummaryInfo entries so each consignment
 * contributes its money once. ShipmentValueSummaryFactory supplies the cache and office id.
 */
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
using Currency = Cyritia.Main.Common.CacheItems.SelectableItems.Currency;

namespace Cyritia.Main.Order.DispatchV2
{
    public class ShipmentValueSummary : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Source of access rights, office records and currencies; every lookup made through it
        /// uses _OFF_Id.
        /// </summary>
        protected readonly ICache _cache;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Public so that code outside the setters can also raise notifications, for example for a
        /// Formatted value whose inputs changed elsewhere.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);

        }

        /// <summary>
        /// The office id is fixed for the object's lifetime, so access checks, extra-dimension
        /// names and currency always refer to the office given here.
        /// </summary>
        public ShipmentValueSummary(ICache cache, int OFF_Id)
        {
            _cache = cache;
            _OFF_Id = OFF_Id;
        }
        private decimal _weight;
        private readonly int _OFF_Id;
        private decimal _volume;
        private decimal _area;
        private decimal _loadMeter;
        private decimal _extraDimension1;
        private decimal _extraDimension2;
        private decimal _extraDimension3;
        private decimal _extraDimension4;
        private decimal _extraDimension5;
        private decimal _income;
        private decimal _cost;
        private decimal _result;
        private int _quantity;
        private int _packages;
        private decimal _pricingWeight;

        /// <summary>
        /// Every total property below follows the same pattern: an equal value raises nothing, and
        /// a different value stores the value and raises notifications for both the raw name and
        /// the Formatted name, so both bindings refresh together.
        /// </summary>
        public decimal Weight
        {
            get { return _weight; }
            set
            {
                if (_weight != value)
                {
                    _weight = value;
                    OnPropertyChanged("Weight");
                    OnPropertyChanged("FormattedWeight");
                }
            }
        }
        public decimal Volume
        {
            get { return _volume; }
            set
            {
                if (_volume != value)
                {
                    _volume = value;
                    OnPropertyChanged("Volume");
                    OnPropertyChanged("FormattedVolume");
                }
            }
        }

        public decimal Area
        {
            get { return _area; }
            set
            {
                if (_area != value)
                {
                    _area = value;
                    OnPropertyChanged("Area");
                    OnPropertyChanged("FormattedArea");
                }
            }
        }

        public decimal LoadMeter
        {
            get { return _loadMeter; }
            set
            {
                if (_loadMeter != value)
                {
                    _loadMeter = value;
                    OnPropertyChanged("LoadMeter");
                    OnPropertyChanged("FormattedLoadMeter");
                }
            }
        }

        public decimal ExtraDimension1
        {
            get { return _extraDimension1; }
            set
            {
                if (_extraDimension1 != value)
                {
                    _extraDimension1 = value;
                    OnPropertyChanged("ExtraDimension1");
                    OnPropertyChanged("FormattedExtraDimension1");
                }
            }
        }
        public decimal ExtraDimension2
        {
            get { return _extraDimension2; }
            set
            {
                if (_extraDimension2 != value)
                {
                    _extraDimension2 = value;
                    OnPropertyChanged("ExtraDimension2");
                    OnPropertyChanged("FormattedExtraDimension2");
                }
            }
        }
        public decimal ExtraDimension3
        {
            get { return _extraDimension3; }
            set
            {
                if (_extraDimension3 != value)
                {
                    _extraDimension3 = value;
                    OnPropertyChanged("ExtraDimension3");
                    OnPropertyChanged("FormattedExtraDimension3");
                }
            }
        }
        public decimal ExtraDimension4
        {
            get { return _extraDimension4; }
            set
            {
                if (_extraDimension4 != value)
                {
                    _extraDimension4 = value;
                    OnPropertyChanged("ExtraDimension4");
                    OnPropertyChanged("FormattedExtraDimension4");
                }
            }
        }
        public decimal ExtraDimension5
        {
            get { return _extraDimension5; }
            set
            {
                if (_extraDimension5 != value)
                {
                    _extraDimension5 = value;
                    OnPropertyChanged("ExtraDimension5");
                    OnPropertyChanged("FormattedExtraDimension5");
                }
            }
        }
        /// <summary>
        /// Income, Cost and Result are stored regardless of access rights; access only affects
        /// their Formatted strings.
        /// </summary>
        public decimal Income
        {
            get { return _income; }
            set
            {
                if (_income != value)
                {
                    _income = value;
                    OnPropertyChanged("Income");
                    OnPropertyChanged("FormattedIncome");
                }
            }
        }

        public decimal Cost
        {
            get { return _cost; }
            set
            {
                if (_cost != value)
                {
                    _cost = value;
                    OnPropertyChanged("Cost");
                    OnPropertyChanged("FormattedCost");
                }
            }
        }

        public decimal Result
        {
            get { return _result; }
            set
            {
                if (_result != value)
                {
                    _result = value;
                    OnPropertyChanged("Result");
                    OnPropertyChanged("FormattedResult");
                }
            }
        }

        /// <summary>
        /// In the list overload this counts distinct deliveries; in the row overload it counts
        /// deliveries outside consignments plus one per consignment entry.
        /// </summary>
        public int Quantity
        {
            get { return _quantity; }
            set
            {
                if (_quantity != value)
                {
                    _quantity = value;
                    OnPropertyChanged("Quantity");
                    OnPropertyChanged("FormattedQuantity");
                }
            }
        }

        public int Packages
        {
            get { return _packages; }
            set
            {
                if (_packages != value)
                {
                    _packages = value;
                    OnPropertyChanged("Packages");
                    OnPropertyChanged("FormattedPackages");
                }
            }
        }
        public decimal PricingWeight
        {
            get { return _pricingWeight; }
            set
            {
                if (_pricingWeight != value)
                {
                    _pricingWeight = value;
                    OnPropertyChanged("PricingWeight");
                    OnPropertyChanged("FormattedPricingWeight");
                }
            }
        }

        /// <summary>
        /// "0.#" gives at most one decimal and no group separator, so 1234.56 displays as "1234.6"
        /// and 12.0 as "12", followed by the weight unit code.
        /// </summary>
        public string FormattedWeight { get { return Weight.ToString("0.#") + " " + TerminologyProvider.GetTerminology("DSW_TXT_SummaryWeightCode"); } }
        /// <summary>
        /// "N0" rounds to a whole number with the current culture's group separators, so under
        /// en-US 1234.6 displays as "1,235".
        /// </summary>
        public string FormattedVolume { get { return Volume.ToString("N0") + " " + TerminologyProvider.GetTerminology("DSW_TXT_SummaryVolumeCode"); } }
        public string FormattedArea { get { return Area.ToString("N0") + " " + TerminologyProvider.GetTerminology("DSW_TXT_SummaryPalletCode"); } }
        public string FormattedLoadMeter { get { return LoadMeter.ToString("0.#") + " " + TerminologyProvider.GetTerminology("DSW_TXT_SummaryLoadMeterCode"); } }
        /// <summary>
        /// The extra dimensions get no unit suffix; their labels come from the office's
        /// OFF_ExtraDimensionNName properties below.
        /// </summary>
        public string FormattedExtraDimension1 { get { return ExtraDimension1.ToString("N0"); } }
        public string FormattedExtraDimension2 { get { return ExtraDimension2.ToString("N0"); } }
        public string FormattedExtraDimension3 { get { return ExtraDimension3.ToString("N0"); } }
        public string FormattedExtraDimension4 { get { return ExtraDimension4.ToString("N0"); } }
        public string FormattedExtraDimension5 { get { return ExtraDimension5.ToString("N0"); } }
        /// <summary>
        /// Money strings check access and look up the currency on every read, so a change in access
        /// or currency shows up only when the property is read again, for example after the Income
        /// notification fires.
        /// </summary>
        public string FormattedIncome { get { return FormattedPrice(Income); } }
        public string FormattedCost { get { return FormattedPrice(Cost); } }
        public string FormattedResult { get { return FormattedPrice(Result); } }

        /// <summary>
        /// Any access level above NoAccess for SHP_ShowFinanceInfo on this office shows the amount
        /// as a whole number with the office currency symbol, placed before or after it as the
        /// currency specifies. For example, 1500.4 with a symbol S placed after gives "1,500 S"
        /// under en-US; without access the result is "" whatever the amount.
        /// </summary>
        private string FormattedPrice(decimal amount)
        {
            if (_cache.AccessRights.GetAccess(_OFF_Id, AOB_AccessObject.SHP_ShowFinanceInfo) > ACL_AccessLevel.NoAccess)
            {
                // Read once into a local so that the placement flag and the symbol come from the
                // same currency object.
                Currency currecny = this.Currency;
                if (currecny.CUR_SymbolBeforeValue)
                {
                    return currecny.CUR_Symbol + " " + amount.ToString("N0");
                }
                else
                {
                    return amount.ToString("N0") + " " + currecny.CUR_Symbol;
                }
            }
            return "";
        }
        public string FormattedQuantity { get { return Quantity.ToString("N0") + " " + TerminologyProvider.GetTerminology("DSW_TXT_SummaryQuantityCode"); } }
        public string FormattedPackages { get { return Packages.ToString("N0") + " " + TerminologyProvider.GetTerminology("DSW_TXT_SummaryPackagesCode"); } }
        /// <summary>
        /// The unit is the literal "kg" here, not a terminology lookup like the other measures.
        /// </summary>
        public string FormattedPricingWeight { get { return PricingWeight.ToString("N0") + " kg"; } }

        /// <summary>
        /// Each read fetches the office from the cache again; nothing is stored on this object.
        /// </summary>
        public string OFF_ExtraDimension1Name { get { return _cache.Offices.GetSingle(_OFF_Id).OFF_ExtraDimension1Name; } }
        public string OFF_ExtraDimension2Name { get { return _cache.Offices.GetSingle(_OFF_Id).OFF_ExtraDimension2Name; } }
        public string OFF_ExtraDimension3Name { get { return _cache.Offices.GetSingle(_OFF_Id).OFF_ExtraDimension3Name; } }
        public string OFF_ExtraDimension4Name { get { return _cache.Offices.GetSingle(_OFF_Id).OFF_ExtraDimension4Name; } }
        public string OFF_ExtraDimension5Name { get { return _cache.Offices.GetSingle(_OFF_Id).OFF_ExtraDimension5Name; } }


        /// <summary>
        /// The currency is resolved through the office's OFF_CUR_Id, so it follows whatever
        /// currency the cached office record holds when read.
        /// </summary>
        public Currency Currency => _cache.Currencies.GetSingle(_OFF_Id, _cache.Offices.GetSingle(_OFF_Id).OFF_CUR_Id, true);

        /// <summary>
        /// Counts each delivery once, keyed by SHI_DEL_Id: the first non-null shipment of a
        /// delivery adds that delivery's measures and also its own TotalIncome, TotalCost and
        /// TotalResult, and later shipments of the same delivery are skipped entirely, money
        /// included. For example, shipments A (delivery 7, income 100), B (delivery 7, income 50)
        /// and C (delivery 9, income 30) give Income 130 and Quantity 2. A null collection leaves
        /// every total at zero, and those zeros are still assigned.
        /// </summary>
        public void Summarize(ObservableCollectionEx<ShipmentViewModel> shipments)
        {
            decimal weight = 0m;
            decimal volume = 0m;
            decimal area = 0m;
            decimal loadMeter = 0m;
            decimal extraDimension1 = 0m;
            decimal extraDimension2 = 0m;
            decimal extraDimension3 = 0m;
            decimal extraDimension4 = 0m;
            decimal extraDimension5 = 0m;
            decimal income = 0m;
            decimal cost = 0m;
            decimal result = 0m;
            int quantity = 0;
            int packages = 0;
            decimal pricingWeight = 0m;
            // Used only as a set of delivery ids already counted; the bool value is never read.
            Dictionary<int, bool> countedDeliveries = new Dictionary<int, bool>();

            if (shipments != null)
            {
                foreach (ShipmentViewModel shipment in shipments)
                {
                    if (shipment != null && !countedDeliveries.ContainsKey(shipment.SHI_DEL_Id))
                    {
                        countedDeliveries[shipment.SHI_DEL_Id] = true;
                        // Missing calculated values count as 0, so a delivery without a weight
                        // still adds to Quantity but not to Weight.
                        weight += shipment.Delivery.DEL_CalculatedWeight.GetValueOrDefault(0m);
                        volume += shipment.Delivery.DEL_CalculatedVolume.GetValueOrDefault(0m);
                        area += shipment.Delivery.DEL_CalculatedArea.GetValueOrDefault(0m);
                        loadMeter += shipment.Delivery.DEL_CalculatedLoadMeter.GetValueOrDefault(0m);
                        extraDimension1 += shipment.Delivery.DEL_CalculatedExtraDimension1.GetValueOrDefault(0m);
                        extraDimension2 += shipment.Delivery.DEL_CalculatedExtraDimension2.GetValueOrDefault(0m);
                        extraDimension3 += shipment.Delivery.DEL_CalculatedExtraDimension3.GetValueOrDefault(0m);
                        extraDimension4 += shipment.Delivery.DEL_CalculatedExtraDimension4.GetValueOrDefault(0m);
                        extraDimension5 += shipment.Delivery.DEL_CalculatedExtraDimension5.GetValueOrDefault(0m);
                        income += shipment.TotalIncome;
                        cost += shipment.TotalCost;
                        result += shipment.TotalResult;
                        quantity++;
                        packages += shipment.Delivery.DEL_CalculatedPackages.GetValueOrDefault(0);
                        pricingWeight += shipment.Delivery.DEL_PricingWeight.GetValueOrDefault(0m);
                    }
                }
            }

            // Totals are assigned only after the loop, so listeners see final values once instead
            // of every partial sum, and unchanged totals raise no notification.
            Weight = weight;
            Volume = volume;
            Area = area;
            LoadMeter = loadMeter;
            ExtraDimension1 = extraDimension1;
            ExtraDimension2 = extraDimension2;
            ExtraDimension3 = extraDimension3;
            ExtraDimension4 = extraDimension4;
            ExtraDimension5 = extraDimension5;
            Income = income;
            Cost = cost;
            Result = result;
            Quantity = quantity;
            Packages = packages;
            PricingWeight = pricingWeight;
        }

        /// <summary>
        /// Row-based totals: null and invisible rows are skipped, each SHI_Id is counted once, and
        /// each row.DEL_Id adds its measures once. Money from shipments outside consignments is
        /// added directly; money for consignments is collected per consignment delivery id in
        /// ConsignmentSummaryInfo entries and added after the loop, and each entry also adds one to
        /// Quantity. Each row's Shipment and its Delivery must be non-null, because they are
        /// dereferenced without checks.
        /// </summary>
        public void Summarize(List<ShipmentRowViewModel> shipments)
        {
            decimal weight = 0m;
            decimal volume = 0m;
            decimal area = 0m;
            decimal loadMeter = 0m;
            decimal extraDimension1 = 0m;
            decimal extraDimension2 = 0m;
            decimal extraDimension3 = 0m;
            decimal extraDimension4 = 0m;
            decimal extraDimension5 = 0m;
            decimal income = 0m;
            decimal cost = 0m;
            decimal result = 0m;
            int quantity = 0;
            int packages = 0;
            decimal pricingWeight = 0m;
            // Shipment ids already handled; a later row with the same SHI_Id contributes nothing,
            // including its delivery measures.
            Dictionary<int, bool> countedShipments = new Dictionary<int, bool>();
            // Delivery ids whose measures are already added, so several shipments of one delivery
            // add its weight, volume and other measures only once.
            Dictionary<int, bool> countedDeliveries = new Dictionary<int, bool>();
            // One entry per consignment delivery id, holding the money to add at the end; which
            // rows may write an entry depends on its Container and Consigned flags.
            Dictionary<int, ConsignmentSummaryInfo> consignments = new Dictionary<int, ConsignmentSummaryInfo>();

            if (shipments != null)
            {
                foreach (ShipmentRowViewModel row in shipments)
                {
                    if (row == null || !row.IsVisible)
                    {
                        continue;
                    }

                    ShipmentViewModel shipment = row.Shipment;
                    // The check uses row.SHI_Id, while all values below come from row.Shipment.
                    if (countedShipments.ContainsKey(row.SHI_Id))
                    {
                        continue;
                    }
                    countedShipments[row.SHI_Id] = true;

                    // Consignment-side rows are keyed by the shipment's own delivery id.
                    if (shipment.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consignment)
                    {
                        // A container row overwrites any entry for this delivery with the
                        // delivery-level totals, discarding sums that earlier rows had collected
                        // there.
                        if (row.IsContainer)
                        {
                            consignments[shipment.SHI_DEL_Id] = new ConsignmentSummaryInfo
                            {
                                Income = shipment.Delivery.TotalIncome,
                                Cost = shipment.Delivery.TotalCost,
                                Result = shipment.Delivery.TotalResult,
                                Container = true,
                                Consigned = false
                            };
                        }
                        else
                        {
                            // Once a container entry exists, later non-container rows of the same
                            // delivery add no money; the container's delivery totals stand for the
                            // whole entry.
                            if (consignments.ContainsKey(shipment.SHI_DEL_Id) && consignments[shipment.SHI_DEL_Id].Container)
                            {
                                continue;
                            }
                            // Starts a fresh entry when none exists or when the existing one was
                            // opened by a consigned-side row, which drops that row's sums. For
                            // example, a consigned row adds 40 under key 5, then a consignment row
                            // of delivery 5 with income 100 replaces the entry, leaving 100, and
                            // later consigned rows for key 5 add nothing because the entry is no
                            // longer marked Consigned.
                            if (!consignments.ContainsKey(shipment.SHI_DEL_Id) || consignments[shipment.SHI_DEL_Id].Consigned)
                            {
                                consignments[shipment.SHI_DEL_Id] = new ConsignmentSummaryInfo { Container = false, Consigned = false };
                            }
                            // ConsignmentSummaryInfo is a class, so these compound assignments
                            // update the object stored in the dictionary.
                            consignments[shipment.SHI_DEL_Id].Income += shipment.TotalIncome;
                            consignments[shipment.SHI_DEL_Id].Cost += shipment.TotalCost;
                            consignments[shipment.SHI_DEL_Id].Result += shipment.TotalResult;
                        }
                    }

                    // Consigned-side rows are keyed by SHI_DEL_Id_Consignment, the delivery id of
                    // the consignment they belong to, so they share entries with the consignment
                    // rows above.
                    if (shipment.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consiged)
                    {
                        // When the consignment side already owns this entry, the row's money is
                        // skipped; its measures below are still counted.
                        if (!consignments.ContainsKey(shipment.SHI_DEL_Id_Consignment) || consignments[shipment.SHI_DEL_Id_Consignment].Consigned)
                        {
                            // An entry is created, marked Consigned, only when none exists; an
                            // existing Consigned entry keeps accumulating. For example, two
                            // consigned rows with incomes 20 and 30 under key 5 and no consignment
                            // row give one entry of 50, which adds 50 to Income and 1 to Quantity.
                            if (!consignments.ContainsKey(shipment.SHI_DEL_Id_Consignment))
                            {
                                consignments[shipment.SHI_DEL_Id_Consignment] = new ConsignmentSummaryInfo { Container = false, Consigned = true };
                            }
                            consignments[shipment.SHI_DEL_Id_Consignment].Income += shipment.TotalIncome;
                            consignments[shipment.SHI_DEL_Id_Consignment].Cost += shipment.TotalCost;
                            consignments[shipment.SHI_DEL_Id_Consignment].Result += shipment.TotalResult;
                        }
                    }

                    // Money from such shipments is left out here so it is counted only through the
                    // consignment entries and not twice.
                    bool partOfConsignment = shipment.Delivery.DEL_CNT_Id > 0 || shipment.SHI_DEL_Id_Consignment > 0;
                    income += partOfConsignment ? 0m : shipment.TotalIncome;
                    cost += partOfConsignment ? 0m : shipment.TotalCost;
                    result += partOfConsignment ? 0m : shipment.TotalResult;

                    // Measures ignore consignment membership: every distinct delivery adds its
                    // measures, including deliveries inside a consignment.
                    if (!countedDeliveries.ContainsKey(row.DEL_Id))
                    {
                        countedDeliveries[row.DEL_Id] = true;
                        weight += shipment.Delivery.DEL_CalculatedWeight.GetValueOrDefault(0m);
                        volume += shipment.Delivery.DEL_CalculatedVolume.GetValueOrDefault(0m);
                        area += shipment.Delivery.DEL_CalculatedArea.GetValueOrDefault(0m);
                        loadMeter += shipment.Delivery.DEL_CalculatedLoadMeter.GetValueOrDefault(0m);
                        extraDimension1 += shipment.Delivery.DEL_CalculatedExtraDimension1.GetValueOrDefault(0m);
                        extraDimension2 += shipment.Delivery.DEL_CalculatedExtraDimension2.GetValueOrDefault(0m);
                        extraDimension3 += shipment.Delivery.DEL_CalculatedExtraDimension3.GetValueOrDefault(0m);
                        extraDimension4 += shipment.Delivery.DEL_CalculatedExtraDimension4.GetValueOrDefault(0m);
                        extraDimension5 += shipment.Delivery.DEL_CalculatedExtraDimension5.GetValueOrDefault(0m);
                        // Deliveries inside a consignment are not counted here, because each
                        // consignment entry adds one to Quantity in the loop below.
                        if (shipment.Delivery.DEL_CNT_Id == 0 && shipment.SHI_DEL_Id_Consignment == 0)
                        {
                            quantity++;
                        }
                        packages += shipment.Delivery.DEL_CalculatedPackages.GetValueOrDefault(0);
                        pricingWeight += shipment.Delivery.DEL_PricingWeight.GetValueOrDefault(0m);
                    }
                }
            }

            // For example, two plain deliveries and one consignment entry give Quantity 3, with
            // Income being the plain shipments' money plus the entry's collected money.
            foreach (ConsignmentSummaryInfo consignment in consignments.Values)
            {
                income += consignment.Income;
                cost += consignment.Cost;
                result += consignment.Result;
                quantity++;
            }

            Weight = weight;
            Volume = volume;
            Area = area;
            LoadMeter = loadMeter;
            ExtraDimension1 = extraDimension1;
            ExtraDimension2 = extraDimension2;
            ExtraDimension3 = extraDimension3;
            ExtraDimension4 = extraDimension4;
            ExtraDimension5 = extraDimension5;
            Income = income;
            Cost = cost;
            Result = result;
            Quantity = quantity;
            Packages = packages;
            PricingWeight = pricingWeight;
        }
    }

    /// <summary>
    /// Money for one consignment in the row-based Summarize. Container marks an entry filled from a
    /// container row's delivery totals, which later rows of that delivery no longer change;
    /// Consigned marks an entry opened by a consigned-side row, which a consignment-side row
    /// replaces.
    /// </summary>
    public class ConsignmentSummaryInfo
    {
        public decimal Income { get; set; }
        public decimal Cost { get; set; }
        public decimal Result { get; set; }
        public bool Container { get; set; }
        public bool Consigned { get; set; }
    }
    
    /// <summary>
    /// Supplies the shared cache so callers pass only the office id; each Create returns a new,
    /// all-zero summary.
    /// </summary>
    public class ShipmentValueSummaryFactory : IShipmentValueSummaryFactory
    {
        private readonly ICache _cache;

        public ShipmentValueSummaryFactory(ICache cache)
        {
            _cache = cache;
        }

        public ShipmentValueSummary Create(int OFF_Id)
        {
            return new ShipmentValueSummary(_cache, OFF_Id);
        }
    }
}
