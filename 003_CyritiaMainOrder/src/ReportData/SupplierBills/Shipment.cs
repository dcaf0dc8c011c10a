/*
 * Wraps one supplier-bill shipment record for report output. Stored fields are forwarded to the
 * wrapped model, and names, regions, tax rates, currencies and resources are looked up through the
 * cache. Price, resource value, fuel extra, commission and share figures are derived by filtering
 * the parent Header's rows against this shipment's Key. There are two scopes: Shipment rows carry
 * this Key and no additional-service id, while Total rows also take in rows linked to this
 * shipment through an additional service or a price item. Header must be assigned before Key or
 * any aggregate is read. Nothing but Key and ConsignedShipments is cached, so every aggregate read
 * rescans Header.Rows.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.SupplierBills;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Linq;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    /// <summary>
    /// Scalar data lives in _model, and every aggregate is computed on demand from Header. The
    /// public fields Header, Delivery, Employee, Vehicle and the lists are set by outside code;
    /// neither constructor sets them.
    /// </summary>
    public class Shipment
    {
        /// <summary>
        /// Used only by Accounting, which asks it for a new helper on every read.
        /// </summary>
        protected readonly IAccountingRowHelperFactory _supplierBillsAccountingRowHelperFactory;
        /// <summary>
        /// Source of every lookup by id: countries, regions, tax rates, currencies, suppliers and
        /// resources. Each lookup passes an office id together with the entity id.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Backing record behind all delegated properties. The reference is readonly, but the
        /// record's fields change through this class's setters.
        /// </summary>
        protected readonly Model.ReportData.SupplierBills.Shipment _model;

        /// <summary>
        /// Parent bill context that supplies Rows, AddServices, PriceItems,
        /// SalesLedgerTransactionItems, OFF_MRT_Id and the fuel-extra check. Key, TotalRows,
        /// ShipmentRows, PriceItems, ResourceKey, Accounting and every aggregate dereference it
        /// without a null check. It must therefore be assigned before any of them is read, or a
        /// NullReferenceException follows.
        /// </summary>
        public Header Header;
        /// <summary>
        /// Read by PriceItems, by InitAddServiceList and, only when SHI_REG_Id is 0, by
        /// ShipmentOrDeliveryRegion. Those paths need it to be non-null.
        /// </summary>
        public Delivery Delivery;
        public Delivery ConsignmentDelivery;

        /// <summary>
        /// Within this class, only PrintintCompatibility.Tax_Standard reads this list; all other
        /// aggregates filter Header.Rows by Key instead. Adding a row here therefore changes none
        /// of the Shipment or Total sums.
        /// </summary>
        public List<Row> Rows = new();

        /// <summary>
        /// These three lists stay null until InitAddServiceList, InitCorrectionList or
        /// InitOrderCorrectionList runs.
        /// </summary>
        public BillItemList<AddService> AddServices;
        public BillItemList<Correction> Corrections;
        public BillItemList<OrderCorrection> OrderCorrections;

        /// <summary>
        /// Created lazily by ConsignedShipments on first read.
        /// </summary>
        ShipmentList _consignedShipments;
        /// <summary>
        /// Compatibility view built in both constructors, so it is never null after construction.
        /// It reads live values from this shipment and stores no figures of its own.
        /// </summary>
        public PrintintCompatibility Row;
        /// <summary>
        /// Exposed unchanged through Row.Employee and Row.Vehicle, and assigned by outside code.
        /// </summary>
        public Employee Employee;
        public Vehicle Vehicle;

        /// <summary>
        /// Starts from an empty model so that all delegated properties can be set field by field
        /// without a null _model.
        /// </summary>
        internal Shipment(IAccountingRowHelperFactory supplierBillsAccountingRowHelperFactory, ICache cache)
        {
            _supplierBillsAccountingRowHelperFactory = supplierBillsAccountingRowHelperFactory;
            _cache = cache;
            _model = new Model.ReportData.SupplierBills.Shipment();
            // The view needs the finished instance because each of its members forwards to this
            // shipment.
            Row = new PrintintCompatibility(this);
        }

        /// <summary>
        /// Keeps the caller's model by reference, so setters on this wrapper write into that same
        /// object and the caller sees the changes.
        /// </summary>
        public Shipment(IAccountingRowHelperFactory supplierBillsAccountingRowHelperFactory, ICache cache, Model.ReportData.SupplierBills.Shipment model)
        {
            _supplierBillsAccountingRowHelperFactory = supplierBillsAccountingRowHelperFactory;
            _cache = cache;
            _model = model;
            Row = new PrintintCompatibility(this);
        }

        #region Common
        /// <summary>
        /// Resolves the origin country through the cache for this office and SHI_COU_Id_From on
        /// each read. The Code and Name conversions below use ?. so they handle a null result.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.SelectableItems.Country CountryFrom
        {
            get {
                return _cache.Countries.GetSingle(OFF_Id, SHI_COU_Id_From, true);
            }
        }
        /// <summary>
        /// Same lookup as CountryFrom, but for the destination country id SHI_COU_Id_To.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.SelectableItems.Country CountryTo
        {
            get {
                return _cache.Countries.GetSingle(OFF_Id, SHI_COU_Id_To, true);
            }
        }
        #endregion

        #region Delegated Model Properties
        /// <summary>
        /// Each property in this region reads and writes straight through to _model, with no
        /// validation or conversion. OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id
        /// also feed Key. Once Key has been read, later changes to those six fields do not change
        /// it.
        /// </summary>
        public int OFF_Id
        {
            get => _model.OFF_Id;
            set => _model.OFF_Id = value;
        }

        /// <summary>
        /// Accounting also matches ledger items against this id alone, with no office comparison.
        /// </summary>
        public int SHI_Id
        {
            get => _model.SHI_Id;
            set => _model.SHI_Id = value;
        }

        public int SHI_DEL_Id
        {
            get => _model.SHI_DEL_Id;
            set => _model.SHI_DEL_Id = value;
        }

        public int SHI_STS_Id
        {
            get => _model.SHI_STS_Id;
            set => _model.SHI_STS_Id = value;
        }

        public int SHI_PST_Id_ResourcePricing
        {
            get => _model.SHI_PST_Id_ResourcePricing;
            set => _model.SHI_PST_Id_ResourcePricing = value;
        }

        public int SHI_DEL_Id_Consignment
        {
            get => _model.SHI_DEL_Id_Consignment;
            set => _model.SHI_DEL_Id_Consignment = value;
        }

        public string STS_Name
        {
            get => _model.STS_Name;
            set => _model.STS_Name = value;
        }

        public string PST_Name_ResourcePricing
        {
            get => _model.PST_Name_ResourcePricing;
            set => _model.PST_Name_ResourcePricing = value;
        }

        public string ADR_AddrLine1_From
        {
            get => _model.ADR_AddrLine1_From;
            set => _model.ADR_AddrLine1_From = value;
        }

        public string ADR_Company_From
        {
            get => _model.ADR_Company_From;
            set => _model.ADR_Company_From = value;
        }

        public string ADR_AddrLine2_From
        {
            get => _model.ADR_AddrLine2_From;
            set => _model.ADR_AddrLine2_From = value;
        }

        public string ADR_AddrLine3_From
        {
            get => _model.ADR_AddrLine3_From;
            set => _model.ADR_AddrLine3_From = value;
        }

        public string ADR_Street_From
        {
            get => _model.ADR_Street_From;
            set => _model.ADR_Street_From = value;
        }

        public string ADR_StreetNo_From
        {
            get => _model.ADR_StreetNo_From;
            set => _model.ADR_StreetNo_From = value;
        }

        public string ADR_ZipCode_From
        {
            get => _model.ADR_ZipCode_From;
            set => _model.ADR_ZipCode_From = value;
        }

        public string ADR_City_From
        {
            get => _model.ADR_City_From;
            set => _model.ADR_City_From = value;
        }

        public string ADR_AddrLine1_To
        {
            get => _model.ADR_AddrLine1_To;
            set => _model.ADR_AddrLine1_To = value;
        }

        public string ADR_Company_To
        {
            get => _model.ADR_Company_To;
            set => _model.ADR_Company_To = value;
        }

        public string ADR_AddrLine2_To
        {
            get => _model.ADR_AddrLine2_To;
            set => _model.ADR_AddrLine2_To = value;
        }

        public string ADR_AddrLine3_To
        {
            get => _model.ADR_AddrLine3_To;
            set => _model.ADR_AddrLine3_To = value;
        }

        public string ADR_Street_To
        {
            get => _model.ADR_Street_To;
            set => _model.ADR_Street_To = value;
        }

        public string ADR_StreetNo_To
        {
            get => _model.ADR_StreetNo_To;
            set => _model.ADR_StreetNo_To = value;
        }

        public string ADR_ZipCode_To
        {
            get => _model.ADR_ZipCode_To;
            set => _model.ADR_ZipCode_To = value;
        }

        public string ADR_City_To
        {
            get => _model.ADR_City_To;
            set => _model.ADR_City_To = value;
        }

        public int SHI_ROU_OFF_Id
        {
            get => _model.SHI_ROU_OFF_Id;
            set => _model.SHI_ROU_OFF_Id = value;
        }

        public int SHI_ROU_Id
        {
            get => _model.SHI_ROU_Id;
            set => _model.SHI_ROU_Id = value;
        }

        public string ROU_Name
        {
            get => _model.ROU_Name;
            set => _model.ROU_Name = value;
        }

        public string SHI_Info
        {
            get => _model.SHI_Info;
            set => _model.SHI_Info = value;
        }

        /// <summary>
        /// A value of 0 makes ShipmentOrDeliveryRegion fall back to the Delivery's region. Region,
        /// however, looks up whatever value is stored here, 0 included.
        /// </summary>
        public int SHI_REG_Id
        {
            get => _model.SHI_REG_Id;
            set => _model.SHI_REG_Id = value;
        }

        public int SHI_COU_Id_From
        {
            get => _model.SHI_COU_Id_From;
            set => _model.SHI_COU_Id_From = value;
        }

        public int SHI_COU_Id_To
        {
            get => _model.SHI_COU_Id_To;
            set => _model.SHI_COU_Id_To = value;
        }

        public decimal ZID_Distance
        {
            get => _model.ZID_Distance;
            set => _model.ZID_Distance = value;
        }

        public NodaTime.LocalDate? SHI_ShipmentDate
        {
            get => _model.SHI_ShipmentDate;
            set => _model.SHI_ShipmentDate = value;
        }

        public decimal? SHI_ManualPrice
        {
            get => _model.SHI_ManualPrice;
            set => _model.SHI_ManualPrice = value;
        }

        /// <summary>
        /// Divisor in AbsoluteShare for rows owned by this shipment. When it is 0, those rows add
        /// nothing to the invoiced sum, though their price is still counted.
        /// </summary>
        public decimal SHI_SharingFactor
        {
            get => _model.SHI_SharingFactor;
            set => _model.SHI_SharingFactor = value;
        }

        public decimal? SHI_DistanceKM
        {
            get => _model.SHI_DistanceKM;
            set => _model.SHI_DistanceKM = value;
        }

        public decimal? SHI_CalculatedDistanceKM
        {
            get => _model.SHI_CalculatedDistanceKM;
            set => _model.SHI_CalculatedDistanceKM = value;
        }

        /// <summary>
        /// Also the source of SHI_PickupDate, SHI_PickupTime, SHI_EarliestPickupDate and
        /// SHI_EarliestPickupTime.
        /// </summary>
        public System.DateTime SHI_EarliestPickupDateTime
        {
            get => _model.SHI_EarliestPickupDateTime;
            set => _model.SHI_EarliestPickupDateTime = value;
        }

        /// <summary>
        /// Also the source of the SHI_DeliveryDate and SHI_EarliestDeliveryDate date and time
        /// pairs.
        /// </summary>
        public System.DateTime SHI_EarliestDeliveryDateTime
        {
            get => _model.SHI_EarliestDeliveryDateTime;
            set => _model.SHI_EarliestDeliveryDateTime = value;
        }

        public System.DateTime SHI_LatestPickupDateTime
        {
            get => _model.SHI_LatestPickupDateTime;
            set => _model.SHI_LatestPickupDateTime = value;
        }

        public System.DateTime SHI_LatestDeliveryDateTime
        {
            get => _model.SHI_LatestDeliveryDateTime;
            set => _model.SHI_LatestDeliveryDateTime = value;
        }

        public System.DateTime? SHI_LogDeliveryTime
        {
            get => _model.SHI_LogDeliveryTime;
            set => _model.SHI_LogDeliveryTime = value;
        }

        /// <summary>
        /// Formatted for display by SHI_TimeHourAndMinutes.
        /// </summary>
        public decimal? SHI_TimeMinutes
        {
            get => _model.SHI_TimeMinutes;
            set => _model.SHI_TimeMinutes = value;
        }

        /// <summary>
        /// Formatted for display by SHI_CalculatedTimeHourAndMinutes.
        /// </summary>
        public decimal? SHI_CalculatedTimeMinutes
        {
            get => _model.SHI_CalculatedTimeMinutes;
            set => _model.SHI_CalculatedTimeMinutes = value;
        }

        public bool SHI_ShipmentChecked
        {
            get => _model.SHI_ShipmentChecked;
            set => _model.SHI_ShipmentChecked = value;
        }

        public int STY_Id
        {
            get => _model.STY_Id;
            set => _model.STY_Id = value;
        }

        public int SHI_Order
        {
            get => _model.SHI_Order;
            set => _model.SHI_Order = value;
        }

        /// <summary>
        /// Resource office id. Resource, Key and, for vehicle master resources, ResourceKey use it
        /// in place of OFF_Id.
        /// </summary>
        public int OFF_Id_Resource
        {
            get => _model.OFF_Id_Resource;
            set => _model.OFF_Id_Resource = value;
        }

        /// <summary>
        /// Used, together with VHC_Id and SCO_Id, in the Resource lookup, in Key and in
        /// ResourceKey.
        /// </summary>
        public int EMP_Id
        {
            get => _model.EMP_Id;
            set => _model.EMP_Id = value;
        }

        public int VHC_Id
        {
            get => _model.VHC_Id;
            set => _model.VHC_Id = value;
        }

        public int SCO_Id
        {
            get => _model.SCO_Id;
            set => _model.SCO_Id = value;
        }

        public int SHI_CUR_Id
        {
            get => _model.SHI_CUR_Id;
            set => _model.SHI_CUR_Id = value;
        }

        public int SHI_TAX_Id
        {
            get => _model.SHI_TAX_Id;
            set => _model.SHI_TAX_Id = value;
        }

        public bool HasManualPrice
        {
            get => _model.HasManualPrice;
            set => _model.HasManualPrice = value;
        }

        #endregion
        #region Conversions
        /// <summary>
        /// Each of these returns null when the cache lookup for the country returns null, and
        /// repeats the lookup on every read.
        /// </summary>
        public string SHI_COU_Code_From
            => CountryFrom?.Code;
        public string SHI_COU_Code_To
            => CountryTo?.Code;
        public string SHI_COU_Name_From
            => CountryFrom?.Name;
        public string SHI_COU_Name_To
            => CountryTo?.Name;

        /// <summary>
        /// Date and time parts taken from the stored DateTime values through the ToNodaLocalDate
        /// and ToNodaLocalTime extensions. The Pickup and EarliestPickup pairs read the same field
        /// and so always agree; the Delivery and EarliestDelivery pairs do the same. Latest values
        /// come only from the Latest fields.
        /// </summary>
        public NodaTime.LocalDate SHI_PickupDate => SHI_EarliestPickupDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_PickupTime => SHI_EarliestPickupDateTime.ToNodaLocalTime();
        public NodaTime.LocalDate SHI_DeliveryDate => SHI_EarliestDeliveryDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_DeliveryTime => SHI_EarliestDeliveryDateTime.ToNodaLocalTime();
        public NodaTime.LocalDate SHI_EarliestPickupDate => SHI_EarliestPickupDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_EarliestPickupTime => SHI_EarliestPickupDateTime.ToNodaLocalTime();
        public NodaTime.LocalDate SHI_LatestPickupDate => SHI_LatestPickupDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_LatestPickupTime => SHI_LatestPickupDateTime.ToNodaLocalTime();
        public NodaTime.LocalDate SHI_EarliestDeliveryDate => SHI_EarliestDeliveryDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_EarliestDeliveryTime => SHI_EarliestDeliveryDateTime.ToNodaLocalTime();
        public NodaTime.LocalDate SHI_LatestDeliveryDate => SHI_LatestDeliveryDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_LatestDeliveryTime => SHI_LatestDeliveryDateTime.ToNodaLocalTime();

        /// <summary>
        /// Passes the stored type name through TerminologyProvider.GetTerminology on every read;
        /// the translated text is not stored.
        /// </summary>
        public string STY_Name
            => TerminologyProvider.GetTerminology(_model.STY_Name);

        /// <summary>
        /// Only these two members tolerate a missing Header, falling back to 0 instead of throwing.
        /// </summary>
        public int SBI_CUR_Id => Header?.SBI_CUR_Id ?? 0;
        public int OFF_CUR_Id => Header?.OFF_CUR_Id ?? 0;
        #endregion

        /// <summary>
        /// Looks the resource up through the cache's ResourceLookup using the resource office,
        /// subcontractor, employee and vehicle ids. A new lookup runs on every read.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemInterface Resource {
            get {
                return _cache.ResourceLookup.GetResource(OFF_Id_Resource, SCO_Id, EMP_Id, VHC_Id);
            }
        }

        /// <summary>
        /// Uses SHI_REG_Id as stored, even when it is 0. For the fallback to the delivery region,
        /// use ShipmentOrDeliveryRegion.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.SelectableItems.Region Region {
            get {
                return _cache.Regions.GetSingle(this.OFF_Id, this.SHI_REG_Id, true);
            }
        }

        /// <summary>
        /// Prefers the shipment's own region. When SHI_REG_Id is 0 it uses Delivery.DEL_REG_Id,
        /// still with this shipment's OFF_Id, and returns null when both ids are 0. Example:
        /// SHI_REG_Id 0 and DEL_REG_Id 4 gives region 4 of this office.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.SelectableItems.Region ShipmentOrDeliveryRegion {
            get {
                Cyritia.Main.Common.CacheItems.SelectableItems.Region region = null;
                if (this.SHI_REG_Id != 0) {
                    region = _cache.Regions.GetSingle(this.OFF_Id, this.SHI_REG_Id, true);
                }
                else if (Delivery.DEL_REG_Id != 0) {
                    region = _cache.Regions.GetSingle(this.OFF_Id, this.Delivery.DEL_REG_Id, true);
                }
                return region;
            }
        }

        /// <summary>
        /// Takes the supplier id from the resource: VHC_SUP_Id for a vehicle, EMP_SUP_Id for an
        /// employee. Any other resource type, or a supplier id of 0, gives null. Resource is read
        /// up to three times here, each a separate cache lookup. The supplier is looked up under
        /// the resource's own OFF_Id rather than this shipment's.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.SelectableItems.Supplier ResourceSupplier {
            get {
                var SUP_Id = 0;
                if (Resource is Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle vehicle)
                    SUP_Id = vehicle.VHC_SUP_Id;
                if (Resource is Cyritia.Main.Common.CacheItems.SelectableItems.Employee employee)
                    SUP_Id = employee.EMP_SUP_Id;
                if (SUP_Id != 0)
                    return _cache.Suppliers.GetSingle(this.Resource.OFF_Id, SUP_Id, true);
                else
                    return null;
            }
        }

        /// <summary>
        /// Keeps each row of Header.Rows, in order, that passes any of three tests. Its own
        /// ShipmentKey equals Key, or its additional service has this Key, or its price item has
        /// this Key. The services and items are found in Header by SBR_RCU_OFF_Id and the row's id.
        /// The || short-circuit queries those indexers only when the id is non-zero. Example: row A
        /// has this Key; row B has another key but additional service 5 with this Key; row C's
        /// price item 7 belongs elsewhere. The result is A and B.
        /// </summary>
        public List<Row> TotalRows {
            get {
                List<Row> rows = new List<Row>();
                foreach (Row row in Header.Rows) {
                    if (
                        row.ShipmentKey == Key ||
                        (row.RCU_PAS_Id != 0
                            && Header.AddServices[row.SBR_RCU_OFF_Id, row.RCU_PAS_Id].ShipmentKey == Key
                        ) ||
                        (row.RCU_PIT_Id != 0
                            && Header.PriceItems[row.SBR_RCU_OFF_Id, row.RCU_PIT_Id].ShipmentKey == Key
                        )
                    ) {
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }

        /// <summary>
        /// Flattens the Prices of every TotalRows entry into a new list on each read. A price
        /// object appears once for each time it occurs in those rows.
        /// </summary>
        public List<PriceObject> TotalPriceObjects {
            get {
                List<PriceObject> total = new List<PriceObject>();
                foreach (Row r in TotalRows) {
                    total.AddRange(r.Prices);
                }
                return total;
            }
        }

        /// <summary>
        /// Narrower than TotalRows. It takes rows whose own ShipmentKey is this Key and whose
        /// RCU_PAS_Id is 0, in Header order. Rows with this Key that carry an additional service id
        /// are left out here but included in TotalRows. Rows linked only through a price item of
        /// this shipment are also left out here.
        /// </summary>
        public List<Row> ShipmentRows {
            get {
                List<Row> rows = new List<Row>();
                foreach (Row row in Header.Rows) {
                    if (row.ShipmentKey == Key &&
                            row.RCU_PAS_Id == 0
                        )
                    {
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }
        /// <summary>
        /// Flattened Prices of ShipmentRows. FuelExtraRate, CurrencyExtraRate, ShipmentTaxCodes and
        /// the ExcludingPriceItems sums read it.
        /// </summary>
        public List<PriceObject> ShipmentPriceObjects {
            get {
                List<PriceObject> shipment = new List<PriceObject>();
                foreach (Row r in ShipmentRows) {
                    shipment.AddRange(r.Prices);
                }
                return shipment;
            }
        }

        /// <summary>
        /// Returns the price items relevant to this shipment. It changes shared state: each read
        /// clears the ShipmentPrices list of every price item on Delivery and refills it with this
        /// shipment's prices. After PriceItems has been read for another shipment on the same
        /// Delivery, those lists hold that shipment's prices.
        /// </summary>
        public List<PriceItem> PriceItems {
            get {
                List<PriceItem> prices = new List<PriceItem>();

                // Prepare all price items to gather up their shipment prices.
                Dictionary<int /*PIT_Id*/, PriceItem> priceItemDictionary = new Dictionary<int, PriceItem>();
                PriceItem priceItem;
                foreach (PriceItem pi in Delivery.PriceItems) {
                    // Indexed by PIT_Id for matching against PRI_PIT_Id. If two delivery items
                    // share an id, the later one stays in the dictionary, though both are cleared.
                    priceItemDictionary[pi.PIT_Id] = pi;
                    pi.ShipmentPrices.Clear();
                }

                // Look for all Rows which belong to this Shipment
                // then look for their PriceObjects which refer to PriceItems
                // and include fuel extra, because PriceItems do not have 
                // a separate fuel extra. 
                // Then add those prices to the corresponding PriceItem.
                foreach (Row r in Header.Rows)
                {
                    // Matches only rows whose own ShipmentKey is this Key. Rows reached through an
                    // additional service or price item, as in TotalRows, are not scanned here.
                    if (r.ShipmentKey == Key)
                    {
                        foreach (PriceObject priceObject in r.Prices)
                        {
                            // A price object is attached only when
                            // Header.CheckFuelExtraPriceIncluded accepts it and its PRI_PIT_Id
                            // names a price item of the Delivery. The result keeps the order in
                            // which each item is first matched, and Contains stops an item from
                            // being listed twice.
                            if (Header.CheckFuelExtraPriceIncluded(priceObject) &&
                                priceItemDictionary.TryGetValue(priceObject.PRI_PIT_Id, out priceItem))
                            {
                                if (!prices.Contains(priceItem))
                                {
                                    prices.Add(priceItem);
                                }
                                priceItem.ShipmentPrices.Add(priceObject);
                            }
                        }
                    }
                }

                // Look for PriceItems which do not have an outgoing edge to 
                // another Shipment, i.e. those which are defined directly 
                // on the Delivery.

                foreach (PriceItem pi in Header.PriceItems)
                {
                    // Adds Header price items tied to this Key that no row price referred to. They
                    // get no ShipmentPrices entries here. If they are not among
                    // Delivery.PriceItems, their lists were not cleared either.
                    if(!prices.Contains(pi) && pi.ShipmentKey == Key)
                    {
                        prices.Add(pi);
                    }
                }

                return prices;
            }
        }

        /// <summary>
        /// Looks up the tax rate in this office by SHI_TAX_Id on every read.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.SelectableItems.TaxRate SHI_TaxRate {
            get => _cache.TaxRates.GetSingle(OFF_Id, SHI_TAX_Id, true);
        }

        /// <summary>
        /// Looks up the currency in this office by SHI_CUR_Id on every read.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.SelectableItems.Currency SHI_Currency {
            get => _cache.Currencies.GetSingle(OFF_Id, SHI_CUR_Id, true);
        }

        /// <summary>
        /// Returns PRI_FuelExtraRate of the first shipment-scope price object whose type is fuel
        /// extra or manual, scanning rows in Header order. It returns 0 when none matches. Example:
        /// prices of type standard, manual at rate 0.12, then fuel extra at rate 0.10 return 0.12,
        /// because manual comes first.
        /// </summary>
        public decimal FuelExtraRate {
            get {
                foreach (PriceObject p in ShipmentPriceObjects)
                {
                    if (p.PRI_PPT_Id == PPT_PricePriceType.ShipmentPriceFuelExtra ||
                        p.PRI_PPT_Id == PPT_PricePriceType.ShipmentPriceManual)
                    {
                        return p.PRI_FuelExtraRate;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Same first-match scan as FuelExtraRate, but it accepts the currency-extra or manual type
        /// and returns PRI_CurrencyExtraRate; 0 when none matches.
        /// </summary>
        public decimal CurrencyExtraRate {
            get {
                foreach (PriceObject p in ShipmentPriceObjects)
                {
                    if (p.PRI_PPT_Id == PPT_PricePriceType.ShipmentPriceCurrencyExtra ||
                        p.PRI_PPT_Id == PPT_PricePriceType.ShipmentPriceManual)
                    {
                        return p.PRI_CurrencyExtraRate;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Joins the distinct TAX_Code values of the Total-scope price objects in first-seen order,
        /// using a comma with no space. Example: codes A, B, A give "A,B". The result is an empty
        /// string when there are no price objects.
        /// </summary>
        public string TotalTaxCodes {
            get {
                List<string> codes = new List<string>();
                foreach (PriceObject p in TotalPriceObjects)
                {
                    if (!codes.Contains(p.TAX_Code))
                    {
                        codes.Add(p.TAX_Code);
                    }
                }
                return string.Join(",", codes);
            }
        }

        /// <summary>
        /// Same distinct join as TotalTaxCodes, but limited to the price objects of ShipmentRows.
        /// </summary>
        public string ShipmentTaxCodes {
            get {
                List<string> codes = new List<string>();
                foreach (PriceObject p in ShipmentPriceObjects)
                {
                    if (!codes.Contains(p.TAX_Code))
                    {
                        codes.Add(p.TAX_Code);
                    }
                }
                return string.Join(",", codes);
            }
        }

        /// <summary>
        /// Resolves to the Total scope, as do every obsolete unsuffixed member in this class.
        /// </summary>
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public string TaxCodes {
            get {
                return TotalTaxCodes;
            }
        }

        #region Shipment Prices

        /// <summary>
        /// Unsuffixed aggregate names resolve to the Customer variant. The ratio properties further
        /// down work on Standard values instead.
        /// </summary>
        public decimal ShipmentPrice => ShipmentPriceCustomer;
        public decimal ShipmentPriceStandard {
            // Enumerable.Sum over the row values; an empty ShipmentRows gives 0.
            get => ShipmentRows.Sum(r => r.Price_Standard);
        }
        public decimal ShipmentPriceCustomer {
            get => ShipmentRows.Sum(r => r.Price_Customer);
        }

        #endregion
        #region Total Prices

        /// <summary>
        /// Total counterpart: the same sums taken over TotalRows, so additional-service and
        /// price-item rows of this shipment are included.
        /// </summary>
        public decimal TotalPrice => TotalPriceCustomer;
        public decimal TotalPriceStandard {
            get => TotalRows.Sum(r => r.Price_Standard);
        }
        public decimal TotalPriceCustomer {
            get => TotalRows.Sum(r => r.Price_Customer);
        }

        #endregion
        #region Shipment Prices Excluding FuelExtra
        /// <summary>
        /// Sums each row's own excluding-fuel-extra figures; no fuel extra is subtracted here.
        /// </summary>
        public decimal ShipmentPriceExcludingFuelExtra => ShipmentPriceExcludingFuelExtraCustomer;
        public decimal ShipmentPriceExcludingFuelExtraStandard {
            get => ShipmentRows.Sum(r => r.PriceExcludingFuelExtra_Standard);
        }
        public decimal ShipmentPriceExcludingFuelExtraCustomer {
            get => ShipmentRows.Sum(r => r.PriceExcludingFuelExtra_Customer);
        }

        #endregion
        #region Total Prices Excluding FuelExtra
        public decimal TotalPriceExcludingFuelExtra => TotalPriceExcludingFuelExtraCustomer;
        public decimal TotalPriceExcludingFuelExtraStandard {
            get => TotalRows.Sum(r => r.PriceExcludingFuelExtra_Standard);
        }
        public decimal TotalPriceExcludingFuelExtraCustomer {
            get => TotalRows.Sum(r => r.PriceExcludingFuelExtra_Customer);
        }

        #endregion
        #region Shipment ResourceValues Excluding FuelExtra
        /// <summary>
        /// Row-level resource values without fuel extra, summed over ShipmentRows.
        /// </summary>
        public decimal ShipmentResourceValueExcludingFuelExtra => ShipmentResourceValueExcludingFuelExtraCustomer;
        public decimal ShipmentResourceValueExcludingFuelExtraStandard {
            get => ShipmentRows.Sum(r => r.ResourceValueExcludingFuelExtra_Standard);
        }
        public decimal ShipmentResourceValueExcludingFuelExtraCustomer {
            get => ShipmentRows.Sum(r => r.ResourceValueExcludingFuelExtra_Customer);
        }

        #endregion
        #region Total ResourceValues Excluding FuelExtra
        /// <summary>
        /// The same resource-value sums over TotalRows.
        /// </summary>
        public decimal TotalResourceValueExcludingFuelExtra => TotalResourceValueExcludingFuelExtraCustomer;
        public decimal TotalResourceValueExcludingFuelExtraStandard {
            get => TotalRows.Sum(r => r.ResourceValueExcludingFuelExtra_Standard);
        }
        public decimal TotalResourceValueExcludingFuelExtraCustomer {
            get => TotalRows.Sum(r => r.ResourceValueExcludingFuelExtra_Customer);
        }

        /// <summary>
        /// This alias goes through ResourceValueExcludingFuelExtraCustomer, so it ends at the Total
        /// Customer sum.
        /// </summary>
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceValueExcludingFuelExtra => ResourceValueExcludingFuelExtraCustomer;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceValueExcludingFuelExtraStandard => TotalResourceValueExcludingFuelExtraStandard;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceValueExcludingFuelExtraCustomer => TotalResourceValueExcludingFuelExtraCustomer;



        #endregion
        #region Shipment PriceObjects Excluding PriceItems
        /// <summary>
        /// Sums PRI_Price_Standard or PRI_Price_Customer directly from the shipment-scope price
        /// objects whose PRI_PIT_Id is 0. Objects tied to a price item are skipped. Row-level
        /// resource value fields are not used.
        /// </summary>
        public decimal ShipmentResourceValueExcludingPriceItems => ShipmentResourceValueExcludingPriceItemsCustomer;
        public decimal ShipmentResourceValueExcludingPriceItemsStandard {
            get {
                decimal sum = 0;
                foreach (PriceObject r in ShipmentPriceObjects) {
                    if (r.PRI_PIT_Id == 0) {
                        sum += r.PRI_Price_Standard;
                    }
                }
                return sum;
            }
        }
        /// <summary>
        /// Customer counterpart: the same filter on PRI_PIT_Id == 0, summing PRI_Price_Customer.
        /// </summary>
        public decimal ShipmentResourceValueExcludingPriceItemsCustomer {
            get {
                decimal sum = 0;
                foreach (PriceObject r in ShipmentPriceObjects) {
                    if (r.PRI_PIT_Id == 0) {
                        sum += r.PRI_Price_Customer;
                    }
                }
                return sum;
            }
        }

        #endregion
        #region Total PriceObjects Excluding PriceItems
        /// <summary>
        /// Same filter and sums as the Shipment versions, applied to TotalPriceObjects.
        /// </summary>
        public decimal TotalResourceValueExcludingPriceItems => TotalResourceValueExcludingPriceItemsCustomer;
        public decimal TotalResourceValueExcludingPriceItemsStandard {
            get {
                decimal sum = 0;
                foreach (PriceObject r in TotalPriceObjects) {
                    if (r.PRI_PIT_Id == 0) {
                        sum += r.PRI_Price_Standard;
                    }
                }
                return sum;
            }
        }
        public decimal TotalResourceValueExcludingPriceItemsCustomer {
            get {
                decimal sum = 0;
                foreach (PriceObject r in TotalPriceObjects) {
                    if (r.PRI_PIT_Id == 0) {
                        sum += r.PRI_Price_Customer;
                    }
                }
                return sum;
            }
        }

        /// <summary>
        /// These obsolete aliases forward to the Total-scope sums.
        /// </summary>
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceValueExcludingPriceItems => ResourceValueExcludingPriceItemsCustomer;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceValueExcludingPriceItemsStandard => TotalResourceValueExcludingPriceItemsStandard;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceValueExcludingPriceItemsCustomer => TotalResourceValueExcludingPriceItemsCustomer;

        #endregion
        #region Shipment FuelExtras
        /// <summary>
        /// Fuel extra amounts per row, FuelExtraStandard or FuelExtraCustomer, summed over
        /// ShipmentRows.
        /// </summary>
        public decimal ShipmentFuelExtra => ShipmentFuelExtraCustomer;
        public decimal ShipmentFuelExtraStandard {
            get => ShipmentRows.Sum(r => r.FuelExtraStandard);
        }
        public decimal ShipmentFuelExtraCustomer {
            get => ShipmentRows.Sum(r => r.FuelExtraCustomer);
        }

        #endregion
        #region Total FuelExtras
        /// <summary>
        /// The same fuel extra sums over TotalRows.
        /// </summary>
        public decimal TotalFuelExtra => TotalFuelExtraCustomer;
        public decimal TotalFuelExtraStandard {
            get => TotalRows.Sum(r => r.FuelExtraStandard);
        }
        public decimal TotalFuelExtraCustomer {
            get => TotalRows.Sum(r => r.FuelExtraCustomer);
        }

        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal FuelExtra => FuelExtraCustomer;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal FuelExtraStandard => TotalFuelExtraStandard;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal FuelExtraCustomer => TotalFuelExtraCustomer;

        #endregion
        #region Shipment InvoicedPrices
        /// <summary>
        /// Sums SBR_InvoicedAmount. It has no Standard or Customer split, and the Diff and Share
        /// figures below divide by or subtract from it.
        /// </summary>
        public decimal ShipmentInvoicedPrice {
            get => ShipmentRows.Sum(r => r.SBR_InvoicedAmount);
        }

        #endregion
        #region Total InvoicedPrices
        /// <summary>
        /// Total-scope invoiced sum over TotalRows.
        /// </summary>
        public decimal TotalInvoicedPrice {
            get => TotalRows.Sum(r => r.SBR_InvoicedAmount);
        }

        #endregion
        #region Shipment ResourceValues
        /// <summary>
        /// Row resource values, Standard or Customer, summed over ShipmentRows.
        /// </summary>
        public decimal ShipmentResourceValue => ShipmentResourceValueCustomer;
        public decimal ShipmentResourceValueStandard {
            get => ShipmentRows.Sum(r => r.ResourceValue_Standard);
        }
        public decimal ShipmentResourceValueCustomer {
            get => ShipmentRows.Sum(r => r.ResourceValue_Customer);
        }

        #endregion
        #region Total ResourceValues
        /// <summary>
        /// Total-scope resource value sums.
        /// </summary>
        public decimal TotalResourceValue => TotalResourceValueCustomer;
        public decimal TotalResourceValueStandard {
            get => TotalRows.Sum(r => r.ResourceValue_Standard);
        }
        public decimal TotalResourceValueCustomer {
            get => TotalRows.Sum(r => r.ResourceValue_Customer);
        }

        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceValue => ResourceValueCustomer;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceValueStandard => TotalResourceValueStandard;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceValueCustomer => TotalResourceValueCustomer;

        #endregion
        #region Shipment Difference between InvoicedPrice and Price
        /// <summary>
        /// Invoiced minus the Standard price. Example: invoiced 120 and Standard price 100 give 20,
        /// and invoiced 90 gives -10.
        /// </summary>
        public decimal ShipmentDiff => ShipmentInvoicedPrice - ShipmentPriceStandard;

        #endregion
        #region Total Difference between InvoicedPrice and Price
        /// <summary>
        /// Same difference over TotalRows.
        /// </summary>
        public decimal TotalDiff => TotalInvoicedPrice - TotalPriceStandard;

        #endregion
        #region Shipment Commission = Price - Resource Value
        /// <summary>
        /// Price minus resource value in the matching variant. Example: Standard price 100 and
        /// Standard resource value 80 give a Standard commission of 20.
        /// </summary>
        public decimal ShipmentCommission => ShipmentCommissionCustomer;
        public decimal ShipmentCommissionStandard => ShipmentPriceStandard - ShipmentResourceValueStandard;
        public decimal ShipmentCommissionCustomer => ShipmentPriceCustomer - ShipmentResourceValueCustomer;

        #endregion
        #region Total Commission = Price - Resource Value
        /// <summary>
        /// Total-scope commission, built the same way from the Total sums.
        /// </summary>
        public decimal TotalCommission => TotalCommissionCustomer;
        public decimal TotalCommissionStandard => TotalPriceStandard - TotalResourceValueStandard;
        public decimal TotalCommissionCustomer => TotalPriceCustomer - TotalResourceValueCustomer;

        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal Commission => CommissionCustomer;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal CommissionStandard => TotalCommissionStandard;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal CommissionCustomer => TotalCommissionCustomer;

        #endregion
        #region Shipment Commission Excluding FuelExtra
        /// <summary>
        /// Built from the excluding-fuel-extra row figures: price without fuel extra minus resource
        /// value without fuel extra.
        /// </summary>
        public decimal ShipmentCommissionExcludingFuelExtra => ShipmentCommissionExcludingFuelExtraCustomer;
        public decimal ShipmentCommissionExcludingFuelExtraStandard =>
            ShipmentPriceExcludingFuelExtraStandard - ShipmentResourceValueExcludingFuelExtraStandard;
        public decimal ShipmentCommissionExcludingFuelExtraCustomer =>
            ShipmentPriceExcludingFuelExtraCustomer - ShipmentResourceValueExcludingFuelExtraCustomer;

        #endregion
        #region Total Commission Excluding FuelExtra
        /// <summary>
        /// Total-scope counterpart of the excluding-fuel-extra commission.
        /// </summary>
        public decimal TotalCommissionExcludingFuelExtra => TotalCommissionExcludingFuelExtraCustomer;
        public decimal TotalCommissionExcludingFuelExtraStandard =>
            TotalPriceExcludingFuelExtraStandard - TotalResourceValueExcludingFuelExtraStandard;
        public decimal TotalCommissionExcludingFuelExtraCustomer =>
            TotalPriceExcludingFuelExtraCustomer - TotalResourceValueExcludingFuelExtraCustomer;

        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal CommissionExcludingFuelExtra => CommissionExcludingFuelExtraCustomer;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal CommissionExcludingFuelExtraStandard => TotalCommissionExcludingFuelExtraStandard;
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal CommissionExcludingFuelExtraCustomer => TotalCommissionExcludingFuelExtraCustomer;

        #endregion
        #region Shipment CommissionShare
        /// <summary>
        /// Standard commission divided by Standard resource value. It returns 0 instead of throwing
        /// when the resource value is 0. Example: price 100 and resource value 80 give 20 / 80 =
        /// 0.25. Each term re-reads ShipmentRows, so one read rescans Header.Rows several times.
        /// </summary>
        public decimal ShipmentCommissionShare {
            get {
                if (ShipmentResourceValueStandard == 0) {
                    return 0;
                }
                return ShipmentCommissionStandard / ShipmentResourceValueStandard;
            }
        }
        #endregion

        #region Total CommissionShare
        /// <summary>
        /// Same ratio over TotalRows, again with 0 returned when the divisor is 0.
        /// </summary>
        public decimal TotalCommissionShare {
            get {
                if (TotalResourceValueStandard == 0) {
                    return 0;
                }
                return TotalCommissionStandard / TotalResourceValueStandard;
            }
        }

        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal CommissionShare => TotalCommissionShare;

        #endregion
        #region Shipment CommissionShareExcludingFuelExtra
        /// <summary>
        /// Standard commission without fuel extra divided by Standard resource value without fuel
        /// extra; 0 when the divisor is 0.
        /// </summary>
        public decimal ShipmentCommissionShareExcludingFuelExtra {
            get {
                if (ShipmentResourceValueExcludingFuelExtraStandard == 0) {
                    return 0;
                }
                return ShipmentCommissionExcludingFuelExtraStandard / ShipmentResourceValueExcludingFuelExtraStandard;
            }
        }

        #endregion
        #region Total CommissionShareExcludingFuelExtra
        /// <summary>
        /// Total-scope version of the fuel-extra-free commission share.
        /// </summary>
        public decimal TotalCommissionShareExcludingFuelExtra {
            get {
                if (TotalResourceValueExcludingFuelExtraStandard == 0) {
                    return 0;
                }
                return TotalCommissionExcludingFuelExtraStandard / TotalResourceValueExcludingFuelExtraStandard;
            }
        }

        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal CommissionShareExcludingFuelExtra => TotalCommissionShareExcludingFuelExtra;

        #endregion
        #region Shipment ResourceShare = Price / ResourceValue
        /// <summary>
        /// Standard price divided by Standard resource value; 0 on a zero divisor. Example: 100 /
        /// 80 = 1.25.
        /// </summary>
        public decimal ShipmentResourceShare {
            get {
                if (ShipmentResourceValueStandard == 0) {
                    return 0;
                }
                return ShipmentPriceStandard / ShipmentResourceValueStandard;
            }
        }

        #endregion
        #region Total ResourceShare = Price / ResourceValue
        /// <summary>
        /// Same quotient over TotalRows.
        /// </summary>
        public decimal TotalResourceShare {
            get {
                if (TotalResourceValueStandard == 0) {
                    return 0;
                }
                return TotalPriceStandard / TotalResourceValueStandard;
            }
        }

        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceShare => TotalResourceShare;

        #endregion
        #region Shipment ResourceShareExcludingFuelExtra = PriceExcludingFuelExtra / ResourceValueExcludingFuelExtra
        /// <summary>
        /// Price without fuel extra divided by resource value without fuel extra, Standard values;
        /// 0 on a zero divisor.
        /// </summary>
        public decimal ShipmentResourceShareExcludingFuelExtra {
            get {
                if (ShipmentResourceValueExcludingFuelExtraStandard == 0) {
                    return 0;
                }
                return ShipmentPriceExcludingFuelExtraStandard / ShipmentResourceValueExcludingFuelExtraStandard;
            }
        }

        #endregion
        #region Total ResourceShareExcludingFuelExtra = PriceExcludingFuelExtra / ResourceValueExcludingFuelExtra
        /// <summary>
        /// Total-scope version of the same quotient.
        /// </summary>
        public decimal TotalResourceShareExcludingFuelExtra {
            get {
                if (TotalResourceValueExcludingFuelExtraStandard == 0) {
                    return 0;
                }
                return TotalPriceExcludingFuelExtraStandard / TotalResourceValueExcludingFuelExtraStandard;
            }
        }
        [System.Obsolete("Use Total- or Shipment- properties instead to make intent clear")]
        public decimal ResourceShareExcludingFuelExtra => TotalResourceShareExcludingFuelExtra;

        #endregion
        #region Share
        /// <summary>
        /// Standard price divided by invoiced price. It returns null rather than 0 when nothing was
        /// invoiced, so callers can tell "no invoice" apart from a zero ratio. Example: 100 / 125 =
        /// 0.8.
        /// </summary>
        public decimal? ShipmentShare {
            get {
                if (ShipmentInvoicedPrice == 0) {
                    return null;
                }
                return ShipmentPriceStandard / ShipmentInvoicedPrice;
            }
        }
        /// <summary>
        /// Same ratio over TotalRows, null when the total invoiced amount is 0.
        /// </summary>
        public decimal? TotalShare {
            get {
                if (TotalInvoicedPrice == 0) {
                    return null;
                }
                return TotalPriceStandard / TotalInvoicedPrice;
            }
        }

        #endregion
        #region ResourceValueShare
        /// <summary>
        /// Same quotient as ShipmentResourceShare, but null instead of 0 when the resource value is
        /// 0.
        /// </summary>
        public decimal? ShipmentResourceValueShare {
            get {
                if (ShipmentResourceValueStandard == 0) {
                    return null;
                }
                return ShipmentPriceStandard / ShipmentResourceValueStandard;
            }
        }
        /// <summary>
        /// Nullable counterpart of TotalResourceShare.
        /// </summary>
        public decimal? TotalResourceValueShare {
            get {
                if (TotalResourceValueStandard == 0) {
                    return null;
                }
                return TotalPriceStandard / TotalResourceValueStandard;
            }
        }

        /// <summary>
        /// Nullable fuel-extra-free price over resource value, shipment scope.
        /// </summary>
        public decimal? ShipmentResourceValueShareExcludingFuelExtra {
            get {
                if (ShipmentResourceValueExcludingFuelExtraStandard == 0) {
                    return null;
                }
                return ShipmentPriceExcludingFuelExtraStandard / ShipmentResourceValueExcludingFuelExtraStandard;
            }
        }
        /// <summary>
        /// Nullable fuel-extra-free price over resource value, total scope.
        /// </summary>
        public decimal? TotalResourceValueShareExcludingFuelExtra {
            get {
                if (TotalResourceValueExcludingFuelExtraStandard == 0) {
                    return null;
                }
                return TotalPriceExcludingFuelExtraStandard / TotalResourceValueExcludingFuelExtraStandard;
            }
        }

        #region AbsoluteShare
        /// <summary>
        /// Standard price over a reconstructed invoiced amount across TotalRows. Own rows without a
        /// service divide SBR_InvoicedAmount by RCU_CreditPart and SHI_SharingFactor. Own rows with
        /// a service divide by RCU_CreditPart only, yet still need a non-zero factor. Rows of this
        /// shipment's price items divide by RCU_CreditPart. A row reached only through another
        /// shipment's key and this additional service matches no branch and adds to neither sum.
        /// Null when invoiced totals 0.
        /// </summary>
        public decimal? AbsoluteShare {
            get {
                decimal price = 0;
                decimal invoicedPrice = 0;
                foreach (Row r in TotalRows) {
                    if (r.ShipmentKey == Key && r.RCU_PAS_Id == 0) {
                        price += r.Price_Standard;
                        // Price is added even when the invoiced part is skipped because a divisor
                        // is 0. Example: price 100, invoiced 60, credit part 0.5, factor 2 give 60
                        // / 0.5 / 2 = 60. A price-item row with price 50, invoiced 20 and credit
                        // part 0.5 gives 40. The result is 150 / 100 = 1.5.
                        if (r.RCU_CreditPart != 0 && this.SHI_SharingFactor != 0) {
                            invoicedPrice += (r.SBR_InvoicedAmount / r.RCU_CreditPart / this.SHI_SharingFactor);
                        }
                    }
                    else if (r.ShipmentKey == Key && r.RCU_PAS_Id != 0) {
                        price += r.Price_Standard;
                        if (r.RCU_CreditPart != 0 && this.SHI_SharingFactor != 0) {
                            invoicedPrice += r.SBR_InvoicedAmount / r.RCU_CreditPart;
                        }
                    }
                    else if (r.RCU_PIT_Id != 0 && Header.PriceItems[r.SBR_RCU_OFF_Id, r.RCU_PIT_Id].ShipmentKey == Key) {
                        price += r.Price_Standard;
                        if (r.RCU_CreditPart != 0) {
                            invoicedPrice += (r.SBR_InvoicedAmount / r.RCU_CreditPart);
                        }
                    }
                }
                if (invoicedPrice == 0) {
                    return null;
                }
                return price / invoicedPrice;
            }
        }
        #endregion
        #endregion

        #region CalculatedTimeHourAndMinutes
        /// <summary>
        /// Formats SHI_CalculatedTimeMinutes through Util.MinutesToString on every read.
        /// </summary>
        public string SHI_CalculatedTimeHourAndMinutes {
            get {
                return Util.MinutesToString(SHI_CalculatedTimeMinutes);
            }
        }
        #endregion
        #region TimeHourAndMinutes
        /// <summary>
        /// Formats the stored SHI_TimeMinutes through the same helper.
        /// </summary>
        public string SHI_TimeHourAndMinutes {
            get {
                return Util.MinutesToString(SHI_TimeMinutes);
            }
        }
        #endregion

        /// <summary>
        /// The identity that every row filter compares with ==. It is built once on first read from
        /// OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id and the master resource type
        /// that Header gives for this office. Header must be set before that first read. Changing
        /// those ids afterwards leaves the cached key, and therefore all row matching, unchanged.
        /// </summary>
        public ShipmentKey Key {
            get {
                if (!_keyIsInitialized) {
                    _key = new ShipmentKey(
                        this.OFF_Id,
                        this.SHI_Id,
                        this.OFF_Id_Resource,
                        this.EMP_Id,
                        this.VHC_Id,
                        this.SCO_Id,
                        Header.GetResourceOfficeMRT(this.OFF_Id)
                    );
                    _keyIsInitialized = true;
                }
                return _key;
            }
        }

        /// <summary>
        /// For a Vehicle master resource type it keys on resource office, vehicle and subcontractor
        /// ids; otherwise on shipment office, employee and subcontractor ids. It is rebuilt on
        /// every read and uses Header.OFF_MRT_Id, while Key uses
        /// Header.GetResourceOfficeMRT(OFF_Id).
        /// </summary>
        public string ResourceKey {
            get {
                if (Header.OFF_MRT_Id == MRT_MasterResourceType.Vehicle) {
                    return Util.GetKeyFromId(this.OFF_Id_Resource, this.VHC_Id, this.SCO_Id);
                }
                else {
                    return Util.GetKeyFromId(this.OFF_Id, this.EMP_Id, this.SCO_Id);
                }
            }
        }

        /// <summary>
        /// Cache behind Key. The separate flag marks the key as built, and nothing in this class
        /// resets it.
        /// </summary>
        ShipmentKey _key;
        bool _keyIsInitialized = false;

        /// <summary>
        /// Created on first read with whatever Header holds at that moment, and the same list is
        /// returned afterwards. Assigning a different Header later does not rebuild it.
        /// </summary>
        public ShipmentList ConsignedShipments {
            get {
                if (_consignedShipments == null)
                {
                    _consignedShipments = new ShipmentList(this.Header);
                }

                return _consignedShipments;
            }
        }

        #region Refactored SupplierBill
        /// <summary>
        /// Creates a fresh helper per read and summarizes Header.SalesLedgerTransactionItems,
        /// keeping only items whose SLI_SHI_Id equals SHI_Id. The result is recomputed, not cached.
        /// </summary>
        public List<AccountingRow> Accounting {
            get {
                var helper = _supplierBillsAccountingRowHelperFactory.Create();
                return helper.GetSummarizedAccountingRows(Header.SalesLedgerTransactionItems,
                        a => a.SLI_SHI_Id == SHI_Id);
            }
        }


        /// <summary>
        /// Replaces any earlier list and passes Header, Delivery and this shipment as they are at
        /// call time, so assign Header and Delivery first.
        /// </summary>
        public void InitAddServiceList()
        {
            // Include the Delivery because we want to skip Additional Services 
            // which are included in price
            AddServices = new BillItemList<AddService>(this.Header, this.Delivery, this);
        }

        /// <summary>
        /// Replaces any earlier list, built from Header alone.
        /// </summary>
        public void InitCorrectionList()
        {
            Corrections = new BillItemList<Correction>(this.Header);
        }

        /// <summary>
        /// Replaces any earlier order-correction list, built from Header alone.
        /// </summary>
        public void InitOrderCorrectionList()
        {
            OrderCorrections = new BillItemList<OrderCorrection>(this.Header);
        }

        #endregion

        #region Print compatibility

        // Inner class to support old row data naming convention.
        public class PrintintCompatibility
        {
            /// <summary>
            /// Back reference; every member reads live values from this shipment.
            /// </summary>
            readonly Shipment _shipment;



            /// <summary>
            /// Shipment scope, so additional-service rows are not included.
            /// </summary>
            public decimal SBR_InvoicedAmount => _shipment.ShipmentInvoicedPrice;
            public Employee Employee => _shipment.Employee;
            public Vehicle Vehicle => _shipment.Vehicle;
            /// <summary>
            /// Returns ShipmentPrice, which is the Customer-price sum over ShipmentRows.
            /// ResourceValue_Standard likewise returns the Customer resource value.
            /// </summary>
            public decimal Price_Standard => _shipment.ShipmentPrice;
            public decimal ResourceValue_Standard => _shipment.ShipmentResourceValue;
            /// <summary>
            /// Resource value minus price, the opposite sign of ShipmentCommission. Example: price
            /// 100 and resource value 80 give -20 here, where ShipmentCommission gives 20.
            /// </summary>
            public decimal Commission => ResourceValue_Standard - Price_Standard;
            /// <summary>
            /// Goes through the obsolete alias to TotalCommissionShare, so it uses Total scope and
            /// Standard values, unlike the shipment-scope members around it.
            /// </summary>
            public decimal CommissionShare => _shipment.CommissionShare;
            /// <summary>
            /// Sums Tax_Standard over the shipment's own Rows list, not Header.Rows, and returns 0
            /// when that list is empty.
            /// </summary>
            public decimal Tax_Standard { 
                get {
                    decimal sum = 0;
                    foreach (Row r in _shipment.Rows)
                    {
                        sum += r.Tax_Standard;
                    }
                    return sum;
                }
            }
            /// <summary>
            /// Null when nothing was invoiced for the shipment rows.
            /// </summary>
            public decimal? Share => _shipment.ShipmentShare;

            public PrintintCompatibility(Shipment shi)
            { 
                _shipment = shi;
            }
        }        
        #endregion

        #region Shipment PriceObject access at Shipment level
        /// <summary>
        /// Each member in this region calls GetPrice with false, so it covers ShipmentRows only.
        /// The final argument chooses Customer (true) or Standard (false), and unsuffixed names
        /// take Customer. The share types, and InvoicedPrice in the fuel-extra-only group, have
        /// only a Standard-based form.
        /// </summary>
        public decimal Shipment_Price_WithFuelExtra => Shipment_Price_WithFuelExtra_Customer;
        public decimal Shipment_Price_WithFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Shipment_Price_WithFuelExtra_Customer => 
                GetPrice(false, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

        public decimal Shipment_ResourceValue_WithFuelExtra => Shipment_ResourceValue_WithFuelExtra_Customer;
        public decimal Shipment_ResourceValue_WithFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Shipment_ResourceValue_WithFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

        public decimal Shipment_Diff_WithFuelExtra => Shipment_Diff_WithFuelExtra_Customer;
        public decimal Shipment_Diff_WithFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Shipment_Diff_WithFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

        public decimal Shipment_InvoicedPrice_WithFuelExtra => Shipment_InvoicedPrice_WithFuelExtra_Customer;
        public decimal Shipment_InvoicedPrice_WithFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Shipment_InvoicedPrice_WithFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

        public decimal Shipment_Commission_WithFuelExtra => Shipment_Commission_WithFuelExtra_Customer;
        public decimal Shipment_Commission_WithFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Shipment_Commission_WithFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

        /// <summary>
        /// Available with Standard values only.
        /// </summary>
        public decimal Shipment_SharePriceInvoicedPrice_WithFuelExtra =>
                GetPrice(false, PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Shipment_SharePriceResourceValue_WithFuelExtra => Shipment_SharePriceResourceValue_WithFuelExtra_Customer;
        public decimal Shipment_SharePriceResourceValue_WithFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Shipment_SharePriceResourceValue_WithFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

        /// <summary>
        /// Standard values only, like the other share members.
        /// </summary>
        public decimal Shipment_ShareCommissionResourceValue_WithFuelExtra => 
                GetPrice(false, PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        /// <summary>
        /// Same set of figures as above, with the fuel extra removed.
        /// </summary>
        public decimal Shipment_Price_WithoutFuelExtra => Shipment_Price_WithoutFuelExtra_Customer;
        public decimal Shipment_Price_WithoutFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Shipment_Price_WithoutFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

        public decimal Shipment_ResourceValue_WithoutFuelExtra => Shipment_ResourceValue_WithoutFuelExtra_Customer;
        public decimal Shipment_ResourceValue_WithoutFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Shipment_ResourceValue_WithoutFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

        public decimal Shipment_Diff_WithoutFuelExtra => Shipment_Diff_WithoutFuelExtra_Customer;
        public decimal Shipment_Diff_WithoutFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Shipment_Diff_WithoutFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

        public decimal Shipment_InvoicedPrice_WithoutFuelExtra => Shipment_InvoicedPrice_WithoutFuelExtra_Customer;
        public decimal Shipment_InvoicedPrice_WithoutFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Shipment_InvoicedPrice_WithoutFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

        public decimal Shipment_Commission_WithoutFuelExtra => Shipment_Commission_WithoutFuelExtra_Customer;
        public decimal Shipment_Commission_WithoutFuelExtra_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Shipment_Commission_WithoutFuelExtra_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

        public decimal Shipment_SharePriceInvoicedPrice_WithoutFuelExtra =>
                GetPrice(false, PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Shipment_SharePriceResourceValue_WithoutFuelExtra =>
                GetPrice(false, PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Shipment_ShareCommissionResourceValue_WithoutFuelExtra =>
                GetPrice(false, PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        /// <summary>
        /// Same set of figures, keeping only the fuel extra part.
        /// </summary>
        public decimal Shipment_Price_FuelExtraOnly => Shipment_Price_FuelExtraOnly_Customer;
        public decimal Shipment_Price_FuelExtraOnly_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Shipment_Price_FuelExtraOnly_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

        public decimal Shipment_ResourceValue_FuelExtraOnly => Shipment_ResourceValue_FuelExtraOnly_Customer;
        public decimal Shipment_ResourceValue_FuelExtraOnly_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Shipment_ResourceValue_FuelExtraOnly_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

        public decimal Shipment_Diff_FuelExtraOnly => Shipment_Diff_FuelExtraOnly_Customer;
        public decimal Shipment_Diff_FuelExtraOnly_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Shipment_Diff_FuelExtraOnly_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

        /// <summary>
        /// Single form, computed from Standard values.
        /// </summary>
        public decimal Shipment_InvoicedPrice_FuelExtraOnly =>
                GetPrice(false, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);

        public decimal Shipment_Commission_FuelExtraOnly => Shipment_Commission_FuelExtraOnly_Customer;
        public decimal Shipment_Commission_FuelExtraOnly_Standard =>
                GetPrice(false, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Shipment_Commission_FuelExtraOnly_Customer =>
                GetPrice(false, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

        public decimal Shipment_SharePriceInvoicedPrice_FuelExtraOnly =>
                GetPrice(false, PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Shipment_SharePriceResourceValue_FuelExtraOnly =>
                GetPrice(false, PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Shipment_ShareCommissionResourceValue_FuelExtraOnly =>
                GetPrice(false, PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);

        #endregion
        #region Total PriceObject access at Shipment level
        /// <summary>
        /// Each member in this region calls GetPrice with true, covering TotalRows. Variants follow
        /// the same Customer/Standard pattern as the Shipment region.
        /// </summary>
        public decimal Total_Price_WithFuelExtra => Total_Price_WithFuelExtra_Customer;
        public decimal Total_Price_WithFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Total_Price_WithFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

        public decimal Total_ResourceValue_WithFuelExtra => Total_ResourceValue_WithFuelExtra_Customer;
        public decimal Total_ResourceValue_WithFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Total_ResourceValue_WithFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, true);


        public decimal Total_Diff_WithFuelExtra => Total_Diff_WithFuelExtra_Customer;
        public decimal Total_Diff_WithFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Total_Diff_WithFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

        public decimal Total_InvoicedPrice_WithFuelExtra => Total_InvoicedPrice_WithFuelExtra_Customer;
        public decimal Total_InvoicedPrice_WithFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Total_InvoicedPrice_WithFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, true);


        public decimal Total_Commission_WithFuelExtra => Total_Commission_WithFuelExtra_Customer;
        public decimal Total_Commission_WithFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Total_Commission_WithFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

        /// <summary>
        /// Available with Standard values only.
        /// </summary>
        public decimal Total_SharePriceInvoicedPrice_WithFuelExtra =>
                GetPrice(true, PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Total_SharePriceResourceValue_WithFuelExtra => Total_SharePriceResourceValue_WithFuelExtra_Customer;
        public decimal Total_SharePriceResourceValue_WithFuelExtra_Standard =>
            GetPrice(true, PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Total_SharePriceResourceValue_WithFuelExtra_Customer =>
            GetPrice(true, PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

         /// <summary>
         /// Standard values only.
         /// </summary>
         public decimal Total_ShareCommissionResourceValue_WithFuelExtra => 
            GetPrice(true, PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        /// <summary>
        /// Total-scope figures without fuel extra.
        /// </summary>
        public decimal Total_Price_WithoutFuelExtra => Total_Price_WithoutFuelExtra_Customer;
        public decimal Total_Price_WithoutFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Total_Price_WithoutFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);


        public decimal Total_ResourceValue_WithoutFuelExtra => Total_ResourceValue_WithoutFuelExtra_Customer;
        public decimal Total_ResourceValue_WithoutFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Total_ResourceValue_WithoutFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

        public decimal Total_Diff_WithoutFuelExtra => Total_Diff_WithoutFuelExtra_Customer;
        public decimal Total_Diff_WithoutFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Total_Diff_WithoutFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

        public decimal Total_InvoicedPrice_WithoutFuelExtra => Total_InvoicedPrice_WithoutFuelExtra_Customer;
        public decimal Total_InvoicedPrice_WithoutFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Total_InvoicedPrice_WithoutFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

        public decimal Total_Commission_WithoutFuelExtra => Total_Commission_WithoutFuelExtra_Customer;
        public decimal Total_Commission_WithoutFuelExtra_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Total_Commission_WithoutFuelExtra_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

        public decimal Total_SharePriceInvoicedPrice_WithoutFuelExtra =>
                GetPrice(true, PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Total_SharePriceResourceValue_WithoutFuelExtra =>
                GetPrice(true, PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Total_ShareCommissionResourceValue_WithoutFuelExtra =>
                GetPrice(true, PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        /// <summary>
        /// Total-scope figures for the fuel extra part only.
        /// </summary>
        public decimal Total_Price_FuelExtraOnly => Total_Price_FuelExtraOnly_Customer;
        public decimal Total_Price_FuelExtraOnly_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Total_Price_FuelExtraOnly_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

        public decimal Total_ResourceValue_FuelExtraOnly => Total_ResourceValue_FuelExtraOnly_Customer;
        public decimal Total_ResourceValue_FuelExtraOnly_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Total_ResourceValue_FuelExtraOnly_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

        public decimal Total_Diff_FuelExtraOnly => Total_Diff_FuelExtraOnly_Customer;
        public decimal Total_Diff_FuelExtraOnly_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Total_Diff_FuelExtraOnly_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

        /// <summary>
        /// Single form, computed from Standard values.
        /// </summary>
        public decimal Total_InvoicedPrice_FuelExtraOnly =>
                GetPrice(true, PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);

        public decimal Total_Commission_FuelExtraOnly => Total_Commission_FuelExtraOnly_Customer;
        public decimal Total_Commission_FuelExtraOnly_Standard =>
                GetPrice(true, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Total_Commission_FuelExtraOnly_Customer =>
                GetPrice(true, PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

        public decimal Total_SharePriceInvoicedPrice_FuelExtraOnly =>
                GetPrice(true, PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Total_SharePriceResourceValue_FuelExtraOnly =>
                GetPrice(true, PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Total_ShareCommissionResourceValue_FuelExtraOnly => 
                GetPrice(true, PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);

        #endregion

        /// <summary>
        /// Picks TotalRows when total is true, otherwise ShipmentRows, then hands the row list,
        /// price type, fuel-extra option and customer flag to PriceHelper.GetPrice. The rows are
        /// rebuilt from Header.Rows on every call. Example:
        /// Total_Commission_WithoutFuelExtra_Customer calls GetPrice(true, Commission,
        /// WithoutFuelExtra, true) and so works on TotalRows.
        /// </summary>
        public decimal GetPrice(bool total, PriceHelper.PriceTypes priceType, PriceHelper.FuelExtraOptions fuelExtra, bool customerPrice)
        {
            List<Row> rows = null;
            if (total)
            {
                rows = TotalRows;
            }
            else
            {
                rows = ShipmentRows;
            }

            return PriceHelper.GetPrice(rows, priceType, fuelExtra, customerPrice);

        }
    }
}
