/*
 * Holds the switches that shape order entry for one session as bindable properties, filled from
 * one of several settings records. Most properties wrap a private field and raise PropertyChanged
 * through OnPropertyChanged only when the new value differs, while the plain auto-properties never
 * notify. Each LoadSettings overload first calls Clear, which resets just three address and credit
 * flags, and then copies the fields its own source supplies; anything that source does not assign
 * keeps its earlier value. The OrderSetting and OrderCheckSettings loaders read the office cache
 * to fill the four address ids, and the OrderSetting loader also rebuilds the per-control table
 * that IsValueMandatory answers from.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// Mutable, notifying settings object: one instance can be reloaded from different sources in
    /// turn, and its final state depends on the order of those loads, because no loader resets
    /// everything it does not read.
    /// </summary>
    public class Settings: INotifyPropertyChanged
    {
        /// <summary>
        /// Cache given to the constructor; the code here uses it only to look up an office by
        /// OFF_Id and read its OFF_ADS_Id when an address id needs a default. It is readonly, so it
        /// never changes after construction, and ShallowCopy hands the same reference to the copy.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Backing fields for plain bool switches. They start false; the constructor, Clear and the
        /// loaders change them only through the matching properties, so every change after
        /// construction goes through the equality guard and the notification.
        /// </summary>
        private bool _applyActions;
        private bool _applyOrderRules;
        private bool _noUserQuestions;
        private bool _calculateRevenueAutomatically;
        private bool _showPrices;
        private bool _showResourceCreditingUnits;

        /// <summary>
        /// Backing fields for the three-state order flags. They start null, and the loaders copy
        /// bool? values in unchanged, so null, true and false can all reach callers and bound
        /// views.
        /// </summary>
        private bool? _validOrder;
        private bool? _readyForInvoicing;
        private bool? _notToBeInvoiced;
        private bool? _notToBeCredited;
        private bool? _includeInStatistics;
        private bool? _hideUntilScanned;

        /// <summary>
        /// Switches for time handling, address lookup, copying of dates and customer data, and
        /// dispatch; each is read and written only through its property of the same name.
        /// </summary>
        private bool _questionWhenChangingTimes;
        private bool _overrideVehicleTypeWhenChangingVehicle;
        private bool _copyResourceToCreditUnits;
        private bool _loadCustomerAsSender;
        private bool _loadCustomerProjectAsSender;
        private bool _addressHistorySearch;
        private bool _addressSearch;
        private bool _loadCustomerFromReferenceCustomer;
        private bool _performAutoDispathAfterCopyOrder;
        private bool _keepCustomerReference;
        private bool _showPriceCustomerCurrency;
        private bool _propagateTimeChanges;
        private bool _keepSendersReferenceDate;
        private bool _keepOrderDate;
        private bool _keepOrderDateWhenCopyOrder;
        private bool _autoFreightBillNumber;
        private bool _copySenderReferenceDateToOrderDate;
        private bool _copyOrderDateToAddresses;
        private bool _copySenderDateToOrderDate;
        private bool _copyReceiverDateToOrderDate;
        private bool _setTimeByOpeningHours;
        private bool _setDateByNextOpeningHours;
        /// <summary>
        /// The only int among these fields. Neither its setter nor any loader bounds it, so zero,
        /// negative and very large values are stored exactly as the source gives them.
        /// </summary>
        private int _setDateByNextOpeningHoursExtraDays;
        private bool _currentTimeEarliestAutoDispatchTime;

        /// <summary>
        /// Set to a fixed value by three loaders rather than read from any source field: true for
        /// OrderSetting and InternetOrderSetting loads, false for OrderCheckSettings loads.
        /// </summary>
        private bool _includeWayPointsInResult;

        /// <summary>
        /// Invoicing switches tied to zero or missing prices; the OrderSetting and
        /// OrderCheckSettings loaders both fill all three from their sources.
        /// </summary>
        private bool _forceNotToBeInvoicedIfZeroPrice;
        private bool _suggestUncheckReadyForInvoicingIfPriceItemWithoutPrice;
        private bool _suggestUncheckInvoiceOnPriceItemWithZeroPrice;

        /// <summary>
        /// Address ids. After an OrderSetting or OrderCheckSettings load each holds either a
        /// non-zero id from the source or the office's OFF_ADS_Id; before any such load they are 0.
        /// </summary>
        private int _ADS_Id_From;
        private int _ADS_Id_To;
        private int _ADS_Id_Consignor;
        private int _ADS_Id_Consignee;

        /// <summary>
        /// Raised through OnPropertyChanged with the property's name. Because ShallowCopy uses
        /// MemberwiseClone, a copy starts with the same handler list as this object, so handlers
        /// attached to the original also hear changes made on the copy until either side adds or
        /// removes a handler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every notifying setter calls this after storing the new value, so a handler reading the
        /// property sees the update. The raising is left to ClientUtil.HandleOnPropertyChanged,
        /// which receives this object, the current handler delegate (null when nobody has
        /// subscribed) and the name string.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            Common.ClientUtil.ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
        }

        #region properties

        /// <summary>
        /// Set only by the InternetOrderSetting loader, and there always to true. Clear and the
        /// other loaders never touch it, so once true it stays true through later loads of any kind
        /// unless a caller sets it back.
        /// </summary>
        public bool ApplyActions
        {
            get
            {
                return _applyActions;
            }
            set
            {
                // The equality guard keeps repeated loads of identical values silent: assigning
                // true twice raises PropertyChanged once, on the first change only. Every wrapped
                // property below follows the same order of compare, store, then notify.
                if (_applyActions != value)
                {
                    _applyActions = value;
                    // The name travels as a literal string, so renaming the property without
                    // editing this text would send listeners a name that no longer matches any
                    // property.
                    OnPropertyChanged("ApplyActions");
                }
            }
        }

        /// <summary>
        /// Filled from OSE_ApplyRules in an OrderSetting load or from OCS_ApplyRules in an
        /// OrderCheckSettings load; the InternetOrderSetting loader leaves it unchanged.
        /// </summary>
        public bool ApplyOrderRules
        {
            get
            {
                return _applyOrderRules;
            }
            set
            {
                if (_applyOrderRules != value)
                {
                    _applyOrderRules = value;
                    OnPropertyChanged("ApplyOrderRules");
                }
            }
        }

        /// <summary>
        /// Unlike the other bool fields this starts true. Only the InternetOrderSetting loader
        /// assigns it, again to true, so that assignment raises PropertyChanged only if a caller
        /// had turned it off before.
        /// </summary>
        private bool _applyPriceListHelper = true;

        public bool ApplyPriceListHelper
        {
            get
            {
                return _applyPriceListHelper;
            }
            set
            {
                if (_applyPriceListHelper != value)
                {
                    _applyPriceListHelper = value;
                    OnPropertyChanged("ApplyPriceListHelper");
                }
            }
        }

        public bool NoUserQuestions
        {
            get
            {
                return _noUserQuestions;
            }
            set
            {
                if (_noUserQuestions != value)
                {
                    _noUserQuestions = value;
                    OnPropertyChanged("NoUserQuestions");
                }
            }
        }

        /// <summary>
        /// Filled only by the OrderSetting loader, and from OSE_CalculateResourcePrices, so the
        /// property name and the source field name differ; other loads keep the previous value.
        /// </summary>
        public bool CalculateRevenueAutomatically
        {
            get
            {
                return _calculateRevenueAutomatically;
            }
            set
            {
                if (_calculateRevenueAutomatically != value)
                {
                    _calculateRevenueAutomatically = value;
                    OnPropertyChanged("CalculateRevenueAutomatically");
                }
            }
        }

        /// <summary>
        /// The constructor sets this to true and no loader assigns it, so after construction it
        /// changes only when a caller sets it.
        /// </summary>
        public bool ShowPrices
        {
            get
            {
                return _showPrices;
            }
            set
            {
                if (_showPrices != value)
                {
                    _showPrices = value;
                    OnPropertyChanged("ShowPrices");
                }
            }
        }

        /// <summary>
        /// The constructor assigns false, which equals the field's default, so that assignment
        /// passes the guard without raising PropertyChanged.
        /// </summary>
        public bool ShowResourceCreditingUnits
        {
            get
            {
                return _showResourceCreditingUnits;
            }
            set
            {
                if (_showResourceCreditingUnits != value)
                {
                    _showResourceCreditingUnits = value;
                    OnPropertyChanged("ShowResourceCreditingUnits");
                }
            }
        }

        /// <summary>
        /// For bool? the != comparison is lifted: null against false counts as different, so moving
        /// between null and false raises PropertyChanged, while null to null does not. Filled from
        /// OSE_ValidOrder or OCS_ValidOrder as given, null included.
        /// </summary>
        public bool? ValidOrder
        {
            get
            {
                return _validOrder;
            }
            set
            {
                if (_validOrder != value)
                {
                    _validOrder = value;
                    OnPropertyChanged("ValidOrder");
                }
            }
        }

        /// <summary>
        /// Copied from OSE_ReadyForInvoicing or OCS_ReadyForInvoicing; the three-state comparison
        /// described on ValidOrder applies here and to each bool? property below.
        /// </summary>
        public bool? ReadyForInvoicing
        {
            get
            {
                return _readyForInvoicing;
            }
            set
            {
                if (_readyForInvoicing != value)
                {
                    _readyForInvoicing = value;
                    OnPropertyChanged("ReadyForInvoicing");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders from their NotToBeInvoiced
        /// fields.
        /// </summary>
        public bool? NotToBeInvoiced
        {
            get
            {
                return _notToBeInvoiced;
            }
            set
            {
                if (_notToBeInvoiced != value)
                {
                    _notToBeInvoiced = value;
                    OnPropertyChanged("NotToBeInvoiced");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders from their NotToBeCredited
        /// fields.
        /// </summary>
        public bool? NotToBeCredited
        {
            get
            {
                return _notToBeCredited;
            }
            set
            {
                if (_notToBeCredited != value)
                {
                    _notToBeCredited = value;
                    OnPropertyChanged("NotToBeCredited");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders from their IncludeInStatistics
        /// fields.
        /// </summary>
        public bool? IncludeInStatistics
        {
            get
            {
                return _includeInStatistics;
            }
            set
            {
                if (_includeInStatistics != value)
                {
                    _includeInStatistics = value;
                    OnPropertyChanged("IncludeInStatistics");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders from their HideUntilScanned
        /// fields.
        /// </summary>
        public bool? HideUntilScanned
        {
            get
            {
                return _hideUntilScanned;
            }
            set
            {
                if (_hideUntilScanned != value)
                {
                    _hideUntilScanned = value;
                    OnPropertyChanged("HideUntilScanned");
                }
            }
        }

        private bool? _resetOrderDateOnFirstScan;
        /// <summary>
        /// Filled only by the OrderSetting loader, from OSE_ResetOrderDateOnScan;
        /// OrderCheckSettings and InternetOrderSetting loads keep the value an earlier load left.
        /// </summary>
        public bool? ResetOrderDateOnFirstScan
        {
            get
            {
                return _resetOrderDateOnFirstScan;
            }
            set
            {
                if (_resetOrderDateOnFirstScan != value)
                {
                    _resetOrderDateOnFirstScan = value;
                    OnPropertyChanged("ResetOrderDateOnFirstScan");
                }
            }
        }

        private bool? _consolidateOnInScan;
        /// <summary>
        /// Filled by both the OrderSetting and OrderCheckSettings loaders from their
        /// ConsolidateOnInScan fields.
        /// </summary>
        public bool? ConsolidateOnInScan
        {
            get
            {
                return _consolidateOnInScan;
            }
            set
            {
                if (_consolidateOnInScan != value)
                {
                    _consolidateOnInScan = value;
                    OnPropertyChanged("ConsolidateOnInScan");
                }
            }
        }

        private bool? _doNotExpectPOD;
        /// <summary>
        /// Filled by both the OrderSetting and OrderCheckSettings loaders from their DoNotExpectPOD
        /// fields.
        /// </summary>
        public bool? DoNotExpectPOD
        {
            get
            {
                return _doNotExpectPOD;
            }
            set
            {
                if (_doNotExpectPOD != value)
                {
                    _doNotExpectPOD = value;
                    OnPropertyChanged("DoNotExpectPOD");
                }
            }
        }

        private bool? _noEDIExportToTerminal;
        /// <summary>
        /// Filled by both the OrderSetting and OrderCheckSettings loaders from their
        /// NoEDIExportToTerminal fields.
        /// </summary>
        public bool? NoEDIExportToTerminal
        {
            get
            {
                return _noEDIExportToTerminal;
            }
            set
            {
                if (_noEDIExportToTerminal != value)
                {
                    _noEDIExportToTerminal = value;
                    OnPropertyChanged("NoEDIExportToTerminal");
                }
            }
        }

        private bool? _keepValidOrder;
        /// <summary>
        /// KeepValidOrder through KeepNoEDIExportToTerminal pair by name with the flag properties
        /// above. The OrderSetting and OrderCheckSettings loaders fill all ten from Keep fields of
        /// matching names, and they stay bool?, so null passes through as its own state.
        /// </summary>
        public bool? KeepValidOrder
        {
            get
            {
                return _keepValidOrder;
            }
            set
            {
                if (_keepValidOrder != value)
                {
                    _keepValidOrder = value;
                    OnPropertyChanged("KeepValidOrder");
                }
            }
        }

        private bool? _keepReadyForInvoicing;
        public bool? KeepReadyForInvoicing
        {
            get
            {
                return _keepReadyForInvoicing;
            }
            set
            {
                if (_keepReadyForInvoicing != value)
                {
                    _keepReadyForInvoicing = value;
                    OnPropertyChanged("KeepReadyForInvoicing");
                }
            }
        }

        private bool? _keepNotToBeInvoiced;
        public bool? KeepNotToBeInvoiced
        {
            get
            {
                return _keepNotToBeInvoiced;
            }
            set
            {
                if (_keepNotToBeInvoiced != value)
                {
                    _keepNotToBeInvoiced = value;
                    OnPropertyChanged("KeepNotToBeInvoiced");
                }
            }
        }

        private bool? _keepNotToBeCredited;
        public bool? KeepNotToBeCredited
        {
            get
            {
                return _keepNotToBeCredited;
            }
            set
            {
                if (_keepNotToBeCredited != value)
                {
                    _keepNotToBeCredited = value;
                    OnPropertyChanged("KeepNotToBeCredited");
                }
            }
        }

        private bool? _keepIncludeInStatistics;
        public bool? KeepIncludeInStatistics
        {
            get
            {
                return _keepIncludeInStatistics;
            }
            set
            {
                if (_keepIncludeInStatistics != value)
                {
                    _keepIncludeInStatistics = value;
                    OnPropertyChanged("KeepIncludeInStatistics");
                }
            }
        }

        private bool? _keepHideUntilScanned;
        public bool? KeepHideUntilScanned
        {
            get
            {
                return _keepHideUntilScanned;
            }
            set
            {
                if (_keepHideUntilScanned != value)
                {
                    _keepHideUntilScanned = value;
                    OnPropertyChanged("KeepHideUntilScanned");
                }
            }
        }

        /// <summary>
        /// Both loaders fill this one, from OSE_KeepResetOrderDateOnScan or
        /// OCS_KeepResetOrderDateOnScan, even though only the OrderSetting loader fills
        /// ResetOrderDateOnFirstScan itself.
        /// </summary>
        private bool? _keepResetOrderDateOnScan;
        public bool? KeepResetOrderDateOnScan
        {
            get
            {
                return _keepResetOrderDateOnScan;
            }
            set
            {
                if (_keepResetOrderDateOnScan != value)
                {
                    _keepResetOrderDateOnScan = value;
                    OnPropertyChanged("KeepResetOrderDateOnScan");
                }
            }
        }

        private bool? _keepConsolidateOnInScan;
        public bool? KeepConsolidateOnInScan
        {
            get
            {
                return _keepConsolidateOnInScan;
            }
            set
            {
                if (_keepConsolidateOnInScan != value)
                {
                    _keepConsolidateOnInScan = value;
                    OnPropertyChanged("KeepConsolidateOnInScan");
                }
            }
        }

        private bool? _keepDoNotExpectPOD;
        public bool? KeepDoNotExpectPOD
        {
            get
            {
                return _keepDoNotExpectPOD;
            }
            set
            {
                if (_keepDoNotExpectPOD != value)
                {
                    _keepDoNotExpectPOD = value;
                    OnPropertyChanged("KeepDoNotExpectPOD");
                }
            }
        }

        private bool? _keepNoEDIExportToTerminal;
        public bool? KeepNoEDIExportToTerminal
        {
            get
            {
                return _keepNoEDIExportToTerminal;
            }
            set
            {
                if (_keepNoEDIExportToTerminal != value)
                {
                    _keepNoEDIExportToTerminal = value;
                    OnPropertyChanged("KeepNoEDIExportToTerminal");
                }
            }
        }

        private bool? _keepFreigtBill;
        /// <summary>
        /// The OrderSetting loader fills this from OSE_KeepFreigtBill, the OrderCheckSettings
        /// loader from OCS_KeepFreightBill; the two source names are spelled differently.
        /// </summary>
        public bool? KeepFreigtBill
        {
            get
            {
                return _keepFreigtBill;
            }
            set
            {
                if (_keepFreigtBill != value)
                {
                    _keepFreigtBill = value;
                    OnPropertyChanged("KeepFreigtBill");
                }
            }
        }

        private bool? _keepSendersRef;
        /// <summary>
        /// From here to KeepExtraId5 each Keep property is filled by the OrderSetting and
        /// OrderCheckSettings loaders from a source field with the same suffix, and left alone by
        /// the other loaders.
        /// </summary>
        public bool? KeepSendersRef
        {
            get
            {
                return _keepSendersRef;
            }
            set
            {
                if (_keepSendersRef != value)
                {
                    _keepSendersRef = value;
                    OnPropertyChanged("KeepSendersRef");
                }
            }
        }


        private bool? _keepReceiversRef;
        public bool? KeepReceiversRef
        {
            get
            {
                return _keepReceiversRef;
            }
            set
            {
                if (_keepReceiversRef != value)
                {
                    _keepReceiversRef = value;
                    OnPropertyChanged("KeepReceiversRef");
                }
            }
        }

        private bool? _keepSendersInfo;
        public bool? KeepSendersInfo
        {
            get
            {
                return _keepSendersInfo;
            }
            set
            {
                if (_keepSendersInfo != value)
                {
                    _keepSendersInfo = value;
                    OnPropertyChanged("KeepSendersInfo");
                }
            }
        }


        private bool? _keepReceiversInfo;
        public bool? KeepReceiversInfo
        {
            get
            {
                return _keepReceiversInfo;
            }
            set
            {
                if (_keepReceiversInfo != value)
                {
                    _keepReceiversInfo = value;
                    OnPropertyChanged("KeepReceiversInfo");
                }
            }
        }

        private bool? _keepGoodsType;
        public bool? KeepGoodsType
        {
            get
            {
                return _keepGoodsType;
            }
            set
            {
                if (_keepGoodsType != value)
                {
                    _keepGoodsType = value;
                    OnPropertyChanged("KeepGoodsType");
                }
            }
        }

        private bool? _keepRegion;
        public bool? KeepRegion
        {
            get
            {
                return _keepRegion;
            }
            set
            {
                if (_keepRegion != value)
                {
                    _keepRegion = value;
                    OnPropertyChanged("KeepRegion");
                }
            }
        }

        private bool? _keepTrail;
        public bool? KeepTrail
        {
            get
            {
                return _keepTrail;
            }
            set
            {
                if (_keepTrail != value)
                {
                    _keepTrail = value;
                    OnPropertyChanged("KeepTrail");
                }
            }
        }

        private bool? _keepLooseItems;
        public bool? KeepLooseItems
        {
            get
            {
                return _keepLooseItems;
            }
            set
            {
                if (_keepLooseItems != value)
                {
                    _keepLooseItems = value;
                    OnPropertyChanged("KeepLooseItems");
                }
            }
        }

        private bool? _keepExtraId1;
        /// <summary>
        /// The five KeepExtraId properties are independent of one another; each maps to the source
        /// field ending in the same digit.
        /// </summary>
        public bool? KeepExtraId1
        {
            get
            {
                return _keepExtraId1;
            }
            set
            {
                if (_keepExtraId1 != value)
                {
                    _keepExtraId1 = value;
                    OnPropertyChanged("KeepExtraId1");
                }
            }
        }

        private bool? _keepExtraId2;
        public bool? KeepExtraId2
        {
            get
            {
                return _keepExtraId2;
            }
            set
            {
                if (_keepExtraId2 != value)
                {
                    _keepExtraId2 = value;
                    OnPropertyChanged("KeepExtraId2");
                }
            }
        }

        private bool? _keepExtraId3;
        public bool? KeepExtraId3
        {
            get
            {
                return _keepExtraId3;
            }
            set
            {
                if (_keepExtraId3 != value)
                {
                    _keepExtraId3 = value;
                    OnPropertyChanged("KeepExtraId3");
                }
            }
        }

        private bool? _keepExtraId4;
        public bool? KeepExtraId4
        {
            get
            {
                return _keepExtraId4;
            }
            set
            {
                if (_keepExtraId4 != value)
                {
                    _keepExtraId4 = value;
                    OnPropertyChanged("KeepExtraId4");
                }
            }
        }

        private bool? _keepExtraId5;
        public bool? KeepExtraId5
        {
            get
            {
                return _keepExtraId5;
            }
            set
            {
                if (_keepExtraId5 != value)
                {
                    _keepExtraId5 = value;
                    OnPropertyChanged("KeepExtraId5");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders from their
        /// QuestionWhenChangingTimes fields.
        /// </summary>
        public bool QuestionWhenChangingTimes
        {
            get
            {
                return _questionWhenChangingTimes;
            }
            set
            {
                if (_questionWhenChangingTimes != value)
                {
                    _questionWhenChangingTimes = value;
                    OnPropertyChanged("QuestionWhenChangingTimes");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders from their
        /// OverrideVehicleTypeWhenChangingVehicle fields.
        /// </summary>
        public bool OverrideVehicleTypeWhenChangingVehicle
        {
            get
            {
                return _overrideVehicleTypeWhenChangingVehicle;
            }
            set
            {
                if (_overrideVehicleTypeWhenChangingVehicle != value)
                {
                    _overrideVehicleTypeWhenChangingVehicle = value;
                    OnPropertyChanged("OverrideVehicleTypeWhenChangingVehicle");
                }
            }
        }

        /// <summary>
        /// Clear sets this to true before every load. Only the OrderSetting loader overwrites it,
        /// from OSE_CopyResourceToCreditUnits, so the other four loaders leave it true. Example: an
        /// OrderSetting load giving false followed by an InternetOrderSetting load ends with true.
        /// </summary>
        public bool CopyResourceToCreditUnits
        {
            get
            {
                return _copyResourceToCreditUnits;
            }
            set
            {
                if (_copyResourceToCreditUnits != value)
                {
                    _copyResourceToCreditUnits = value;
                    OnPropertyChanged("CopyResourceToCreditUnits");
                }
            }
        }
        
        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders; the OrderCheckSettings loader
        /// also sets LoadCustomerProjectAsSender right after it.
        /// </summary>
        public bool LoadCustomerAsSender
        {
            get
            {
                return _loadCustomerAsSender;
            }
            set
            {
                if (_loadCustomerAsSender != value)
                {
                    _loadCustomerAsSender = value;
                    OnPropertyChanged("LoadCustomerAsSender");
                }
            }
        }

        public bool LoadCustomerProjectAsSender
        {
            get
            {
                return _loadCustomerProjectAsSender;
            }
            set
            {
                if (_loadCustomerProjectAsSender != value)
                {
                    _loadCustomerProjectAsSender = value;
                    OnPropertyChanged("LoadCustomerProjectAsSender");
                }
            }
        }

        /// <summary>
        /// Clear sets this false; the OrderSetting loader then copies OSE_AddressHistorySearch, the
        /// OrderCheckSettings loader forces true, and the other loaders finish with Clear's false.
        /// </summary>
        public bool AddressHistorySearch
        {
            get
            {
                return _addressHistorySearch;
            }
            set
            {
                if (_addressHistorySearch != value)
                {
                    _addressHistorySearch = value;
                    OnPropertyChanged("AddressHistorySearch");
                }
            }
        }

        /// <summary>
        /// Follows the same path as AddressHistorySearch: false from Clear, the source value in an
        /// OrderSetting load, and a fixed true in an OrderCheckSettings load.
        /// </summary>
        public bool AddressSearch
        {
            get
            {
                return _addressSearch;
            }
            set
            {
                if (_addressSearch != value)
                {
                    _addressSearch = value;
                    OnPropertyChanged("AddressSearch");
                }
            }
        }

        /// <summary>
        /// Filled only by the OrderSetting loader, from OSE_LoadCustomerFromReferenceCustomer.
        /// </summary>
        public bool LoadCustomerFromReferenceCustomer
        {
            get
            {
                return _loadCustomerFromReferenceCustomer;
            }
            set
            {
                if (_loadCustomerFromReferenceCustomer != value)
                {
                    _loadCustomerFromReferenceCustomer = value;
                    OnPropertyChanged("LoadCustomerFromReferenceCustomer");
                }
            }
        }

        /// <summary>
        /// Filled only by the OrderSetting loader, from OSE_PerformAutoDispathAfterCopyOrder; the
        /// spelling matches the source field.
        /// </summary>
        public bool PerformAutoDispathAfterCopyOrder
        {
            get
            {
                return _performAutoDispathAfterCopyOrder;
            }
            set
            {
                if (_performAutoDispathAfterCopyOrder != value)
                {
                    _performAutoDispathAfterCopyOrder = value;
                    OnPropertyChanged("PerformAutoDispathAfterCopyOrder");
                }
            }
        }

        /// <summary>
        /// Auto-property without notification, so a bound view does not refresh when it changes;
        /// only the InternetOrderSetting loader assigns it.
        /// </summary>
        public bool CopyCustomerToReferenceCustomer { get; set; }

        /// <summary>
        /// Filled only by the OrderSetting loader, from OSE_KeepCustomerReference.
        /// </summary>
        public bool KeepCustomerReference
        {
            get
            {
                return _keepCustomerReference;
            }
            set
            {
                if (_keepCustomerReference != value)
                {
                    _keepCustomerReference = value;
                    OnPropertyChanged("KeepCustomerReference");
                }
            }
        }

        /// <summary>
        /// Filled only by the OrderSetting loader, from OSE_ShowPriceCustomerCurrency.
        /// </summary>
        public bool ShowPriceCustomerCurrency
        {
            get
            {
                return _showPriceCustomerCurrency;
            }
            set
            {
                if (_showPriceCustomerCurrency != value)
                {
                    _showPriceCustomerCurrency = value;
                    OnPropertyChanged("ShowPriceCustomerCurrency");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders from their
        /// PropagateTimeChanges fields.
        /// </summary>
        public bool PropagateTimeChanges
        {
            get
            {
                return _propagateTimeChanges;
            }
            set
            {
                if (_propagateTimeChanges != value)
                {
                    _propagateTimeChanges = value;
                    OnPropertyChanged("PropagateTimeChanges");
                }
            }
        }

        /// <summary>
        /// This and the two order-date Keep switches below are filled only by the OrderSetting
        /// loader, each from the OSE_ field with the same name.
        /// </summary>
        public bool KeepSendersReferenceDate
        {
            get
            {
                return _keepSendersReferenceDate;
            }
            set
            {
                if (_keepSendersReferenceDate != value)
                {
                    _keepSendersReferenceDate = value;
                    OnPropertyChanged("KeepSendersReferenceDate");
                }
            }
        }

        public bool KeepOrderDate
        {
            get
            {
                return _keepOrderDate;
            }
            set
            {
                if (_keepOrderDate != value)
                {
                    _keepOrderDate = value;
                    OnPropertyChanged("KeepOrderDate");
                }
            }
        }

        public bool KeepOrderDateWhenCopyOrder
        {
            get
            {
                return _keepOrderDateWhenCopyOrder;
            }
            set
            {
                if (_keepOrderDateWhenCopyOrder != value)
                {
                    _keepOrderDateWhenCopyOrder = value;
                    OnPropertyChanged("KeepOrderDateWhenCopyOrder");
                }
            }
        }

        /// <summary>
        /// One of the few switches set by all three loaders that read a source: from
        /// OSE_AutoFreightBillNumber, OCS_GenerateFreightBillNumber or
        /// IOS_GenerateFreightBillNumber.
        /// </summary>
        public bool AutoFreightBillNumber
        {
            get
            {
                return _autoFreightBillNumber;
            }
            set
            {
                if (_autoFreightBillNumber != value)
                {
                    _autoFreightBillNumber = value;
                    OnPropertyChanged("AutoFreightBillNumber");
                }
            }
        }

        /// <summary>
        /// Filled only by the OrderSetting loader, from OSE_CopySenderReferenceDateToOrderDate.
        /// </summary>
        public bool CopySenderReferenceDateToOrderDate
        {
            get
            {
                return _copySenderReferenceDateToOrderDate;
            }
            set
            {
                if (_copySenderReferenceDateToOrderDate != value)
                {
                    _copySenderReferenceDateToOrderDate = value;
                    OnPropertyChanged("CopySenderReferenceDateToOrderDate");
                }
            }
        }

        /// <summary>
        /// Set by all three source-reading loaders, each from its own CopyOrderDateToAddresses
        /// field.
        /// </summary>
        public bool CopyOrderDateToAddresses
        {
            get
            {
                return _copyOrderDateToAddresses;
            }
            set
            {
                if (_copyOrderDateToAddresses != value)
                {
                    _copyOrderDateToAddresses = value;
                    OnPropertyChanged("CopyOrderDateToAddresses");
                }
            }
        }

        /// <summary>
        /// Set by all three source-reading loaders, each from its own CopySenderDateToOrderDate
        /// field.
        /// </summary>
        public bool CopySenderDateToOrderDate
        {
            get
            {
                return _copySenderDateToOrderDate;
            }
            set
            {
                if (_copySenderDateToOrderDate != value)
                {
                    _copySenderDateToOrderDate = value;
                    OnPropertyChanged("CopySenderDateToOrderDate");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders; the InternetOrderSetting
        /// loader copies only the sender date switch above.
        /// </summary>
        public bool CopyReceiverDateToOrderDate
        {
            get
            {
                return _copyReceiverDateToOrderDate;
            }
            set
            {
                if (_copyReceiverDateToOrderDate != value)
                {
                    _copyReceiverDateToOrderDate = value;
                    OnPropertyChanged("CopyReceiverDateToOrderDate");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders from their
        /// SetTimeByOpeningHours fields.
        /// </summary>
        public bool SetTimeByOpeningHours
        {
            get
            {
                return _setTimeByOpeningHours;
            } 
            set
            {
                if (_setTimeByOpeningHours != value)
                {
                    _setTimeByOpeningHours = value;
                    OnPropertyChanged("SetTimeByOpeningHours");
                }
            }
        }

        /// <summary>
        /// Filled together with SetDateByNextOpeningHoursExtraDays by the same two loaders, which
        /// always assign both in the same load.
        /// </summary>
        public bool SetDateByNextOpeningHours
        {
            get
            {
                return _setDateByNextOpeningHours;
            }
            set
            {
                if (_setDateByNextOpeningHours != value)
                {
                    _setDateByNextOpeningHours = value;
                    OnPropertyChanged("SetDateByNextOpeningHours");
                }
            }
        }

        /// <summary>
        /// The int guard works like the bool ones: assigning 2 when the value is already 2 raises
        /// nothing, while 2 to 3 raises one notification.
        /// </summary>
        public int SetDateByNextOpeningHoursExtraDays
        {
            get
            {
                return _setDateByNextOpeningHoursExtraDays;
            }
            set
            {
                if (_setDateByNextOpeningHoursExtraDays != value)
                {
                    _setDateByNextOpeningHoursExtraDays = value;
                    OnPropertyChanged("SetDateByNextOpeningHoursExtraDays");
                }
            }
        }

        /// <summary>
        /// The constructor sets this to true, and Clear does not reset it; only the OrderSetting
        /// loader overwrites it, so after any other load it keeps the constructor's or an earlier
        /// load's value.
        /// </summary>
        public bool CurrentTimeEarliestAutoDispatchTime
        {
            get
            {
                return _currentTimeEarliestAutoDispatchTime;
            }
            set
            {
                if (_currentTimeEarliestAutoDispatchTime != value)
                {
                    _currentTimeEarliestAutoDispatchTime = value;
                    OnPropertyChanged("CurrentTimeEarliestAutoDispatchTime");
                }
            }
        }

        /// <summary>
        /// Not read from any source: the OrderSetting and InternetOrderSetting loaders set it to
        /// true and the OrderCheckSettings loader sets it to false.
        /// </summary>
        public bool IncludeWayPointsInResult
        {
            get
            {
                return _includeWayPointsInResult;
            }
            set
            {
                if (_includeWayPointsInResult != value)
                {
                    _includeWayPointsInResult = value;
                    OnPropertyChanged("IncludeWayPointsInResult");
                }
            }
        }

        /// <summary>
        /// Filled by the OrderSetting and OrderCheckSettings loaders from their
        /// ForceNotToBeInvoicedIfZeroPrice fields.
        /// </summary>
        public bool ForceNotToBeInvoicedIfZeroPrice
        {
            get
            {
                return _forceNotToBeInvoicedIfZeroPrice;
            } 
            set
            {
                if (_forceNotToBeInvoicedIfZeroPrice != value)
                {
                    _forceNotToBeInvoicedIfZeroPrice = value;
                    OnPropertyChanged("ForceNotToBeInvoicedIfZeroPrice");
                }
            }
        }

        /// <summary>
        /// Filled by the same two loaders, each from the source field of the same name.
        /// </summary>
        public bool SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice
        {
            get
            {
                return _suggestUncheckReadyForInvoicingIfPriceItemWithoutPrice;
            }
            set
            {
                if (_suggestUncheckReadyForInvoicingIfPriceItemWithoutPrice != value)
                {
                    _suggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = value;
                    OnPropertyChanged("SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice");
                }
            }
        }
        
        /// <summary>
        /// Filled by the same two loaders, each from the source field of the same name.
        /// </summary>
        public bool SuggestUncheckInvoiceOnPriceItemWithZeroPrice
        {
            get
            {
                return _suggestUncheckInvoiceOnPriceItemWithZeroPrice;
            }
            set
            {
                if (_suggestUncheckInvoiceOnPriceItemWithZeroPrice != value)
                {
                    _suggestUncheckInvoiceOnPriceItemWithZeroPrice = value;
                    OnPropertyChanged("SuggestUncheckInvoiceOnPriceItemWithZeroPrice");
                }
            }
        }

        /// <summary>
        /// In an OrderSetting load a zero source id is what triggers the office fallback, so this
        /// ends non-zero whenever the source or the office supplies a non-zero id.
        /// </summary>
        public int ADS_Id_From
        {
            get
            {
                return _ADS_Id_From;
            }
            set
            {
                if (_ADS_Id_From != value)
                {
                    _ADS_Id_From = value;
                    OnPropertyChanged("ADS_Id_From");
                }
            }
        }

        public int ADS_Id_To
        {
            get
            {
                return _ADS_Id_To;
            }
            set
            {
                if (_ADS_Id_To != value)
                {
                    _ADS_Id_To = value;
                    OnPropertyChanged("ADS_Id_To");
                }
            }
        }

        public int ADS_Id_Consignor
        {
            get
            {
                return _ADS_Id_Consignor;
            }
            set
            {
                if (_ADS_Id_Consignor != value)
                {
                    _ADS_Id_Consignor = value;
                    OnPropertyChanged("ADS_Id_Consignor");
                }
            }
        }

        public int ADS_Id_Consignee
        {
            get
            {
                return _ADS_Id_Consignee;
            }
            set
            {
                if (_ADS_Id_Consignee != value)
                {
                    _ADS_Id_Consignee = value;
                    OnPropertyChanged("ADS_Id_Consignee");
                }
            }
        }

        /// <summary>
        /// These auto-properties never raise PropertyChanged, so a view bound to them sees a new
        /// value only when it reads the object again.
        /// </summary>
        public int ExtraResourceRowsToShow { get; set; }
        /// <summary>
        /// Copied straight from the source in OrderSetting and OrderCheckSettings loads, with no
        /// zero check or office fallback, unlike the ADS ids.
        /// </summary>
        public int REG_Id { get; set; }
        public int TRA_Id { get; set; }
        public int PST_Id { get; set; }

        /// <summary>
        /// Assigned only by the InternetOrderSetting loader, from IOS_ShowNotification.
        /// </summary>
        public bool LoadNotificationsOnWeb { get; set; }
        /// <summary>
        /// An OrderSetting load forces false, an OrderCheckSettings load copies
        /// OCS_AutoCreatePackages, and an InternetOrderSetting load copies IOS_CreatePackages.
        /// </summary>
        public bool AutoCreatePackages { get; set; }
        /// <summary>
        /// An OrderSetting load forces false, an OrderCheckSettings load copies
        /// OCS_AutoCreatePackages, so both package switches hold the same value after that load,
        /// and an InternetOrderSetting load copies IOS_GeneratePackageId.
        /// </summary>
        public bool AutoPackageIds { get; set; }
        /// <summary>
        /// This and the warning switches are filled by the OrderSetting loader; the
        /// OrderCheckSettings loader fills ResourceMandatory, WarningMissingResource and
        /// WarningDuplicateFreightBill only.
        /// </summary>
        public bool ResourceMandatory { get; set; }
        public bool WarningVehicleExceedsCapacity { get; set; }
        public bool WarningDuplicateFreightBill { get; set; }
        public bool WarningMissingResource { get; set; }
        public bool WarningWhenAssignedIsMissingResource { get; set; }
        /// <summary>
        /// Starts true through its initializer; only the OrderSetting loader overwrites it, so with
        /// any other source it stays true unless a caller changes it.
        /// </summary>
        public bool WarningRouteExceedsCapacity { get; set; } = true;

        private bool _resourceShowSecondary;
        /// <summary>
        /// This and the other Resource and Data display switches after it are filled only by the
        /// OrderSetting loader, each from the OSE_ field of the same name except
        /// ResourceMajorStopTrailer.
        /// </summary>
        public bool ResourceShowSecondary
        {
            get
            {
                return _resourceShowSecondary;
            }
            set
            {
                if (_resourceShowSecondary != value)
                {
                    _resourceShowSecondary = value;
                    OnPropertyChanged("ResourceShowSecondary");
                }
            }
        }

        private bool _dataShowResult;
        public bool DataShowResult
        {
            get
            {
                return _dataShowResult;
            }
            set
            {
                if (_dataShowResult != value)
                {
                    _dataShowResult = value;
                    OnPropertyChanged("DataShowResult");
                }
            }
        }

        private bool _dataShowContributionMargin;
        public bool DataShowContributionMargin
        {
            get
            {
                return _dataShowContributionMargin;
            }
            set
            {
                if (_dataShowContributionMargin != value)
                {
                    _dataShowContributionMargin = value;
                    OnPropertyChanged("DataShowContributionMargin");
                }
            }
        }

        private bool _dataShowTax;
        public bool DataShowTax
        {
            get
            {
                return _dataShowTax;
            }
            set
            {
                if (_dataShowTax != value)
                {
                    _dataShowTax = value;
                    OnPropertyChanged("DataShowTax");
                }
            }
        }

        private bool _resourceMajorStopSecondary;
        public bool ResourceMajorStopSecondary
        {
            get
            {
                return _resourceMajorStopSecondary;
            }
            set
            {
                if (_resourceMajorStopSecondary != value)
                {
                    _resourceMajorStopSecondary = value;
                    OnPropertyChanged("ResourceMajorStopSecondary");
                }
            }
        }

        private bool _resourceShowShipmentPercentage;
        public bool ResourceShowShipmentPercentage
        {
            get
            {
                return _resourceShowShipmentPercentage;
            }
            set
            {
                if (_resourceShowShipmentPercentage != value)
                {
                    _resourceShowShipmentPercentage = value;
                    OnPropertyChanged("ResourceShowShipmentPercentage");
                }
            }
        }

        private bool _resourceMajorStopShipmentPercentage;
        public bool ResourceMajorStopShipmentPercentage
        {
            get
            {
                return _resourceMajorStopShipmentPercentage;
            }
            set
            {
                if (_resourceMajorStopShipmentPercentage != value)
                {
                    _resourceMajorStopShipmentPercentage = value;
                    OnPropertyChanged("ResourceMajorStopShipmentPercentage");
                }
            }
        }

        private bool _resourceShowTrailer;
        public bool ResourceShowTrailer
        {
            get
            {
                return _resourceShowTrailer;
            }
            set
            {
                if (_resourceShowTrailer != value)
                {
                    _resourceShowTrailer = value;
                    OnPropertyChanged("ResourceShowTrailer");
                }
            }
        }

        private bool _resourceShowDirectDispatch;
        public bool ResourceShowDirectDispatch
        {
            get
            {
                return _resourceShowDirectDispatch;
            }
            set
            {
                if (_resourceShowDirectDispatch != value)
                {
                    _resourceShowDirectDispatch = value;
                    OnPropertyChanged("ResourceShowDirectDispatch");
                }
            }
        }

        private bool _resourceMajorStopTrailer;
        /// <summary>
        /// Filled from OSE_TrailerMajorStop, the one display switch whose source name does not
        /// follow the property name.
        /// </summary>
        public bool ResourceMajorStopTrailer
        {
            get
            {
                return _resourceMajorStopTrailer;
            }
            set
            {
                if (_resourceMajorStopTrailer != value)
                {
                    _resourceMajorStopTrailer = value;
                    OnPropertyChanged("ResourceMajorStopTrailer");
                }
            }
        }

        private bool _resourceShowCreditingUnitPercentage;
        public bool ResourceShowCreditingUnitPercentage
        {
            get
            {
                return _resourceShowCreditingUnitPercentage;
            }
            set
            {
                if (_resourceShowCreditingUnitPercentage != value)
                {
                    _resourceShowCreditingUnitPercentage = value;
                    OnPropertyChanged("ResourceShowCreditingUnitPercentage");
                }
            }
        }

        private bool _resourceMajorStopCreditingUnitPercentage;
        public bool ResourceMajorStopCreditingUnitPercentage
        {
            get
            {
                return _resourceMajorStopCreditingUnitPercentage;
            }
            set
            {
                if (_resourceMajorStopCreditingUnitPercentage != value)
                {
                    _resourceMajorStopCreditingUnitPercentage = value;
                    OnPropertyChanged("ResourceMajorStopCreditingUnitPercentage");
                }
            }
        }

        private bool _resourceMajorStopCreditingUnitResource;
        public bool ResourceMajorStopCreditingUnitResource
        {
            get
            {
                return _resourceMajorStopCreditingUnitResource;
            }
            set
            {
                if (_resourceMajorStopCreditingUnitResource != value)
                {
                    _resourceMajorStopCreditingUnitResource = value;
                    OnPropertyChanged("ResourceMajorStopCreditingUnitResource");
                }
            }
        }

        /// <summary>
        /// Maps a control name to whether that control must be filled in. The readonly field keeps
        /// one dictionary for the object's lifetime; the OrderSetting loader clears and refills it,
        /// so anyone holding MandatoryValues sees each reload. Keys use the default string
        /// comparer, which is ordinal and case-sensitive.
        /// </summary>
        private readonly Dictionary<string, bool> _mandatoryValues = new Dictionary<string, bool>();
        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers can add or remove entries and
        /// IsValueMandatory answers from them; an object made by ShallowCopy shares this same
        /// dictionary.
        /// </summary>
        public Dictionary<string, bool> MandatoryValues { get { return _mandatoryValues; } }

        /// <summary>
        /// Returns the stored flag for controlName and false for any name absent from the table,
        /// which covers every name before the first OrderSetting load. A null controlName makes
        /// TryGetValue throw ArgumentNullException. Example: with an entry for a control stored as
        /// true, that name gives true and any other name gives false.
        /// </summary>
        public bool IsValueMandatory(string controlName)
        {
            bool value;
            if (_mandatoryValues.TryGetValue(controlName, out value))
                return value;
            return false;
        }

        /// <summary>
        /// Auto-property filled only by the OrderSetting loader, from OSE_SaveNewAddressesOnSave;
        /// no notification is raised.
        /// </summary>
        public bool SaveNewAddressesOnSave { get; set; }

        /// <summary>
        /// Auto-property filled only by the OrderSetting loader, from
        /// OSE_CopyPreviousCustomerCodes; no notification is raised.
        /// </summary>
        public bool CopyPreviousCustomerCodes { get; set; }

        #endregion

        /// <summary>
        /// Stores the cache and sets three display defaults through their setters; no handler can
        /// be attached yet, so any notifications raised here reach nobody. No source is loaded
        /// here, so until a LoadSettings call the ADS ids are 0 and the mandatory table is empty.
        /// </summary>
        public Settings(ICache cache)
        {
            _cache = cache;

            //default row values
            CurrentTimeEarliestAutoDispatchTime = true;
            ShowPrices = true;
            ShowResourceCreditingUnits = false;
        }

        /// <summary>
        /// Runs at the start of every LoadSettings overload and touches only AddressHistorySearch,
        /// AddressSearch and CopyResourceToCreditUnits. Every other property, the ADS ids and the
        /// mandatory table carry over from the previous load, so loading source A then source B can
        /// differ from loading B alone.
        /// </summary>
        private void Clear()
        {
            AddressHistorySearch = false;
            AddressSearch = false;
            CopyResourceToCreditUnits = true;
        }

        /// <summary>
        /// For an ExternalDataTransfer source the only effect is Clear; the argument is never read,
        /// so null is accepted.
        /// </summary>
        public void LoadSettings(Common.CacheItems.SelectableItems.ExternalDataTransfer externalDataTransfer)
        {
            Clear();
        }

        /// <summary>
        /// For an Office source the only effect is Clear; the argument is never read, so null is
        /// accepted.
        /// </summary>
        public void LoadSettings(Common.CacheItems.SelectableItems.Office office)
        {
            Clear();
        }

        /// <summary>
        /// Main loader: after Clear it copies nearly every switch from the OSE_ fields, resolves
        /// the four address ids with an office fallback, and rebuilds the mandatory table from the
        /// form flow's controls. Each assignment goes through a setter, so one PropertyChanged is
        /// raised per changed notifying property, in statement order.
        /// </summary>
        public void LoadSettings(Common.CacheItems.SelectableItems.OrderSetting orderSetting)
        {
            Clear();

            // A null source ends the load right after Clear, leaving every earlier value in place
            // apart from the three that Clear resets.
            if (orderSetting == null)
            {
                return;
            }
            // The first two switches come from differently named source fields: OSE_ApplyRules and
            // OSE_CalculateResourcePrices.
            ApplyOrderRules = orderSetting.OSE_ApplyRules;
            CalculateRevenueAutomatically = orderSetting.OSE_CalculateResourcePrices;

            // The order flags are copied as bool? without conversion, so a null in the source
            // becomes a null property value.
            ValidOrder = orderSetting.OSE_ValidOrder;
            ReadyForInvoicing = orderSetting.OSE_ReadyForInvoicing;
            NotToBeInvoiced = orderSetting.OSE_NotToBeInvoiced;
            NotToBeCredited = orderSetting.OSE_NotToBeCredited;
            IncludeInStatistics = orderSetting.OSE_IncludeInStatistics;
            HideUntilScanned = orderSetting.OSE_HideUntilScanned;
            ResetOrderDateOnFirstScan = orderSetting.OSE_ResetOrderDateOnScan;
            ConsolidateOnInScan = orderSetting.OSE_ConsolidateOnInScan;
            DoNotExpectPOD = orderSetting.OSE_DoNotExpectPOD;
            NoEDIExportToTerminal = orderSetting.OSE_NoEDIExportToTerminal;

            KeepValidOrder = orderSetting.OSE_KeepValidOrder;
            KeepReadyForInvoicing = orderSetting.OSE_KeepReadyForInvoicing;
            KeepNotToBeInvoiced = orderSetting.OSE_KeepNotToBeInvoiced;
            KeepNotToBeCredited = orderSetting.OSE_KeepNotToBeCredited;
            KeepIncludeInStatistics = orderSetting.OSE_KeepIncludeInStatistics;
            KeepHideUntilScanned = orderSetting.OSE_KeepHideUntilScanned;
            KeepResetOrderDateOnScan = orderSetting.OSE_KeepResetOrderDateOnScan;
            KeepConsolidateOnInScan = orderSetting.OSE_KeepConsolidateOnInScan;
            KeepDoNotExpectPOD = orderSetting.OSE_KeepDoNotExpectPOD;
            KeepNoEDIExportToTerminal = orderSetting.OSE_KeepNoEDIExportToTerminal;
            KeepFreigtBill = orderSetting.OSE_KeepFreigtBill;
            KeepSendersRef = orderSetting.OSE_KeepSendersRef;
            KeepReceiversRef = orderSetting.OSE_KeepReceiversRef;
            KeepSendersInfo = orderSetting.OSE_KeepSendersInfo;
            KeepReceiversInfo = orderSetting.OSE_KeepReceiversInfo;
            KeepGoodsType = orderSetting.OSE_KeepGoodsType;
            KeepRegion = orderSetting.OSE_KeepRegion;
            KeepTrail = orderSetting.OSE_KeepTrail;
            KeepLooseItems = orderSetting.OSE_KeepLooseItems;
            KeepExtraId1 = orderSetting.OSE_KeepExtraId1;
            KeepExtraId2 = orderSetting.OSE_KeepExtraId2;
            KeepExtraId3 = orderSetting.OSE_KeepExtraId3;
            KeepExtraId4 = orderSetting.OSE_KeepExtraId4;
            KeepExtraId5 = orderSetting.OSE_KeepExtraId5;

            // Plain bool switches follow, each copied from the OSE_ field with the matching name.
            QuestionWhenChangingTimes = orderSetting.OSE_QuestionWhenChangingTimes;
            OverrideVehicleTypeWhenChangingVehicle = orderSetting.OSE_OverrideVehicleTypeWhenChangingVehicle;
            CopyResourceToCreditUnits = orderSetting.OSE_CopyResourceToCreditUnits;
            LoadCustomerAsSender = orderSetting.OSE_LoadCustomerAsSender;
            LoadCustomerProjectAsSender = orderSetting.OSE_LoadCustomerProjectAsSender;
            // These two overwrite the false that Clear just stored, so in an OrderSetting load the
            // source decides both address search switches.
            AddressHistorySearch = orderSetting.OSE_AddressHistorySearch;
            AddressSearch = orderSetting.OSE_AddressSearch;
            LoadCustomerFromReferenceCustomer = orderSetting.OSE_LoadCustomerFromReferenceCustomer;
            PerformAutoDispathAfterCopyOrder = orderSetting.OSE_PerformAutoDispathAfterCopyOrder;
            KeepCustomerReference = orderSetting.OSE_KeepCustomerReference;
            ShowPriceCustomerCurrency = orderSetting.OSE_ShowPriceCustomerCurrency;
            PropagateTimeChanges = orderSetting.OSE_PropagateTimeChanges;
            KeepSendersReferenceDate = orderSetting.OSE_KeepSendersReferenceDate;
            KeepOrderDate = orderSetting.OSE_KeepOrderDate;
            KeepOrderDateWhenCopyOrder = orderSetting.OSE_KeepOrderDateWhenCopyOrder;
            AutoFreightBillNumber = orderSetting.OSE_AutoFreightBillNumber;
            CopySenderReferenceDateToOrderDate = orderSetting.OSE_CopySenderReferenceDateToOrderDate;
            CopyOrderDateToAddresses = orderSetting.OSE_CopyOrderDateToAddresses;
            CopySenderDateToOrderDate = orderSetting.OSE_CopySenderDateToOrderDate;
            CopyReceiverDateToOrderDate = orderSetting.OSE_CopyReceiverDateToOrderDate;
            SetTimeByOpeningHours = orderSetting.OSE_SetTimeByOpeningHours;
            SetDateByNextOpeningHours = orderSetting.OSE_SetDateByNextOpeningHours;
            SetDateByNextOpeningHoursExtraDays = orderSetting.OSE_SetDateByNextOpeningHoursExtraDays;
            // Overwrites the true the constructor set, so after this load the source decides this
            // switch.
            CurrentTimeEarliestAutoDispatchTime = orderSetting.OSE_CurrentTimeEarliestAutoDispatchTime;            
            ForceNotToBeInvoicedIfZeroPrice = orderSetting.OSE_ForceNotToBeInvoicedIfZeroPrice;
            SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = orderSetting.OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice;
            SuggestUncheckInvoiceOnPriceItemWithZeroPrice = orderSetting.OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice;

            // A non-zero source id wins; zero falls back to the address id of the office named by
            // OFF_Id. Example: OSE_ADS_Id_From 0, OSE_ADS_Id_To 17 and an office whose OFF_ADS_Id
            // is 42 give ADS_Id_From 42 and ADS_Id_To 17. The cache lookup runs inside each branch
            // that needs it, so up to four times per load.
            if (orderSetting.OSE_ADS_Id_From != 0)
            {
                ADS_Id_From = orderSetting.OSE_ADS_Id_From;
            }
            else
            {
                // The result of GetSingle is dereferenced directly, so a load with a zero source
                // id relies on the cache holding an office for this OFF_Id.
                ADS_Id_From = _cache.Offices.GetSingle(orderSetting.OFF_Id).OFF_ADS_Id;
            }
            if (orderSetting.OSE_ADS_Id_To != 0)
            {
                ADS_Id_To = orderSetting.OSE_ADS_Id_To;
            }
            else
            {
                ADS_Id_To = _cache.Offices.GetSingle(orderSetting.OFF_Id).OFF_ADS_Id;
            }
            if (orderSetting.OSE_ADS_Id_Consignor != 0)
            {
                ADS_Id_Consignor = orderSetting.OSE_ADS_Id_Consignor;
            }
            else
            {
                ADS_Id_Consignor = _cache.Offices.GetSingle(orderSetting.OFF_Id).OFF_ADS_Id;
            }
            if (orderSetting.OSE_ADS_Id_Consignee != 0)
            {
                ADS_Id_Consignee = orderSetting.OSE_ADS_Id_Consignee;
            }
            else
            {
                ADS_Id_Consignee = _cache.Offices.GetSingle(orderSetting.OFF_Id).OFF_ADS_Id;
            }

            // Copied without a zero check; 0 from the source is stored as 0.
            ExtraResourceRowsToShow = orderSetting.OSE_ExtraResourceRowsToShow;
            REG_Id = orderSetting.OSE_REG_Id;
            TRA_Id = orderSetting.OSE_TRA_Id;
            PST_Id = orderSetting.OSE_PST_Id;

            // The OrderSetting record has no package fields, so both package switches are forced
            // false on every load of this kind, whatever an earlier load set.
            AutoCreatePackages = false; //not in OrderSetting
            AutoPackageIds = false; //not in OrderSetting
            ResourceMandatory = orderSetting.OSE_ResourceMandatory;
            WarningMissingResource = orderSetting.OSE_WarningMissingResource;
            WarningWhenAssignedIsMissingResource = orderSetting.OSE_WarningWhenAssignedIsMissingResource;
            WarningVehicleExceedsCapacity = orderSetting.OSE_WarningVehicleExceedsCapacity;
            WarningRouteExceedsCapacity = orderSetting.OSE_WarningRouteExceedsCapacity;
            WarningDuplicateFreightBill = orderSetting.OSE_WarningDuplicateFreightBill;
            // Fixed to true on every OrderSetting load; an OrderCheckSettings load sets it false
            // instead.
            IncludeWayPointsInResult = true;//not in OrderSetting

            // Clearing first drops names from an earlier load that the new form flow no longer
            // lists. The indexer assignment, unlike Add, tolerates a repeated control name: the
            // last entry wins, so a name listed first as mandatory and then as optional ends up
            // false.
            _mandatoryValues.Clear();
            foreach (var fU in orderSetting.FormFlow.ControlsClone)
            {
                _mandatoryValues[fU.FOC_ControlName] = fU.FOC_Mandatory;
            }

            // These two auto-properties change without notification.
            SaveNewAddressesOnSave = orderSetting.OSE_SaveNewAddressesOnSave;
            CopyPreviousCustomerCodes = orderSetting.OSE_CopyPreviousCustomerCodes;

            // Display switches read only in this loader; other loaders keep the values set here.
            ResourceShowSecondary = orderSetting.OSE_ResourceShowSecondary;
            ResourceMajorStopSecondary = orderSetting.OSE_ResourceMajorStopSecondary;
            ResourceShowShipmentPercentage = orderSetting.OSE_ResourceShowShipmentPercentage;
            ResourceMajorStopShipmentPercentage = orderSetting.OSE_ResourceMajorStopShipmentPercentage;
            ResourceShowTrailer = orderSetting.OSE_ResourceShowTrailer;
            ResourceShowDirectDispatch = orderSetting.OSE_ResourceShowDirectDispatch;
            ResourceMajorStopTrailer = orderSetting.OSE_TrailerMajorStop;
            ResourceShowCreditingUnitPercentage = orderSetting.OSE_ResourceShowCreditingUnitPercentage;
            ResourceMajorStopCreditingUnitPercentage = orderSetting.OSE_ResourceMajorStopCreditingUnitPercentage;
            ResourceMajorStopCreditingUnitResource = orderSetting.OSE_ResourceMajorStopCreditingUnitResource;

            DataShowResult = orderSetting.OSE_DataShowResult;
            DataShowContributionMargin = orderSetting.OSE_DataShowContributionMargin;
            DataShowTax = orderSetting.OSE_DataShowTax;
        }

        /// <summary>
        /// Loader for order-check settings: after Clear and a null check it copies the OCS_ fields,
        /// then applies fixed values that do not come from the source. Properties it does not name,
        /// such as the mandatory table and the Resource and Data display switches, keep whatever an
        /// earlier load left.
        /// </summary>
        public void LoadSettings(Common.CacheItems.SelectableItems.OrderCheckSettings orderCheckSetting)
        {
            Clear();

            // A null source ends the load right after Clear, as in the OrderSetting loader.
            if (orderCheckSetting == null)
            {
                return;
            }
            ApplyOrderRules = orderCheckSetting.OCS_ApplyRules;

            //counters
            ValidOrder = orderCheckSetting.OCS_ValidOrder;
            // The order flags are copied as bool? without conversion, so null in the source stays
            // null here.
            ReadyForInvoicing = orderCheckSetting.OCS_ReadyForInvoicing;
            NotToBeInvoiced = orderCheckSetting.OCS_NotToBeInvoiced;
            NotToBeCredited = orderCheckSetting.OCS_NotToBeCredited;
            IncludeInStatistics = orderCheckSetting.OCS_IncludeInStatistics;
            HideUntilScanned = orderCheckSetting.OCS_HideUntilScanned;
            ConsolidateOnInScan = orderCheckSetting.OCS_ConsolidateOnInScan;
            DoNotExpectPOD = orderCheckSetting.OCS_DoNotExpectPOD;
            NoEDIExportToTerminal = orderCheckSetting.OCS_NoEDIExportToTerminal;

            //keep counters
            KeepValidOrder = orderCheckSetting.OCS_KeepValidOrder;
            // Ten Keep flags copied from OCS_ fields with matching names; KeepResetOrderDateOnScan
            // is filled here as well.
            KeepReadyForInvoicing = orderCheckSetting.OCS_KeepReadyForInvoicing;
            KeepNotToBeInvoiced = orderCheckSetting.OCS_KeepNotToBeInvoiced;
            KeepNotToBeCredited = orderCheckSetting.OCS_KeepNotToBeCredited;
            KeepIncludeInStatistics = orderCheckSetting.OCS_KeepIncludeInStatistics;
            KeepHideUntilScanned = orderCheckSetting.OCS_KeepHideUntilScanned;
            KeepResetOrderDateOnScan = orderCheckSetting.OCS_KeepResetOrderDateOnScan;
            KeepConsolidateOnInScan = orderCheckSetting.OCS_KeepConsolidateOnInScan;
            KeepDoNotExpectPOD = orderCheckSetting.OCS_KeepDoNotExpectPOD;
            KeepNoEDIExportToTerminal = orderCheckSetting.OCS_KeepNoEDIExportToTerminal;

            //command click keep
            KeepFreigtBill = orderCheckSetting.OCS_KeepFreightBill;
            // The Keep switches for references, info, goods type, region, trail, loose items and
            // the five extra ids, each from the OCS_ field with the same suffix.
            KeepSendersRef = orderCheckSetting.OCS_KeepSendersRef;
            KeepReceiversRef = orderCheckSetting.OCS_KeepReceiversRef;
            KeepSendersInfo = orderCheckSetting.OCS_KeepSendersInfo;
            KeepReceiversInfo = orderCheckSetting.OCS_KeepReceiversInfo;
            KeepGoodsType = orderCheckSetting.OCS_KeepGoodsType;
            KeepRegion = orderCheckSetting.OCS_KeepRegion;
            KeepTrail = orderCheckSetting.OCS_KeepTrail;
            KeepLooseItems = orderCheckSetting.OCS_KeepLooseItems;
            KeepExtraId1 = orderCheckSetting.OCS_KeepExtraId1;
            KeepExtraId2 = orderCheckSetting.OCS_KeepExtraId2;
            KeepExtraId3 = orderCheckSetting.OCS_KeepExtraId3;
            KeepExtraId4 = orderCheckSetting.OCS_KeepExtraId4;
            KeepExtraId5 = orderCheckSetting.OCS_KeepExtraId5;

            //others
            QuestionWhenChangingTimes = orderCheckSetting.OCS_QuestionWhenChangingTimes;
            // Customer, time and date switches copied from the OCS_ fields with matching names.
            LoadCustomerAsSender = orderCheckSetting.OCS_LoadCustomerAsSender;
            LoadCustomerProjectAsSender = orderCheckSetting.OCS_LoadCustomerProjectAsSender;            
            PropagateTimeChanges = orderCheckSetting.OCS_PropagateTimeChanges;            
            CopyOrderDateToAddresses = orderCheckSetting.OCS_CopyOrderDateToAddresses;
            CopySenderDateToOrderDate = orderCheckSetting.OCS_CopySenderDateToOrderDate;
            CopyReceiverDateToOrderDate = orderCheckSetting.OCS_CopyReceiverDateToOrderDate;
            SetTimeByOpeningHours = orderCheckSetting.OCS_SetTimeByOpeningHours;
            SetDateByNextOpeningHours = orderCheckSetting.OCS_SetDateByNextOpeningHours;
            SetDateByNextOpeningHoursExtraDays = orderCheckSetting.OCS_SetDateByNextOpeningHoursExtraDays;            
            ForceNotToBeInvoicedIfZeroPrice = orderCheckSetting.OCS_ForceNotToBeInvoicedIfZeroPrice;
            SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = orderCheckSetting.OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice;
            SuggestUncheckInvoiceOnPriceItemWithZeroPrice = orderCheckSetting.OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice;
            OverrideVehicleTypeWhenChangingVehicle = orderCheckSetting.OCS_OverrideVehicleTypeWhenChangingVehicle;
            // Copied straight from the source with no zero check.
            REG_Id = orderCheckSetting.OCS_REG_Id;
            TRA_Id = orderCheckSetting.OCS_TRA_Id;
            PST_Id = orderCheckSetting.OCS_PST_Id;
            // Filled from OCS_GenerateFreightBillNumber, whose name differs from the property's.
            AutoFreightBillNumber = orderCheckSetting.OCS_GenerateFreightBillNumber;
            AutoCreatePackages = orderCheckSetting.OCS_AutoCreatePackages;
            AutoPackageIds = orderCheckSetting.OCS_AutoCreatePackages;
            ResourceMandatory = orderCheckSetting.OCS_ResourceMandatory;
            WarningMissingResource = orderCheckSetting.OCS_WarningMissingResource;
            WarningDuplicateFreightBill = orderCheckSetting.OCS_WarningDuplicateFreightBill;

            //hard coded definitions
            AddressSearch = true;
            // These are fixed: both address search switches become true and way points are
            // excluded, regardless of the source record.
            AddressHistorySearch = true;
            IncludeWayPointsInResult = false;
            // There is no source id to prefer here: all four address ids come from the office
            // named by OFF_Id, so they end up equal. Example: an office whose OFF_ADS_Id is 42
            // sets From, To, Consignor and Consignee all to 42. The lookup runs once per
            // assignment and needs the office to exist in the cache.
            ADS_Id_From = _cache.Offices.GetSingle(orderCheckSetting.OFF_Id).OFF_ADS_Id;
            ADS_Id_To = _cache.Offices.GetSingle(orderCheckSetting.OFF_Id).OFF_ADS_Id;
            ADS_Id_Consignor = _cache.Offices.GetSingle(orderCheckSetting.OFF_Id).OFF_ADS_Id;
            ADS_Id_Consignee = _cache.Offices.GetSingle(orderCheckSetting.OFF_Id).OFF_ADS_Id;
        }

        /// <summary>
        /// Loader for internet order settings: after Clear it turns on ApplyActions and
        /// ApplyPriceListHelper and copies the IOS_ fields for freight bill numbers, packages,
        /// notifications and date copying. The argument is read directly, so a null argument throws
        /// NullReferenceException at the first IOS_ read, after Clear and the two fixed assignments
        /// have run.
        /// </summary>
        public void LoadSettings(Common.CacheItems.SelectableItems.InternetOrderSetting internetOrderSetting)
        {
            Clear();
            // Both are set to true on every load of this kind; ApplyPriceListHelper starts true,
            // so its assignment raises nothing unless a caller had turned it off.
            ApplyActions = true;
            ApplyPriceListHelper = true;
            AutoFreightBillNumber = internetOrderSetting.IOS_GenerateFreightBillNumber;
            AutoCreatePackages = internetOrderSetting.IOS_CreatePackages;
            AutoPackageIds = internetOrderSetting.IOS_GeneratePackageId;
            LoadNotificationsOnWeb = internetOrderSetting.IOS_ShowNotification;
            CopySenderDateToOrderDate = internetOrderSetting.IOS_CopySenderDateToOrderDate;
            // Auto-property, so this change raises no notification.
            CopyCustomerToReferenceCustomer = internetOrderSetting.IOS_CopyCustomerToReferenceCustomer;
            // Fixed to true, as in the OrderSetting loader.
            IncludeWayPointsInResult = true;//not in InternetOrderSetting
            CopyOrderDateToAddresses = internetOrderSetting.IOS_CopyOrderDateToAddresses;
        }

        /// <summary>
        /// MemberwiseClone copies every field as it stands: value-type settings become independent,
        /// but the cache, the mandatory dictionary and the PropertyChanged handler list are shared
        /// references. Changing a bool on the copy leaves the original alone, whereas an entry
        /// added to MandatoryValues shows on both, and the copy's setters notify handlers that were
        /// attached to the original before the copy was made.
        /// </summary>
        public Settings ShallowCopy()
        {
            return (Settings)this.MemberwiseClone();
        }
    }
}
