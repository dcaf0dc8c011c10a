/*
 * Keeps a price correction on a delivery as an editable, bindable object on top of its data model,
 * and computes the customer price and the resource crediting prices that go with it. Property
 * setters write to the model, raise change notifications, and may trigger actions that recalculate
 * prices or create and remove correction crediting units. Those actions are suppressed while
 * loading and while copying. Save writes the prices and crediting units into the model, sends it
 * to the order data source, reloads the result, and pushes this correction's prices and units back
 * into the parent delivery. Delete reverses those links on the delivery.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.ServiceModel;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Corrections belong to a parent Delivery, which the base class holds as Parent. The model
    /// type is the serialisable DeliveryCorrection from the order model namespace.
    /// </summary>
    [Main.Model.ClassAccess(Main.Model.Tables.AOB_AccessObject.Application_Controller)]
    public class DeliveryCorrection : OrderDataItem<Model.Order.DeliveryCorrection>
    {
        /// <summary>
        /// Creates a fresh resource price calculator for each CalculateResourcePrices run.
        /// </summary>
        protected readonly Cyritia.Main.Order.Price.IResourcePriceFactory _priceResourcePriceFactory;
        /// <summary>
        /// Creates the customer price calculator for the current user in CalculatePrice.
        /// </summary>
        protected readonly Cyritia.Main.Order.Price.ICustomerPriceFactory _customerPriceFactory;
        /// <summary>
        /// Builds new, empty corrections for Copy.
        /// </summary>
        protected readonly IDeliveryCorrectionFactory _dataDeliveryCorrectionFactory;
        /// <summary>
        /// Builds correction crediting units in ReviveOrCreateCorrectionCreditingUnit.
        /// </summary>
        protected readonly ICorrectionCreditingUnitFactory _correctionCreditingUnitFactory;
        protected readonly Main.Order.Lists.IListBaseFactory _listBaseFactory;
        /// <summary>
        /// Creates the Price container once, in the usable constructor.
        /// </summary>
        protected readonly Cyritia.Main.Order.Price.PriceContainers.ICorrectionPriceContainerFactory _correctionPriceContainerFactory;
        protected readonly Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory _implementationV2FilteredListFactory;
        /// <summary>
        /// Wraps invoice reference data in SetInvoiceInformation.
        /// </summary>
        protected readonly IDeliveryInvoiceInformationFactory _deliveryInvoiceInformationFactory;
        /// <summary>
        /// Synchronises crediting unit lists between the object and the model in Load and Save.
        /// </summary>
        protected readonly IDeliveryHelper _deliveryHelper;
        protected readonly Main.Common.ICache _cache;
        protected readonly Main.Common.IGlobalData _globalData;
        /// <summary>
        /// Performs the actual save and delete calls against the server.
        /// </summary>
        protected readonly Cyritia.Main.Server.Interfaces.Orders.IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// Holds this correction's customer prices. It is back-linked to this correction in the
        /// constructor. It is filled by CalculatePrice, or from saved invoice rows on load, and it
        /// is read by TotalPrice and Save.
        /// </summary>
        public Cyritia.Main.Order.Price.PriceContainers.CorrectionPriceContainer Price;

        public bool SaveToDatabase { get; set; } = true;

        #region Properties

        /// <summary>
        /// Like every setter here, this one changes state and raises notifications only when the
        /// value actually differs. Assigning an equal value is a no-op.
        /// </summary>
        public override int OFF_Id
        {
            get { return _model.OFF_Id; }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("OFF_Id");
                }
            }
        }
        /// <summary>
        /// EditEnabled is also notified because it depends on whether the correction has been saved
        /// (DCO_Id is still 0).
        /// </summary>
        public int DCO_Id
        {
            get { return _model.DCO_Id; }
            set
            {
                if (_model.DCO_Id != value)
                {
                    _model.DCO_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_Id");
                    OnPropertyChanged("EditEnabled");
                }
            }
        }
        /// <summary>
        /// Stored as an int in the model but exposed as the correction type enum. The name, cached
        /// item, icon and CreatedBy all depend on it, so each of them is notified.
        /// </summary>
        public Model.Tables.CTY_CorrectionType DCO_CTY_Id
        {
            get { return (Model.Tables.CTY_CorrectionType)_model.DCO_CTY_Id; }
            set
            {
                if (_model.DCO_CTY_Id != (int)value)
                {
                    _model.DCO_CTY_Id = (int)value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_CTY_Id");
                    OnPropertyChanged("CorrectionType");
                    OnPropertyChanged("CTY_Name");
                    OnPropertyChanged("Image");
                }
            }
        }
        public int DCO_DEL_Id
        {
            get { return _model.DCO_DEL_Id; }
            set
            {
                if (_model.DCO_DEL_Id != value)
                {
                    _model.DCO_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_DEL_Id");
                }
            }
        }
        /// <summary>
        /// A non-zero value means the correction references a specific invoice row, which changes
        /// the Referencing text. Zero means the correction covers the whole order.
        /// </summary>
        public int DCO_INR_Id
        {
            get { return _model.DCO_INR_Id; }
            set
            {
                if (_model.DCO_INR_Id != value)
                {
                    _model.DCO_INR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_INR_Id");
                    OnPropertyChanged("Referencing");
                }
            }
        }
        public Model.Tables.DIS_DeliveryInvoiceStatus DCO_DIS_Id
        {
            get { return (Model.Tables.DIS_DeliveryInvoiceStatus)_model.DCO_DIS_Id; }
            set
            {
                if (_model.DCO_DIS_Id != (int)value)
                {
                    _model.DCO_DIS_Id = (int)value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_DIS_Id");
                    OnPropertyChanged("DeliveryInvoiceStatus");
                    OnPropertyChanged("DIS_Name");
                }
            }
        }
        /// <summary>
        /// The user id feeds USR_UserId, UserCreated and, for non-claim types, CreatedBy, so all
        /// three are notified.
        /// </summary>
        public int DCO_USR_Id
        {
            get { return _model.DCO_USR_Id; }
            set
            {
                if (_model.DCO_USR_Id != value)
                {
                    _model.DCO_USR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_USR_Id");
                    OnPropertyChanged("USR_UserId");
                    OnPropertyChanged("UserCreated");
                    OnPropertyChanged("CreatedBy");
                }
            }
        }
        public int DCO_CRE_Id
        {
            get { return _model.DCO_CRE_Id; }
            set
            {
                if (_model.DCO_CRE_Id != value)
                {
                    _model.DCO_CRE_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_CRE_Id");
                    OnPropertyChanged("CreatedBy");
                }
            }
        }
        /// <summary>
        /// Changing the comment type may copy that type's punish-resource default through
        /// DCO_CCT_Id_Action. That in turn can create or remove crediting units.
        /// </summary>
        public int DCO_CCT_Id
        {
            get { return _model.DCO_CCT_Id; }
            set
            {
                if (_model.DCO_CCT_Id != value)
                {
                    _model.DCO_CCT_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_CCT_Id");
                    OnPropertyChanged("CorrectionCommentType");

                    DCO_CCT_Id_Action(false);
                }
            }
        }
        /// <summary>
        /// A tax change recalculates both customer and resource prices, unless actions are
        /// suppressed.
        /// </summary>
        public int DCO_TAX_Id
        {
            get { return _model.DCO_TAX_Id; }
            set
            {
                if (_model.DCO_TAX_Id != value)
                {
                    _model.DCO_TAX_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_TAX_Id");
                    OnPropertyChanged("TaxRate");

                    UpdatePrices_Action(false);
                }
            }
        }
        /// <summary>
        /// The currency affects the price calculation, so prices are recalculated just as for tax.
        /// </summary>
        public int DCO_CUR_Id
        {
            get { return _model.DCO_CUR_Id; }
            set
            {
                if (_model.DCO_CUR_Id != value)
                {
                    _model.DCO_CUR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_CUR_Id");

                    UpdatePrices_Action(false);
                }
            }
        }
        /// <summary>
        /// Besides the usual flag, ResourcePriceDataChanged is raised. The action then creates
        /// default crediting units when switched on, or marks them deleted when switched off.
        /// </summary>
        public bool DCO_PunishResource
        {
            get { return _model.DCO_PunishResource; }
            set
            {
                if (_model.DCO_PunishResource != value)
                {
                    _model.DCO_PunishResource = value;
                    DataChanged = true;
                    ResourcePriceDataChanged = true;
                    OnPropertyChanged("DCO_PunishResource");

                    DCO_PunishResource_Action(false);
                }
            }
        }
        /// <summary>
        /// Excluding the fuel extra changes the resource prices, so the resource flag is set and
        /// all prices are recalculated.
        /// </summary>
        public bool DCO_NoFuelExtra
        {
            get { return _model.DCO_NoFuelExtra; }
            set
            {
                if (_model.DCO_NoFuelExtra != value)
                {
                    _model.DCO_NoFuelExtra = value;
                    DataChanged = true;
                    ResourcePriceDataChanged = true;
                    OnPropertyChanged("DCO_NoFuelExtra");

                    UpdatePrices_Action(false);
                }
            }
        }
        public bool DCO_NoCurrencyExtra
        {
            get { return _model.DCO_NoCurrencyExtra; }
            set
            {
                if (_model.DCO_NoCurrencyExtra != value)
                {
                    _model.DCO_NoCurrencyExtra = value;
                    DataChanged = true;
                    ResourcePriceDataChanged = true;
                    OnPropertyChanged("DCO_NoCurrencyExtra");

                    UpdatePrices_Action(false);
                }
            }
        }
        public DateTime DCO_CreateTime
        {
            get { return _model.DCO_CreateTime; }
            set
            {
                if (_model.DCO_CreateTime != value)
                {
                    _model.DCO_CreateTime = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_CreateTime");
                }
            }
        }
        /// <summary>
        /// The factor drives the percentage shown in Deduction whenever no manual price is set. It
        /// also feeds the price calculation.
        /// </summary>
        public decimal DCO_PriceFactor
        {
            get { return _model.DCO_PriceFactor; }
            set
            {
                if (_model.DCO_PriceFactor != value)
                {
                    _model.DCO_PriceFactor = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_PriceFactor");
                    OnPropertyChanged("Deduction");

                    UpdatePrices_Action(false);
                }
            }
        }

        /// <summary>
        /// Set while ManualPriceString is writing DCO_ManualPrice, so that the manual price setter
        /// does not overwrite the text the user is typing with a reformatted value.
        /// </summary>
        bool isChangingManualPrice;
        /// <summary>
        /// Cached display text for the manual price. It is null until first read, and then built
        /// lazily from the model.
        /// </summary>
        string _manualPriceString;

        /// <summary>
        /// The model holds the manual price with a negative sign, and the string shows it positive.
        /// For example, an entry of 150 is stored as -150. The model is assigned before the string
        /// is refreshed. If the refreshed text parses back to the same number, the nested
        /// ManualPriceString-to-DCO_ManualPrice call finds the value unchanged and returns.
        /// </summary>
        public decimal? DCO_ManualPrice
        {
            get { return _model.DCO_ManualPrice; }
            set
            {
                if (_model.DCO_ManualPrice != value)
                {
                    _model.DCO_ManualPrice = value;
                    if (!isChangingManualPrice)
                    {
                        if (value == null)
                        {
                            // Clearing the manual price clears the text too. The nested parse of
                            // "" fails and sets null again, which is a no-op because the model is
                            // already null.
                            ManualPriceString = "";
                        }
                        else
                        {
                            ManualPriceString = Cyritia.Main.Utility.Util.CheckForNullDecimalStr((value * -1));
                        }
                    }
                    DataChanged = true;
                    OnPropertyChanged("DCO_ManualPrice");
                    OnPropertyChanged("TaxRateEnabled");

                    // Recalculates prices and, when the price became null, resets the tax id to 0.
                    DCO_ManualPrice_Action(false);
                }
            }
        }
        /// <summary>
        /// Text entry point for the manual price. Parseable text is negated into the model.
        /// Unparseable or empty text clears the manual price, which through the action also resets
        /// DCO_TAX_Id.
        /// </summary>
        public string ManualPriceString
        {
            get
            {
                if (_manualPriceString == null)
                {
                    _manualPriceString = _model.DCO_ManualPrice != null ? Cyritia.Main.Utility.Util.CheckForNullDecimalStr(_model.DCO_ManualPrice * -1) : "";
                }
                return _manualPriceString;
            }
            set
            {
                if (_manualPriceString != value)
                {
                    _manualPriceString = value;
                    isChangingManualPrice = true;
                    decimal price;
                    // decimal.TryParse uses the current culture, so the accepted decimal separator
                    // follows the user's locale.
                    if (decimal.TryParse(_manualPriceString, out price))
                    {
                        DCO_ManualPrice = price * -1;
                    }
                    else
                    {
                        DCO_ManualPrice = null;
                    }
                    isChangingManualPrice = false;
                    OnPropertyChanged("ManualPriceString");
                    OnPropertyChanged("Deduction");
                }
            }
        }
        public string DCO_Comment
        {
            get { return _model.DCO_Comment; }
            set
            {
                if (_model.DCO_Comment != value)
                {
                    _model.DCO_Comment = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_Comment");
                }
            }
        }
        public bool DCO_Pending
        {
            get { return _model.DCO_Pending; }
            set
            {
                if (_model.DCO_Pending != value)
                {
                    _model.DCO_Pending = value;
                    DataChanged = true;
                    OnPropertyChanged("DCO_Pending");
                    OnPropertyChanged("StatusImage");
                }
            }
        }
        /// <summary>
        /// The container's sum in price-list currency, negated so that the deduction reads as
        /// positive. This always yields a value, never null.
        /// </summary>
        public decimal? TotalPrice
        {
            get
            {
                return new Nullable<decimal>(Price.SumPrice(Cyritia.Main.Order.Price.PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList, false) * -1);
            }
        }
        public string TotalPriceString
        {
            get
            {
                // Formats in the correction's own currency when one is set. Otherwise it uses the
                // delivery's price-list currency.
                var tp = TotalPrice;
                if (tp == null)
                {
                    return "-";
                }
                else
                {
                    return DCO_CUR_Id != 0 ? _cache.Currencies.GetSingle(OFF_Id, DCO_CUR_Id).GetPriceString(tp.Value) : _cache.Currencies.GetSingle(OFF_Id, this.Delivery.CUR_Id_PriceList).GetPriceString(tp.Value);
                }
            }
        }
        /// <summary>
        /// Null when there are no active crediting units, otherwise their summed resource price.
        /// See GetTotalResourcePrice.
        /// </summary>
        public decimal? TotalResourcePrice
        {
            get
            {
                return GetTotalResourcePrice();
            }
        }
        /// <summary>
        /// Prints "-" when there are no active crediting units. Otherwise it formats the sum in the
        /// office's default currency.
        /// </summary>
        public string TotalResourcePriceString
        {
            get
            {
                var trp = TotalResourcePrice;
                if (trp == null)
                {
                    return "-";
                }
                else
                {
                    return _cache.Currencies.GetDefault(OFF_Id).GetPriceString(trp.Value);
                }
            }
        }

        /// <summary>
        /// Maps the base class's generic id onto this correction's own key.
        /// </summary>
        public override int XXX_Id
        {
            get { return DCO_Id; }
            set { DCO_Id = value; }
        }
        /// <summary>
        /// Resolved from the cache by office and customer reference id. It is used as CreatedBy for
        /// customer claims.
        /// </summary>
        public string CRE_Name
        {
            get
            {
                return ((ICacheItemList)_cache.CustomerReferences).GetName(OFF_Id, DCO_CRE_Id);
            }
        }
        /// <summary>
        /// An id of 0 returns an empty string without a cache lookup, and an unknown user also
        /// gives an empty string.
        /// </summary>
        public string USR_UserId
        {
            get
            {
                if (DCO_USR_Id == 0) return "";
                ApplicationUser si = _cache.ApplicationUsers.GetSingle(OFF_Id, DCO_USR_Id);
                return si == null ? "" : si.USR_UserId;
            }
        }
        public string CTY_Name
        {
            get
            {
                return _cache.CorrectionTypes.GetName(OFF_Id, (int)DCO_CTY_Id);
            }
        }
        public string DIS_Name
        {
            get
            {
                return ((ICacheItemList)_cache.DeliveryInvoiceStatuses).GetName(OFF_Id, (int)DCO_DIS_Id);
            }
        }

        /// <summary>
        /// Cached first invoice reference. The separate flag lets a null result stay cached, so the
        /// delivery is not asked again on every read.
        /// </summary>
        DeliveryInvoiceInformation _firstInvoice;
        bool _firstInvoiceLoaded = false;

        /// <summary>
        /// Loaded lazily from the delivery the first time it is read, by looking up this
        /// correction's DCO_Id. Later reads return the cached value, even if it is null, until
        /// SetInvoiceInformation replaces it.
        /// </summary>
        public DeliveryInvoiceInformation InvoiceInformation
        {
            get
            {
                if (!_firstInvoiceLoaded)
                {
                    _firstInvoice = this.Delivery.GetFirstInvoiceInformation(PAS_Id: null, PEX_Id: null, DEX_Id: null, DCO_Id: DCO_Id, PIT_Id: null);
                    _firstInvoiceLoaded = true;
                }
                return _firstInvoice;
            }
        }
        /// <summary>
        /// Each INR_ property returns 0 when there is no invoice information. Zero therefore means
        /// "no such reference" in the checks further down.
        /// </summary>
        public int INR_PIT_Id
        {
            get
            {
                if (InvoiceInformation == null)
                {
                    return 0;
                }
                return InvoiceInformation.INR_PIT_Id;
            }
        }
        public int INR_PAS_Id
        {
            get
            {
                if (InvoiceInformation == null)
                {
                    return 0;
                }
                return InvoiceInformation.INR_PAS_Id;
            }
        }
        public int INR_PEX_Id
        {
            get
            {
                if (InvoiceInformation == null)
                {
                    return 0;
                }
                return InvoiceInformation.INR_PEX_Id;
            }
        }
        public int INR_DEX_Id
        {
            get
            {
                if (InvoiceInformation == null)
                {
                    return 0;
                }
                return InvoiceInformation.INR_DEX_Id;
            }
        }
        public int INR_DCO_Id
        {
            get
            {
                if (InvoiceInformation == null)
                {
                    return 0;
                }
                return InvoiceInformation.INR_DCO_Id;
            }
        }
        /// <summary>
        /// Builds the invoice reference directly from the given ids and marks it loaded. This
        /// replaces any lazily loaded value, and later reads do not go back to the delivery.
        /// </summary>
        public void SetInvoiceInformation(int INR_PIT_Id, int INR_PAS_Id, int INR_PEX_Id, int INR_DEX_Id, int INR_DCO_Id)
        {
            Model.Order.DeliveryInvoiceInformation dii = new Model.Order.DeliveryInvoiceInformation();
            dii.INR_PIT_Id = INR_PIT_Id;
            dii.INR_PAS_Id = INR_PAS_Id;
            dii.INR_PEX_Id = INR_PEX_Id;
            dii.INR_DEX_Id = INR_DEX_Id;
            dii.INR_DCO_Id = INR_DCO_Id;
            _firstInvoice = _deliveryInvoiceInformationFactory.Create(this.Delivery, dii);
            _firstInvoiceLoaded = true;
        }

        Main.Order.Lists.ListBase<CorrectionCreditingUnit> _correctionCreditingUnits;
        /// <summary>
        /// Sorted on every read, so callers always iterate in the list's sort order. The list is
        /// created in the constructor and filled from the model or by the default-unit logic.
        /// </summary>
        public Main.Order.Lists.ListBase<CorrectionCreditingUnit> CorrectionCreditingUnits
        {
            get
            {
                if (_correctionCreditingUnits != null)
                {
                    _correctionCreditingUnits.Sort();
                }
                return _correctionCreditingUnits;
            }
            set
            {
                _correctionCreditingUnits = value;
            }
        }
        #endregion

        #region Cache properties

        /// <summary>
        /// Returns null for an unsaved office id of 0 instead of querying the cache.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.SelectableItems.Office Office
        {
            get
            {
                if (OFF_Id == 0)
                    return null;
                return _cache.Offices.GetSingle(OFF_Id);
            }
        }
        public Cyritia.Main.Common.CacheItems.SelectableItems.CorrectionType CorrectionType
        {
            get
            {
                return _cache.CorrectionTypes.GetSingle(OFF_Id, (int)DCO_CTY_Id);
            }
        }
        public Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryInvoiceStatus DeliveryInvoiceStatus
        {
            get
            {
                return _cache.DeliveryInvoiceStatuses.GetSingle(OFF_Id, (int)DCO_DIS_Id);
            }
        }
        public Cyritia.Main.Common.CacheItems.SelectableItems.ApplicationUser UserCreated
        {
            get
            {
                return _cache.ApplicationUsers.GetSingle(OFF_Id, DCO_USR_Id);
            }
        }
        public Cyritia.Main.Common.CacheItems.SelectableItems.CustomerReference CustomerReference
        {
            get
            {
                return _cache.CustomerReferences.GetSingle(OFF_Id, DCO_CRE_Id);
            }
        }
        public Cyritia.Main.Common.CacheItems.SelectableItems.CorrectionCommentType CorrectionCommentType
        {
            get
            {
                return _cache.CorrectionCommentTypes.GetSingle(OFF_Id, DCO_CCT_Id);
            }
        }
        /// <summary>
        /// Without a correction-specific tax rate, or without an office, this falls back to the
        /// office's default tax rate id (OFF_TAX_Id).
        /// </summary>
        public Cyritia.Main.Common.CacheItems.SelectableItems.TaxRate TaxRate
        {
            get
            {
                if (OFF_Id == 0 || DCO_TAX_Id == 0)
                {
                    return _cache.TaxRates.GetSingle(OFF_Id, _cache.Offices.GetSingle(OFF_Id).OFF_TAX_Id);
                }
                else
                {
                    return _cache.TaxRates.GetSingle(OFF_Id, DCO_TAX_Id);
                }
            }
        }

        #endregion

        #region xxx_calculated properties

        /// <summary>
        /// Checks run in a fixed order and the first non-zero reference wins. DCO_INR_Id of 0 means
        /// the entire order. A reference whose ids are all 0 means the delivery only.
        /// </summary>
        public string Referencing
        {
            get
            {
                if (DCO_INR_Id == 0) return Cyritia.Main.Common.TerminologyProvider.GetTerminology("CCO_LBL_ReferencingEntireOrder");
                else if (INR_PIT_Id != 0) return Cyritia.Main.Common.TerminologyProvider.GetTerminology("CCO_LBL_ReferencingPriceItem");
                else if (INR_PAS_Id != 0) return Cyritia.Main.Common.TerminologyProvider.GetTerminology("CCO_LBL_ReferencingAddService");
                else if (INR_PEX_Id != 0) return Cyritia.Main.Common.TerminologyProvider.GetTerminology("CCO_LBL_ReferencingExpense");
                else if (INR_DEX_Id != 0) return Cyritia.Main.Common.TerminologyProvider.GetTerminology("CCO_LBL_ReferencingDirectExpense");
                else if (INR_DCO_Id != 0) return Cyritia.Main.Common.TerminologyProvider.GetTerminology("CCO_LBL_ReferencingCorrection");
                else return Cyritia.Main.Common.TerminologyProvider.GetTerminology("CCO_LBL_ReferencingDeliveryOnly");
            }
        }
        /// <summary>
        /// With a manual price, shows its positive amount in the correction currency, or in the
        /// office default currency when no currency is set. Note this fallback differs from
        /// TotalPriceString, which uses the delivery's price-list currency. Without a manual price,
        /// shows the price factor converted to an absolute percent, followed by "%".
        /// </summary>
        public string Deduction
        {
            get
            {
                if (DCO_ManualPrice != null)
                {
                    return DCO_CUR_Id != 0 ? _cache.Currencies.GetSingle(OFF_Id, DCO_CUR_Id).GetPriceString(((decimal)DCO_ManualPrice * -1)) : _cache.Currencies.GetDefault(OFF_Id).GetPriceString(((decimal)DCO_ManualPrice * -1));
                }
                else
                {
                    return Cyritia.Main.Utility.Util.CheckForNullDecimalStr(Cyritia.Main.Utility.Util.FactorToPercentAbsolute(DCO_PriceFactor)) + "%";
                }
            }
        }
        /// <summary>
        /// Customer claims are attributed to the customer reference. Every other type is attributed
        /// to the application user who created it.
        /// </summary>
        public string CreatedBy
        {
            get
            {
                if (DCO_CTY_Id == Cyritia.Main.Model.Tables.CTY_CorrectionType.Customer_Claim)
                {
                    return CRE_Name;
                }
                else
                {
                    return USR_UserId;
                }
            }
        }
        /// <summary>
        /// Four correction types get their own icon. Any other type returns Check straight away.
        /// </summary>
        public Common.ImagePositions Image
        {
            get
            {
                Common.ImagePositions image = Common.ImagePositions.Trans;

                if (DCO_CTY_Id == Cyritia.Main.Model.Tables.CTY_CorrectionType.Internal_Invoice)
                {
                    image = Common.ImagePositions.Warning;
                }
                else if (DCO_CTY_Id == Cyritia.Main.Model.Tables.CTY_CorrectionType.Goodwill)
                {
                    image = Common.ImagePositions.CreditNote;
                }
                else if (DCO_CTY_Id == Cyritia.Main.Model.Tables.CTY_CorrectionType.Customer_Claim)
                {
                    image = Common.ImagePositions.ComplaintClosed;
                }
                else if (DCO_CTY_Id == Cyritia.Main.Model.Tables.CTY_CorrectionType.Customer_Invoice)
                {
                    image = Common.ImagePositions.Restore;
                }
                else
                {
                    return Common.ImagePositions.Check;
                }
                return image;
            }
        }
        /// <summary>
        /// Pending takes priority over unsaved changes. Only a correction that is neither pending
        /// nor changed shows Check.
        /// </summary>
        public Common.ImagePositions StatusImage
        {
            get
            {
                if (DCO_Pending)
                {
                    return Common.ImagePositions.ActionError;
                }
                else if (DataChanged)
                {
                    return Common.ImagePositions.ArrowBlue;
                }
                else
                {
                    return Common.ImagePositions.Check;
                }
            }
        }

        /// <summary>
        /// Tax can be chosen only for an editable correction that has a manual price. Computed
        /// prices take their tax elsewhere.
        /// </summary>
        public bool TaxRateEnabled
        {
            get
            {
                if (EditEnabled)
                {
                    return DCO_ManualPrice != null;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Editing is allowed only for a new correction (DCO_Id 0) on a delivery that has already
        /// been saved (DEL_Id non-zero).
        /// </summary>
        public bool EditEnabled
        {
            get
            {
                return Delivery.DEL_Id != 0 && DCO_Id == 0;
            }
        }

        /// <summary>
        /// Raises StatusImage on every assignment, because the status icon depends on the changed
        /// flag.
        /// </summary>
        public override bool DataChanged
        {
            get { return base.DataChanged; }
            set
            {
                base.DataChanged = value;
                OnPropertyChanged("StatusImage");
            }
        }

        /// <summary>
        /// With resource punishment off, the icon stays blue. With it on, any unit lacking a
        /// vehicle, employee and SCO id gives the red icon. Otherwise, any unit whose resource
        /// price sums to 0 gives the yellow icon, and orange means every unit is valid and priced.
        /// For example, one unassigned unit plus one unpriced unit shows red, because invalidity
        /// outranks a missing price.
        /// </summary>
        public Common.ImagePositions ResourceTabPageImage
        {
            get
            {
                Common.ImagePositions image = Common.ImagePositions.CarFreezerBlue;
                bool resourceCreditingUnitInvalid = false;
                bool resourceCreditingUnitPriceMissing = false;

                if (!DCO_PunishResource)
                {
                    image = Common.ImagePositions.CarFreezerBlue;
                }
                else
                {
                    foreach (CorrectionCreditingUnit ccu in CorrectionCreditingUnits)
                    {
                        if (ccu.CreditingUnit.RCU_VHC_Id == 0 && ccu.CreditingUnit.RCU_EMP_Id == 0 && ccu.CreditingUnit.RCU_SCO_Id == 0)
                        {
                            resourceCreditingUnitInvalid = true;
                        }
                        else if (ccu.CreditingUnit.ResourcePrice.SumPrice() == 0)
                        {
                            resourceCreditingUnitPriceMissing = true;
                        }
                    }
                    if (resourceCreditingUnitInvalid)
                    {
                        image = Common.ImagePositions.CarFreezerRedX;
                    }
                    else if (resourceCreditingUnitPriceMissing)
                    {
                        image = Common.ImagePositions.CarFreezerYellowExclam;
                    }
                    else
                    {
                        image = Common.ImagePositions.CarFreezerOrange;
                    }
                }
                return image;
            }
        }

        /// <summary>
        /// Filtered tax rate list, created and loaded from the cache on first access, with its
        /// events cleared in Dispose.
        /// </summary>
        FilteredList<TaxRate, Model.Cache.TaxRate> _taxrates;
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<TaxRate> TaxRates
        {
            get
            {
                if (_taxrates == null)
                {
                    _taxrates = _implementationV2FilteredListFactory.Create<TaxRate, Model.Cache.TaxRate>();
                    _cache.TaxRates.LoadSelectableItems(OFF_Id, SelectableItem.Types.ListOfForceApplicable, _taxrates);
                }
                return _taxrates.View;
            }
        }

        #endregion xxx_calculated properties

        #region Actions

        /// <summary>
        /// With the comment type set, the resource punishment takes the type's default. That setter
        /// then runs its own action chain.
        /// </summary>
        void DCO_CCT_Id_Action(bool load)
        {
            // Comment-type defaults apply only on a user edit, and only if the delivery allows
            // actions. They are never applied while loading or copying.
            if (!load && !NoActions && this.Delivery != null && this.Delivery.Settings.ApplyActions)
            {
                CorrectionCommentType cct = _cache.CorrectionCommentTypes.GetSingle(OFF_Id, DCO_CCT_Id);
                if (cct != null)
                {
                    DCO_PunishResource = cct.CCT_PunishResource;
                }
            }
        }
        /// <summary>
        /// On a user change, switching punishment on creates or revives default crediting units,
        /// and switching it off marks them deleted.
        /// </summary>
        void DCO_PunishResource_Action(bool load)
        {
            // On load the crediting units come from the saved model, so they must not be
            // regenerated here; a copy does not take them either.
            if (load || NoActions) return;
            if (_model.DCO_PunishResource)
            {
                CreateDefaultCorrectionCreditingUnits();
            }
            else
            {
                RemoveCorrectionCreditingUnits();
            }
        }
        /// <summary>
        /// A cleared manual price forces DCO_TAX_Id back to 0, which in turn recalculates prices
        /// again through that setter when the id was non-zero.
        /// </summary>
        void DCO_ManualPrice_Action(bool load)
        {
            if (!load && !NoActions)
            {
                UpdatePrices();
                if (DCO_ManualPrice == null)
                {
                    DCO_TAX_Id = 0;
                }
            }
        }
        /// <summary>
        /// The only price action that does anything on load.
        /// </summary>
        void UpdatePrices_Action(bool load)
        {
            if (load) //True when loading saved prices 
            {
                // On load only the saved correction prices (invoice rows) are restored. Nothing is
                // recalculated, so stored amounts are kept.
                Price.LoadSavedPrices(_model.Prices.Where(x => x.PRI_PTY_Id == (int)Cyritia.Main.Model.Tables.PTY_PriceType.InvoiceRow));
            }
            else if (!NoActions)
            {
                // Recalculates both customer and resource prices after a user change.
                UpdatePrices();
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Assigns every dependency and then always throws, so no usable instance comes from this
        /// constructor. Real instances must use the overload that takes a parent Delivery.
        /// </summary>
        public DeliveryCorrection(Price.IResourcePriceFactory priceResourcePriceFactory,
                                  Price.ICustomerPriceFactory customerPriceFactory,
                                  IDeliveryCorrectionFactory dataDeliveryCorrectionFactory,
                                  ICorrectionCreditingUnitFactory correctionCreditingUnitFactory,
                                  Main.Order.Lists.IListBaseFactory listBaseFactory,
                                  Price.PriceContainers.ICorrectionPriceContainerFactory correctionPriceContainerFactory,
                                  Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory,
                                  IDeliveryInvoiceInformationFactory deliveryInvoiceInformationFactory,
                                  Server.Interfaces.Orders.IOrderDataStructure orderDataStructureDataSource,
                                  Utility.ICyritiaLogger cyritiaLogger,
                                  IDeliveryHelper deliveryHelper,
                                  Main.Common.ICache cache,
                                  Main.Common.IGlobalData globalData)
            : base(cyritiaLogger, null)
        {
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _customerPriceFactory = customerPriceFactory;
            _dataDeliveryCorrectionFactory = dataDeliveryCorrectionFactory;
            _correctionCreditingUnitFactory = correctionCreditingUnitFactory;
            _listBaseFactory = listBaseFactory;
            _correctionPriceContainerFactory = correctionPriceContainerFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _deliveryInvoiceInformationFactory = deliveryInvoiceInformationFactory;
            _deliveryHelper = deliveryHelper;
            _cache = cache;
            _globalData = globalData;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            throw new Exception("Do not use, only to allow generic");
        }
        /// <summary>
        /// The parent becomes the base Parent and is read back through Delivery. A null model
        /// creates a new, unsaved correction.
        /// </summary>
        public DeliveryCorrection(Price.IResourcePriceFactory priceResourcePriceFactory,
                                  Price.ICustomerPriceFactory customerPriceFactory,
                                  IDeliveryCorrectionFactory dataDeliveryCorrectionFactory,
                                  ICorrectionCreditingUnitFactory correctionCreditingUnitFactory,
                                  Main.Order.Lists.IListBaseFactory listBaseFactory,
                                  Price.PriceContainers.ICorrectionPriceContainerFactory correctionPriceContainerFactory,
                                  Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory,
                                  IDeliveryInvoiceInformationFactory deliveryInvoiceInformationFactory,
                                  Server.Interfaces.Orders.IOrderDataStructure orderDataStructureDataSource,
                                  Utility.ICyritiaLogger cyritiaLogger,
                                  IDeliveryHelper deliveryHelper,
                                  Main.Common.ICache cache,
                                  Main.Common.IGlobalData globalData,
                                  Delivery parent,
                                  Model.Order.DeliveryCorrection model = null
                                  ) : base(cyritiaLogger, parent)
        {
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _customerPriceFactory = customerPriceFactory;
            _dataDeliveryCorrectionFactory = dataDeliveryCorrectionFactory;
            _correctionCreditingUnitFactory = correctionCreditingUnitFactory;
            _listBaseFactory = listBaseFactory;
            _correctionPriceContainerFactory = correctionPriceContainerFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _deliveryInvoiceInformationFactory = deliveryInvoiceInformationFactory;
            _deliveryHelper = deliveryHelper;
            _cache = cache;
            _globalData = globalData;
            _orderDataStructureDataSource = orderDataStructureDataSource;

            // The price container and the crediting unit list must exist before Load. Load fills
            // the list and restores saved prices into the container.
            Price = _correctionPriceContainerFactory.Create();
            Price.DeliveryCorrection = this;
            _correctionCreditingUnits = _listBaseFactory.Create<CorrectionCreditingUnit>(parent, null, false, false, false, false);

            if (model != null)
            {
                Load(model);
            }
            else
            {
                // A new correction is stamped with the adjusted current time. The changed flag is
                // then reset, so the stamp alone does not mark it as changed.
                DCO_CreateTime = Cyritia.Main.AdjustedTime.Time.Now;
                DataChanged = false;
            }
        }

        /// <summary>
        /// Collects the resource crediting units that fall under this correction's scope. A
        /// whole-order or delivery-only reference takes active units from non-trashed shipments and
        /// from addresses. Price items and add services are taken for the whole order, or when
        /// their id matches the referenced row and no correction is referenced. A reference to
        /// another correction copies that correction's units. For example, a reference to price
        /// item 7 adds only the unit of price item 7 (unless it has NoResource) and skips shipments
        /// and addresses.
        /// </summary>
        public void CreateDefaultCorrectionCreditingUnits()
        {
            if (DCO_INR_Id == 0 || (INR_PIT_Id == 0 && INR_PAS_Id == 0 && INR_PEX_Id == 0 && INR_DEX_Id == 0 && INR_DCO_Id == 0)) //If not invoicing subsets
            {
                foreach (Shipment cs in this.Delivery.Shipments)
                {
                    if (!cs.SHI_Trashed)
                    {
                        foreach (ResourceCreditingUnit rcu in cs.ResourceCreditingUnits)
                        {
                            if (rcu.RCU_Active)
                            {
                                ReviveOrCreateCorrectionCreditingUnit(rcu);
                            }
                        }
                    }
                }

                foreach (Address ca in this.Delivery.Addresses)
                {
                    foreach (ResourceCreditingUnit rcu in ca.ResourceCreditingUnits)
                    {
                        if (rcu.RCU_Active)
                        {
                            ReviveOrCreateCorrectionCreditingUnit(rcu);
                        }
                    }
                }
            }

            foreach (PriceItem pi in this.Delivery.PriceItems)
            {
                if (DCO_INR_Id == 0 || (INR_PIT_Id == pi.PIT_Id && INR_DCO_Id == 0))
                {
                    if (!pi.NoResource)
                    {
                        ReviveOrCreateCorrectionCreditingUnit(pi.ResourceCreditingUnit);
                    }
                }
            }

            foreach (AddService aser in this.Delivery.AddServices)
            {
                if (DCO_INR_Id == 0 || (INR_PAS_Id == aser.PAS_Id && INR_DCO_Id == 0))
                {
                    foreach (ResourceCreditingUnit rcu in aser.ResourceCreditingUnits)
                    {
                        ReviveOrCreateCorrectionCreditingUnit(rcu);
                    }
                }
            }

            foreach (DeliveryCorrection dcor in this.Delivery.DeliveryCorrections)
            {
                if (DCO_INR_Id != 0 && INR_DCO_Id == dcor.DCO_Id)
                {
                    foreach (CorrectionCreditingUnit ccu in dcor.CorrectionCreditingUnits)
                    {
                        ReviveOrCreateCorrectionCreditingUnit(ccu.CreditingUnit);
                    }
                }
            }
            // Prices are recalculated after collecting, so new and revived units get their
            // correction prices.
            CalculateResourcePrices();
        }
        /// <summary>
        /// Only original units whose RCU_RCT_Id equals 1 are taken. Others return without a change.
        /// </summary>
        private void ReviveOrCreateCorrectionCreditingUnit(ResourceCreditingUnit rcu)
        {
            if (rcu.RCU_RCT_Id != 1) return;

            ResourceCreditingUnit copyRCU;
            CorrectionCreditingUnit corRcu;

            // An existing correction unit for the same original is revived instead of duplicated.
            // Turning punishment off and on again therefore keeps the same units.
            foreach (CorrectionCreditingUnit ccu in _correctionCreditingUnits)
            {
                if (ccu.OriginalCreditingUnit.RCU_Id == rcu.RCU_Id)
                {
                    corRcu = ccu;
                    corRcu.Delete = false;
                    return;
                }
            }
            // The exact copy gets RCU_Id 0 so that it is saved as a new record, and it is typed as
            // a correction unit.
            copyRCU = rcu.Copy(Delivery, CopyMode.Exact);
            copyRCU.RCU_Id = 0;
            copyRCU.RCU_RCT_Id = (int)Cyritia.Main.Model.Tables.RCT_ResourceCreditingUnitType.Correction;
            // Ready and DBO originals give a Ready copy. Every other status gives NotReady.
            switch ((Model.Tables.RCS_ResourceCreditingStatus)rcu.RCU_RCS_Id)
            {
                case Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.Ready:
                case Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.DBO:
                    copyRCU.RCU_RCS_Id = (int)Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.Ready;
                    break;
                default:
                    copyRCU.RCU_RCS_Id = (int)Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.NotReady;
                    break;
            }
            corRcu = _correctionCreditingUnitFactory.Create(this.Delivery, this);
            corRcu.Correction = this;
            corRcu.CreditingUnit = copyRCU;
            corRcu.OriginalCreditingUnit = rcu;
            // A new correction unit starts without a manual price, so its price comes from the
            // calculator.
            corRcu.CCU_ManualPrice = null;
            _correctionCreditingUnits.Add(corRcu, false);
        }
        /// <summary>
        /// Units are only flagged for deletion, not removed, so they can be revived and Save can
        /// send delete actions for them.
        /// </summary>
        public void RemoveCorrectionCreditingUnits()
        {
            foreach (CorrectionCreditingUnit ccu in _correctionCreditingUnits)
            {
                ccu.Delete = true;
            }
            CalculateResourcePrices();
        }

        /// <summary>
        /// Attaches each non-deleted correction unit's copy to the shipment, address, add service
        /// or price item it belongs to. The Contains checks keep repeated saves from adding it
        /// twice.
        /// </summary>
        private void AddCorrectionCreditingUnitsToLists()
        {
            foreach (CorrectionCreditingUnit ccu in this.CorrectionCreditingUnits)
            {
                ResourceCreditingUnit rcu = ccu.CreditingUnit;
                if (rcu != null && !ccu.Delete)
                {
                    if (ccu.Shipment != null && !ccu.Shipment.ResourceCreditingUnits.Contains(rcu))
                        ccu.Shipment.ResourceCreditingUnits.Add(rcu, false);

                    if (ccu.Address != null && !ccu.Address.ResourceCreditingUnits.Contains(rcu))
                        ccu.Address.ResourceCreditingUnits.Add(rcu, false);

                    if (ccu.AddService != null && !ccu.AddService.ResourceCreditingUnits.Contains(rcu))
                        ccu.AddService.ResourceCreditingUnits.Add(rcu, false);

                    if (ccu.PriceItem != null && !ccu.PriceItem.CorrectionResourceCreditingUnits.Contains(rcu))
                        ccu.PriceItem.CorrectionResourceCreditingUnits.Add(rcu, false);
                }
            }
        }
        /// <summary>
        /// Detaches every correction unit's copy from its owner's lists, deleted or not. This is
        /// used after the correction is removed from the database.
        /// </summary>
        private void RemoveCorrectionCreditingUnitsFromLists()
        {
            foreach (CorrectionCreditingUnit ccu in this.CorrectionCreditingUnits)
            {
                ResourceCreditingUnit rcu = ccu.CreditingUnit;
                if (rcu != null)
                {
                    if (ccu.Shipment != null && ccu.Shipment.ResourceCreditingUnits.Contains(rcu))
                        ccu.Shipment.ResourceCreditingUnits.Remove(rcu);

                    if (ccu.Address != null && ccu.Address.ResourceCreditingUnits.Contains(rcu))
                        ccu.Address.ResourceCreditingUnits.Remove(rcu);

                    if (ccu.AddService != null && ccu.AddService.ResourceCreditingUnits.Contains(rcu))
                        ccu.AddService.ResourceCreditingUnits.Remove(rcu);

                    if (ccu.PriceItem != null && ccu.PriceItem.CorrectionResourceCreditingUnits.Contains(rcu))
                        ccu.PriceItem.CorrectionResourceCreditingUnits.Remove(rcu);
                }
            }
        }

        /// <summary>
        /// Replaces the model and records the database id. It then rebuilds the crediting unit list
        /// from the model and loads each unit's copy.
        /// </summary>
        internal override void Load(Model.Order.DeliveryCorrection model)
        {
            _model = model;
            XXX_Id_Database = XXX_Id;

            _deliveryHelper.UpdateList(model.CorrectionCreditingUnits, CorrectionCreditingUnits, this);

            foreach (CorrectionCreditingUnit ccu in CorrectionCreditingUnits)
            {
                ccu.CreditingUnit.Load(ccu.Model.ResourceCreditingUnit);
            }

            // These run with load set to true. Only UpdatePrices_Action acts, by restoring the
            // saved invoice-row prices. Nothing is recalculated or regenerated.
            DCO_CCT_Id_Action(true);
            DCO_PunishResource_Action(true);
            DCO_ManualPrice_Action(true);
            UpdatePrices_Action(true);
        }

        #endregion

        #region Save and delete

        /// <summary>
        /// Returns false when the server returns nothing or returns an id of 0. In that case the
        /// delivery is left untouched.
        /// </summary>
        [Model.MethodAccess(Cyritia.Main.Model.Tables.ACL_AccessLevel.Save)]
        public bool Save()
        {
            // Model prices are rebuilt from scratch each time: first the customer prices, then the
            // resource prices of every unit that is kept.
            _model.Prices.Clear();
            foreach (Order.Price.PriceObject po in Price.GetPrices())
            {
                _model.Prices.Add(po.Model);
            }

            _deliveryHelper.UpdateList(this.CorrectionCreditingUnits, _model.CorrectionCreditingUnits);
            foreach (CorrectionCreditingUnit ccu in this.CorrectionCreditingUnits)
            {
                ccu.Model.ResourceCreditingUnit = ccu.CreditingUnit.Model;
                ccu.Model.OriginalResourceCreditingUnit = ccu.OriginalCreditingUnit.Model;
                // Deleted units are sent with a Delete save action. Kept units are saved, and
                // their resource prices are tied to the unit's model so the server can link them.
                if (ccu.Delete)
                {
                    ccu.Model.ResourceCreditingUnit.SaveAction = Cyritia.Main.Model.ModelBase.SaveActions.Delete;
                }
                else
                {
                    ccu.Model.ResourceCreditingUnit.SaveAction = Cyritia.Main.Model.ModelBase.SaveActions.Save;
                    ccu.CreditingUnit.ResourcePrice.GetPrices().ToList().ForEach(x => x.Model.ResourceCreditingUnit = ccu.CreditingUnit.Model);
                    _model.Prices.AddRange(ccu.CreditingUnit.ResourcePrice.GetPrices().ToList().Select(x => x.Model));
                }
            }

            Model.Order.DeliveryCorrection dco = _orderDataStructureDataSource.SaveDeliveryCorrection(this.Model);
            if (dco == null || dco.DCO_Id == 0)
            {
                return false;
            }
            else
            {
                // Reloading from the returned model brings in the ids the server assigned, before
                // the units are attached to the delivery.
                this.Load(dco);
                this.AddCorrectionCreditingUnitsToLists();

                this.Delivery.RefreshResourceCreditingUnitsLists();

                // Fjern alle gamle priser for denne tilknytningen, og sett inn alle nye lokalt hos delivery.
                this.Delivery.DeliveryPrice.RemovePrices(pri => pri.PRI_DCO_Id == this.DCO_Id);
                // Replaces every delivery price carrying this DCO_Id with the freshly saved ones,
                // so the delivery's totals hold no stale rows.
                this.Delivery.DeliveryPrice.AddPrices(this.Price.GetPrices());

                this.Delivery.CalculateIncomeAndCost();
                this.Delivery.SaveLookupValuesAndNotify();
            }
            return true;
        }

        /// <summary>
        /// A failed database delete throws ErrorSavingException. It is logged, and false is
        /// returned before any delivery link is touched. Other exceptions propagate.
        /// </summary>
        public bool PerformDelete()
        {
            try
            {
                DeleteFromDB();

                // Bryter bindingene/referansene mellom delivery og dens korrigeringsenheter mot ressurs
                this.RemoveCorrectionCreditingUnitsFromLists();
                this.Delivery.RefreshResourceCreditingUnitsLists();
                // Fjerner alle priser tilknyttet denne spesifikke tilknytningen hos delivery.
                this.Delivery.DeliveryPrice.RemovePrices(pri => pri.PRI_DCO_Id == DCO_Id);
                // Oppdaterer kalkyle hos delivery
                this.Delivery.CalculateIncomeAndCost();
                this.Delivery.SaveLookupValuesAndNotify();
            }
            catch (ErrorSavingException e)
            {
                _cyritiaLogger.LogError(e);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Turns a false result from the data source into ErrorSavingException for PerformDelete to
        /// catch.
        /// </summary>
        [Model.MethodAccess(Cyritia.Main.Model.Tables.ACL_AccessLevel.Delete)]
        void DeleteFromDB()
        {
            if (!_orderDataStructureDataSource.DeleteDeliveryCorrection(OFF_Id, DCO_Id))
            {
                throw new ErrorSavingException(true, "DeleteDeliveryCorrection");
            }
        }
        #endregion
        #region Equality

        /// <summary>
        /// Null when the parent is not a Delivery.
        /// </summary>
        public Delivery Delivery
        {
            get { return Parent as Delivery; }
            set { Parent = value; }
        }

        /// <summary>
        /// Copies the instance into a new correction created for the target delivery
        /// </summary>
        /// <returns>The copy.</returns>
        public DeliveryCorrection Copy(Delivery target, CopyMode mode)
        {
            DeliveryCorrection dco = _dataDeliveryCorrectionFactory.Create(target, null);
            Copy(this, dco, mode);
            return dco;
        }

        /// <summary>
        /// NoActions is raised while copying, so the setters only copy values. No crediting units
        /// are created and no prices are recalculated. The target keeps its own units and prices,
        /// and any values that differ leave it flagged as changed.
        /// </summary>
        public static void Copy(DeliveryCorrection x, DeliveryCorrection y, CopyMode mode)
        {
            y.NoActions = true;

            y.OFF_Id = x.OFF_Id;
            y.DCO_Id = x.DCO_Id;
            y.DCO_CTY_Id = x.DCO_CTY_Id;
            y.DCO_DEL_Id = x.DCO_DEL_Id;
            y.DCO_INR_Id = x.DCO_INR_Id;
            y.DCO_DIS_Id = x.DCO_DIS_Id;
            y.DCO_USR_Id = x.DCO_USR_Id;
            y.DCO_CRE_Id = x.DCO_CRE_Id;
            y.DCO_CCT_Id = x.DCO_CCT_Id;
            y.DCO_TAX_Id = x.DCO_TAX_Id;
            y.DCO_CUR_Id = x.DCO_CUR_Id;
            y.DCO_CreateTime = x.DCO_CreateTime;
            y.DCO_PriceFactor = x.DCO_PriceFactor;
            y.DCO_ManualPrice = x.DCO_ManualPrice;
            y.DCO_Comment = x.DCO_Comment;
            y.DCO_Pending = x.DCO_Pending;
            y.DCO_PunishResource = x.DCO_PunishResource;
            y.DCO_NoFuelExtra = x.DCO_NoFuelExtra;
            y.DCO_NoCurrencyExtra = x.DCO_NoCurrencyExtra;

            y.NoActions = false;
        }
        #endregion
        #region Prices
        internal static SyncChanges CheckChanges()
        {
            SyncChanges sc = new SyncChanges();
            return sc;
        }
        #endregion

        public decimal? GetTotalResourcePrice()
        {
            return GetTotalResourcePrice(false);
        }
        /// <summary>
        /// Starts from null and adds each active unit's resource price. It therefore returns null
        /// for no units, not 0. With the flag set, the fuel extra is excluded from each unit's sum.
        /// </summary>
        public decimal? GetTotalResourcePrice(bool NoFuelExtra)
        {
            decimal? trp = null;
            foreach (CorrectionCreditingUnit ccu in this.CorrectionCreditingUnits.ActiveItems)
            {
                if (NoFuelExtra)
                {
                    trp = (trp ?? 0) + ccu.CreditingUnit.ResourcePrice.SumPriceWithoutFuelExtra();
                }
                else
                {
                    trp = (trp ?? 0) + ccu.CreditingUnit.ResourcePrice.SumPrice();
                }
            }
            return trp;
        }
        /// <summary>
        /// Customer price first, for the globally current user, then the resource prices of all
        /// active units.
        /// </summary>
        public void UpdatePrices()
        {
            CalculatePrice(_globalData.USR_Id);
            CalculateResourcePrices();
        }
        /// <summary>
        /// A successful calculation inserts the new prices. A failed one clears the container, so
        /// no stale customer price remains.
        /// </summary>
        public void CalculatePrice(int USR_Id)
        {
            Price.CustomerPrice ccp = _customerPriceFactory.Create(USR_Id);
            if (ccp.CalculateCorrectionPrice(this))
            {
                Price.InsertPrices(ccp.GetPrices());
            }
            else
            {
                //If invalid in some way
                Price.Clear();
            }

            OnPropertyChanged("TotalPrice");
            OnPropertyChanged("TotalPriceString");
        }
        /// <summary>
        /// One calculator is reused for every unit. Its prices are cleared before each unit so that
        /// one unit's result never leaks into the next. A unit whose calculation fails keeps its
        /// previous prices and its changed flag. A successful one gets new prices, an RCU_Cost
        /// equal to the calculated sum, and a cleared flag.
        /// </summary>
        public void CalculateResourcePrices()
        {
            Price.ResourcePrice resourcePriceCalculator = _priceResourcePriceFactory.Create();
            foreach (CorrectionCreditingUnit ccu in _correctionCreditingUnits.ActiveItems)
            {
                //Deductions / invoicing subsets / expenses
                resourcePriceCalculator.ClearPrices();
                if (resourcePriceCalculator.CalculateCorrectionCreditingUnitPrice(ccu))
                {
                    ccu.CreditingUnit.ResourcePrice.InsertPrices(resourcePriceCalculator.GetPrices());
                    ccu.CreditingUnit.RCU_Cost = resourcePriceCalculator.SumPrice;
                    ccu.ResourcePriceDataChanged = false;
                }
                ccu.OnPropertyChanged("Price");
            }
            // Marks this correction's resource prices as changed and refreshes the tab icon and
            // the totals that depend on them.
            ResourcePriceDataChanged = true;
            OnPropertyChanged("ResourceTabPageImage");
            OnPropertyChanged("TotalResourcePrice");
            OnPropertyChanged("TotalResourcePriceString");
        }

        /// <summary>
        /// Passes the save or rollback outcome on to every crediting unit after the base has
        /// handled this correction's own id.
        /// </summary>
        public override void HandleIdAfterSave(bool rollback)
        {
            base.HandleIdAfterSave(rollback);
            foreach (CorrectionCreditingUnit ccu in CorrectionCreditingUnits)
            {
                ccu.HandleIdAfterSave(rollback);
            }
        }
        /// <summary>
        /// Clears the unit list and the event handlers of the unit list and the tax rate list
        /// before the base disposes.
        /// </summary>
        public override void Dispose()
        {
            _correctionCreditingUnits.Clear();
            _correctionCreditingUnits.ClearEvents();
            _taxrates?.ClearEvents();
            base.Dispose();
        }

        public override void NotifyAllFields()
        {
            OnPropertyChanged("DCO_Comment");
        }
        /// <summary>
        /// DCO_Comment is the only mandatory column, and it is the only one validated here. All
        /// other columns are left to the base indexer. While validation is suppressed, the indexer
        /// reports no error at all.
        /// </summary>
        protected override bool IsMandatory(string columnName)
        {
            switch (columnName)
            {
                case "DCO_Comment":
                    return true;
            }
            return false;
        }
        public override string this[string columnName]
        {
            get
            {
                if (SuppressValidation)
                    return null;

                switch (columnName)
                {
                    case "DCO_Comment":
                        return ValidateField("DCO_Comment", DCO_Comment);
                }

                return base[columnName];
            }
        }
    }
}
