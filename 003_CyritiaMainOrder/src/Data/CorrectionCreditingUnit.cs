/*
 * Wraps one stored correction crediting unit row and exposes its fields as change-tracked
 * properties: a setter writes only when the value differs, then sets DataChanged and raises a
 * property-changed notification. The unit is tied to a DeliveryCorrection, and its current and
 * original ResourceCreditingUnit are resolved lazily by ID by searching the shipments, additional
 * services, addresses and price items of that correction's delivery. Derived properties classify
 * the unit, look up the related delivery entity and format its price as a negative amount.
 * Changing the manual price outside loading makes the correction recompute its prices. Copy clones
 * values into a factory-built instance, either keeping or zeroing the IDs.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(Main.Model.Tables.AOB_AccessObject.CorrectionCreditingUnit)]
    public class CorrectionCreditingUnit : OrderDataItem<Model.Order.CorrectionCreditingUnit>, IComparable<CorrectionCreditingUnit>
    {
        protected readonly ICorrectionCreditingUnitFactory _correctionCreditingUnitFactory;
        protected readonly ICache _cache;

        private DeliveryCorrection _correction;
        /// <summary>
        /// Setting a correction copies its OFF_Id and DCO_Id into the model; setting null clears
        /// the link but leaves both IDs as they were.
        /// </summary>
        public DeliveryCorrection Correction
        {
            get
            {
                return _correction;
            }
            set
            {
                _correction = value;
                if (_correction != null)
                {
                    OFF_Id = _correction.OFF_Id;
                    CCU_DCO_Id = _correction.DCO_Id;
                }
            }
        }

        private ResourceCreditingUnit _creditingUnit;
        public ResourceCreditingUnit CreditingUnit
        {
            get
            {
                // Resolution needs a nonzero ID and a correction; a failed search leaves the field
                // null, so the search runs again on the next read. A found unit gets a
                // back-reference to this item.
                if (_creditingUnit == null && CCU_RCU_Id != 0 && _correction != null)
                {
                    _creditingUnit = FindCreditingUnit(CCU_RCU_Id);
                    if (_creditingUnit != null)
                    {
                        _creditingUnit.CorrectionCreditingUnit = this;
                    }
                }
                return _creditingUnit;
            }
            set
            {
                // Assigning null clears only the cached object and keeps CCU_RCU_Id, so the next
                // read searches for that ID again when a correction is set.
                _creditingUnit = value;
                if (_creditingUnit != null)
                {
                    CCU_RCU_Id = _creditingUnit.RCU_Id;
                    if (_creditingUnit != null)
                    {
                        _creditingUnit.CorrectionCreditingUnit = this;
                    }
                }
            }
        }

        private ResourceCreditingUnit _originalCreditingUnit;
        public ResourceCreditingUnit OriginalCreditingUnit
        {
            get
            {
                // Unlike CreditingUnit, the original unit found here does not get a back-reference
                // to this item.
                if (_originalCreditingUnit == null && CCU_RCU_Id_Original != 0 && _correction != null)
                {
                    _originalCreditingUnit = FindCreditingUnit(CCU_RCU_Id_Original);
                }
                return _originalCreditingUnit;
            }
            set
            {
                _originalCreditingUnit = value;
                if (_originalCreditingUnit != null)
                {
                    CCU_RCU_Id_Original = _originalCreditingUnit.RCU_Id;
                }
            }
        }

        /// <summary>
        /// The numeric values set the sort order in CompareTo, so AddService sorts before PriceItem
        /// and PriceItem before Shipment.
        /// </summary>
        public enum Types
        {
            Unknown = 0,
            AddService = 1,
            PriceItem = 2,
            Shipment = 3,
        }


        /// <summary>
        /// Each instance built by the full constructor gets a fresh random value.
        /// </summary>
        public Guid tmpGuid;

        public override int OFF_Id
        {
            get => _model.OFF_Id;
            set
            {
                // Assigning the current value again neither marks the item changed nor raises a
                // notification; the other ID setters below follow the same rule.
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(OFF_Id));
                }
            }
        }

        /// <summary>
        /// Maps the generic ID of the base class onto CCU_Id.
        /// </summary>
        public override int XXX_Id
        {
            get => CCU_Id;
            set => CCU_Id = value;
        }

        public int CCU_Id
        {
            get => _model.CCU_Id;
            set
            {
                if (_model.CCU_Id != value)
                {
                    _model.CCU_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(CCU_Id));
                }
            }
        }

        public int CCU_DCO_Id
        {
            get => _model.CCU_DCO_Id;
            set
            {
                if (_model.CCU_DCO_Id != value)
                {
                    _model.CCU_DCO_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(CCU_DCO_Id));
                }
            }
        }

        public int CCU_RCU_Id
        {
            get => _model.CCU_RCU_Id;
            set
            {
                if (_model.CCU_RCU_Id != value)
                {
                    _model.CCU_RCU_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(CCU_RCU_Id));
                }
            }
        }

        public int CCU_RCU_Id_Original
        {
            get => _model.CCU_RCU_Id_Original;
            set
            {
                if (_model.CCU_RCU_Id_Original != value)
                {
                    _model.CCU_RCU_Id_Original = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(CCU_RCU_Id_Original));
                }
            }
        }

        public decimal? CCU_ManualPrice
        {
            get => _model.CCU_ManualPrice;
            set
            {
                // A change marks both general and price data as changed, then runs the manual
                // price action in non-load mode so the linked correction recomputes its prices.
                if (_model.CCU_ManualPrice != value)
                {
                    _model.CCU_ManualPrice = value;
                    DataChanged = true;
                    ResourcePriceDataChanged = true;
                    OnPropertyChanged(nameof(CCU_ManualPrice));
                    CCU_ManualPrice_Action(false);
                }
            }
        }

        public decimal Price
        {
            // Sums the resource price of the resolved crediting unit, passing false to SumPrice.
            get => CreditingUnit.ResourcePrice.SumPrice(false);
        }

        public string PriceString
        {
            // The amount is negated before formatting in the default currency for OFF_Id, so a
            // price of 12.50 is shown as a credit of -12.50.
            get => _cache.Currencies.GetDefault(OFF_Id).GetPriceString(Price * -1);
        }

        public Types Type
        {
            get
            {
                // The add service ID is checked before the price item ID, so a unit with both
                // counts as AddService; any other resolved unit, including one with only an
                // address ID, counts as Shipment.
                if (CreditingUnit == null)
                {
                    return Types.Unknown;
                }

                if (CreditingUnit.RCU_PAS_Id != 0)
                {
                    return Types.AddService;
                }

                if (CreditingUnit.RCU_PIT_Id != 0)
                {
                    return Types.PriceItem;
                }

                return Types.Shipment;
            }
        }

        public AddService AddService
        {
            get
            {
                // Each lookup below indexes a collection of the correction's delivery by the
                // crediting unit's OFF_Id and the matching ID, and yields null when there is no
                // unit or that ID is 0.
                if (CreditingUnit != null && CreditingUnit.RCU_PAS_Id != 0)
                {
                    return _correction.Delivery.AddServices[CreditingUnit.OFF_Id, CreditingUnit.RCU_PAS_Id];
                }
                return null;
            }
        }

        public PriceItem PriceItem
        {
            get
            {
                if (CreditingUnit != null && CreditingUnit.RCU_PIT_Id != 0)
                {
                    return _correction.Delivery.PriceItems[CreditingUnit.OFF_Id, CreditingUnit.RCU_PIT_Id];
                }
                return null;
            }
        }

        public Shipment Shipment
        {
            get
            {
                if (CreditingUnit != null && CreditingUnit.RCU_SHI_Id != 0)
                {
                    return _correction.Delivery.Shipments[CreditingUnit.OFF_Id, CreditingUnit.RCU_SHI_Id];
                }
                return null;
            }
        }

        public Address Address
        {
            get
            {
                if (CreditingUnit != null && CreditingUnit.RCU_ADR_Id != 0)
                {
                    return _correction.Delivery.Addresses[CreditingUnit.OFF_Id, CreditingUnit.RCU_ADR_Id];
                }
                return null;
            }
        }

        /// <summary>
        /// Searches shipments, then additional services, then addresses, then price items, and
        /// returns the first unit with this ID. For a price item, its own ResourceCreditingUnit is
        /// checked before its correction crediting units. Returns null without a correction or
        /// delivery.
        /// </summary>
        private ResourceCreditingUnit FindCreditingUnit(int RCU_Id)
        {
            if (_correction != null && _correction.Delivery != null)
            {
                ResourceCreditingUnit creditingUnit;
                foreach (var shipment in _correction.Delivery.Shipments)
                {
                    creditingUnit = shipment.ResourceCreditingUnits[shipment.OFF_Id, RCU_Id];
                    if (creditingUnit != null)
                    {
                        return creditingUnit;
                    }
                }

                foreach (var addService in _correction.Delivery.AddServices)
                {
                    creditingUnit = addService.ResourceCreditingUnits[addService.OFF_Id, RCU_Id];
                    if (creditingUnit != null)
                    {
                        return creditingUnit;
                    }
                }

                foreach (var address in _correction.Delivery.Addresses)
                {
                    creditingUnit = address.ResourceCreditingUnits[address.OFF_Id, RCU_Id];
                    if (creditingUnit != null)
                    {
                        return creditingUnit;
                    }
                }

                foreach (var priceItem in _correction.Delivery.PriceItems)
                {
                    if (priceItem.ResourceCreditingUnit != null && priceItem.ResourceCreditingUnit.RCU_Id == RCU_Id)
                    {
                        return priceItem.ResourceCreditingUnit;
                    }
                    creditingUnit = priceItem.CorrectionResourceCreditingUnits[priceItem.OFF_Id, RCU_Id];
                    if (creditingUnit != null)
                    {
                        return creditingUnit;
                    }
                }
            }
            return null;
        }


        private void CCU_ManualPrice_Action(bool load)
        {
            // In load mode nothing happens, so loading a stored manual price does not trigger a
            // price update.
            if (!load)
            {
                if (_correction != null)
                {
                    _correction.UpdatePrices();
                }
            }
        }


        public CorrectionCreditingUnit(ICyritiaLogger cyritiaLogger, ICorrectionCreditingUnitFactory correctionCreditingUnitFactory, ICache cache)
            : base(cyritiaLogger, null)
        {
            _correctionCreditingUnitFactory = correctionCreditingUnitFactory;
            _cache = cache;
            // This constructor always throws, so usable instances come only from the constructor
            // below.
            throw new Exception("Do not use, only to allow generic");
        }

        public CorrectionCreditingUnit(ICyritiaLogger cyritiaLogger, ICorrectionCreditingUnitFactory correctionCreditingUnitFactory, ICache cache, Delivery parent, DeliveryCorrection correction = null, Model.Order.CorrectionCreditingUnit model = null)
            : base(cyritiaLogger, parent)
        {
            _correctionCreditingUnitFactory = correctionCreditingUnitFactory;
            _cache = cache;
            tmpGuid = Guid.NewGuid();
            // Correction is assigned before Load, so when a model is given, the OFF_Id and
            // CCU_DCO_Id that stay in effect are the ones stored in that model.
            Correction = correction;
            if (model != null)
            {
                Load(model);
            }
        }

        internal override void Load(Model.Order.CorrectionCreditingUnit model)
        {
            _model = model;
            // Records the loaded CCU_Id as the database ID.
            XXX_Id_Database = XXX_Id;

            CCU_ManualPrice_Action(true);
        }

        public CorrectionCreditingUnit Copy(Delivery target, DeliveryCorrection correction, CopyMode mode)
        {
            // The factory assigns the correction first, so its IDs are set before the static Copy
            // overwrites them.
            CorrectionCreditingUnit item = _correctionCreditingUnitFactory.Create(target, correction);
            Copy(this, item, mode);
            return item;
        }

        /// <summary>
        /// NoActions is on during the assignments and off afterwards. Exact mode copies all four
        /// IDs. Any other mode sets them to 0, including the correction ID that the factory had
        /// just set, so the copy is not tied to stored rows. OFF_Id and the manual price are copied
        /// in every mode, and OFF_Id overrides any value taken from the correction.
        /// </summary>
        public static void Copy(CorrectionCreditingUnit x, CorrectionCreditingUnit y, CopyMode mode)
        {
            y.NoActions = true;
            if (mode == CopyMode.Exact)
            {
                y.CCU_Id = x.CCU_Id;
                y.CCU_DCO_Id = x.CCU_DCO_Id;
                y.CCU_RCU_Id = x.CCU_RCU_Id;
                y.CCU_RCU_Id_Original = x.CCU_RCU_Id_Original;
            }
            else
            {
                y.CCU_Id = 0;
                y.CCU_DCO_Id = 0;
                y.CCU_RCU_Id = 0;
                y.CCU_RCU_Id_Original = 0;
            }
            y.OFF_Id = x.OFF_Id;
            y.CCU_ManualPrice = x.CCU_ManualPrice;
            y.NoActions = false;
        }

        internal static SyncChanges CheckChanges()
        {
            // Returns an empty change set.
            SyncChanges ret = new SyncChanges();
            return ret;
        }

        public int CompareTo(CorrectionCreditingUnit? other)
        {
            // Orders by Type, then by shipment SHI_Order, then by crediting unit RCU_STS_Id, then
            // by CCU_Id. For example, AddService (1) against Shipment (3) gives -2, so the add
            // service comes first.
            if (Type != other.Type)
            {
                return (int)Type - (int)other.Type;
            }
            if (Shipment != null && other.Shipment != null && Shipment.SHI_Order != other.Shipment.SHI_Order)
            {
                return Shipment.SHI_Order - other.Shipment.SHI_Order;
            }
            if (CreditingUnit != null && other.CreditingUnit != null && CreditingUnit.RCU_STS_Id != other.CreditingUnit.RCU_STS_Id)
            {
                return CreditingUnit.RCU_STS_Id - other.CreditingUnit.RCU_STS_Id;
            }

            return CCU_Id - other.CCU_Id;
        }


    }
}
