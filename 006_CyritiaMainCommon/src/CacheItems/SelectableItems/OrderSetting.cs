/*
 * Wraps one cached order-setting record so it can be read and watched for changes. Each OSE_
 * property reads its value from the model held by the base class; the ID, name, default and active
 * flags instead read the inherited Id, Name, Default and Active members. Load copies a freshly
 * fetched model in through private setters, and each setter raises a change notification only when
 * its value really differs. PostLoadActions then drops the lazily built form flow and, if the
 * order tabs were already read, refills them. The other read-only properties resolve related data
 * through the shared cache on every read: form control names, and package, pod, dangerous goods
 * and price item settings, falling back to GetDefaultOrFirst when the stored ID is 0. A static
 * table maps order property names to form control names, and GetFormFlow uses it to find the
 * matching control in the form flow.
 */
using System.Collections.Generic;
using OrderSettingModel = Cyritia.Main.Model.Cache.OrderSetting;
using ResultContainer = Cyritia.Main.Model.Cache.ResultContainer;
using ICacheDataSource = Cyritia.Main.Server.Interfaces.ICache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems {

    /// <summary>
    /// The type argument ties the base class's _model field to the order-setting model type. Every
    /// setter below writes into that shared model object, and Load fills it in.
    /// </summary>
    public class OrderSetting : ImplementationV2.CacheItem<OrderSettingModel> {

        /// <summary>
        /// Used only by the FormFlow getter, which creates a new FormFlowInfo whenever _formFlow is
        /// null: on first read and again after each PostLoadActions.
        /// </summary>
        protected readonly Data.IFormFlowInfoFactory _formFlowInfoFactory;
        /// <summary>
        /// Used only in the constructors, once, to create the _orderTabs collection. Kept as a
        /// field so derived types can reach it.
        /// </summary>
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        /// <summary>
        /// Shared cache that serves the form control name lookups, the package, pod, dangerous
        /// goods and price item settings, and the order tabs. None of these results are stored here
        /// except the order tabs.
        /// </summary>
        protected readonly ICache _cache;
        /// <summary>
        /// Readonly, so OrderTabs hands out the same collection instance for the whole life of the
        /// item. LoadOrderTabs refreshes its contents through UpdateList rather than replacing it,
        /// so anything already bound to it keeps working.
        /// </summary>
        private readonly ObservableCollectionEx<DataItems.OrderTab> _orderTabs;
        /// <summary>
        /// Null means the form flow has not been built yet or was discarded by PostLoadActions. The
        /// next FormFlow read rebuilds it from the current OFF_Id and OSE_FOS_Id.
        /// </summary>
        private Data.FormFlowInfo _formFlow;
        /// <summary>
        /// Stays false until OrderTabs is first read, so items nobody opens never query the cache
        /// for tabs. Once true, PostLoadActions reloads the tabs right away instead of waiting for
        /// the next read.
        /// </summary>
        private bool _orderTabsLoaded;

        /// <summary>
        /// Backed by the inherited Id, not by _model, and Load fills it from model.Id. The change
        /// notification carries the name OSE_Id only. LoadOrderTabs passes this value to the cache
        /// to select the tabs of this setting.
        /// </summary>
        public int OSE_Id {
            get { return Id; }
            // Same pattern as every setter in this class: compare, write, notify only on a change.
            // If Load brings 5 while the property already holds 5, nothing is written or raised.
            // Going from 5 to 6 writes and raises once. Reloading an unchanged record is therefore
            // silent.
            private set {
                if (Id != value) {
                    Id = value;
                    OnPropertyChanged(nameof(OSE_Id));
                }
            }
        }

        /// <summary>
        /// FormFlow passes this ID, together with OFF_Id, to FormFlowInfo.Load. Changing it through
        /// Load does not rebuild an already built form flow. That happens only after
        /// PostLoadActions clears _formFlow.
        /// </summary>
        public int OSE_FOS_Id {
            get { return _model.OSE_FOS_Id; }
            private set {
                if (_model.OSE_FOS_Id != value) {
                    _model.OSE_FOS_Id = value;
                    OnPropertyChanged(nameof(OSE_FOS_Id));
                }
            }
        }

        /// <summary>
        /// Read by PriceItemSetting, where 0 means no explicit choice and selects GetDefaultOrFirst
        /// for the current OFF_Id. Any other value is looked up directly.
        /// </summary>
        public int OSE_PIS_Id {
            get { return _model.OSE_PIS_Id; }
            private set {
                if (_model.OSE_PIS_Id != value) {
                    _model.OSE_PIS_Id = value;
                    OnPropertyChanged(nameof(OSE_PIS_Id));
                }
            }
        }

        /// <summary>
        /// Read by PackageSetting. With 0 it uses GetDefaultOrFirst(OFF_Id); with, say, 12 it uses
        /// GetSingle(OFF_Id, 12, true). A stored 0 therefore still yields a package setting when
        /// the cache holds one for OFF_Id.
        /// </summary>
        public int OSE_PGS_Id {
            get { return _model.OSE_PGS_Id; }
            private set {
                if (_model.OSE_PGS_Id != value) {
                    _model.OSE_PGS_Id = value;
                    OnPropertyChanged(nameof(OSE_PGS_Id));
                }
            }
        }

        /// <summary>
        /// Read by PodSetting, with the same zero rule: 0 picks GetDefaultOrFirst, anything else
        /// picks that exact ID.
        /// </summary>
        public int OSE_POS_Id {
            get { return _model.OSE_POS_Id; }
            private set {
                if (_model.OSE_POS_Id != value) {
                    _model.OSE_POS_Id = value;
                    OnPropertyChanged(nameof(OSE_POS_Id));
                }
            }
        }

        /// <summary>
        /// Read by DangerousGoodsSetting, with the same zero rule as the other setting IDs.
        /// </summary>
        public int OSE_DGS_Id {
            get { return _model.OSE_DGS_Id; }
            private set {
                if (_model.OSE_DGS_Id != value) {
                    _model.OSE_DGS_Id = value;
                    OnPropertyChanged(nameof(OSE_DGS_Id));
                }
            }
        }

        /// <summary>
        /// OSE_SelectPayerFrom turns this ID into a control name on every read. This setter raises
        /// a notification only for OSE_FOC_Id_SelectPayerFrom, not for the derived name property.
        /// </summary>
        public int OSE_FOC_Id_SelectPayerFrom {
            get { return _model.OSE_FOC_Id_SelectPayerFrom; }
            private set {
                if (_model.OSE_FOC_Id_SelectPayerFrom != value) {
                    _model.OSE_FOC_Id_SelectPayerFrom = value;
                    OnPropertyChanged(nameof(OSE_FOC_Id_SelectPayerFrom));
                }
            }
        }

        /// <summary>
        /// Resolved on demand by OSE_SelectPayerTo through the form control cache, scoped by
        /// OFF_Id.
        /// </summary>
        public int OSE_FOC_Id_SelectPayerTo {
            get { return _model.OSE_FOC_Id_SelectPayerTo; }
            private set {
                if (_model.OSE_FOC_Id_SelectPayerTo != value) {
                    _model.OSE_FOC_Id_SelectPayerTo = value;
                    OnPropertyChanged(nameof(OSE_FOC_Id_SelectPayerTo));
                }
            }
        }

        /// <summary>
        /// Resolved on demand by OSE_SelectPayerOther in the same way as the other payer IDs.
        /// </summary>
        public int OSE_FOC_Id_SelectPayerOther {
            get { return _model.OSE_FOC_Id_SelectPayerOther; }
            private set {
                if (_model.OSE_FOC_Id_SelectPayerOther != value) {
                    _model.OSE_FOC_Id_SelectPayerOther = value;
                    OnPropertyChanged(nameof(OSE_FOC_Id_SelectPayerOther));
                }
            }
        }

        /// <summary>
        /// Resolved on demand by OSE_SelectPayerAutomatic in the same way as the other payer IDs.
        /// </summary>
        public int OSE_FOC_Id_SelectPayerAutomatic {
            get { return _model.OSE_FOC_Id_SelectPayerAutomatic; }
            private set {
                if (_model.OSE_FOC_Id_SelectPayerAutomatic != value) {
                    _model.OSE_FOC_Id_SelectPayerAutomatic = value;
                    OnPropertyChanged(nameof(OSE_FOC_Id_SelectPayerAutomatic));
                }
            }
        }

        /// <summary>
        /// Resolved by OSE_CopyDelivery. That getter uses GetSingle and the control's
        /// FOC_ControlName rather than GetName, and yields an empty string when no control comes
        /// back.
        /// </summary>
        public int OSE_FOC_Id_CopyDelivery {
            get { return _model.OSE_FOC_Id_CopyDelivery; }
            private set {
                if (_model.OSE_FOC_Id_CopyDelivery != value) {
                    _model.OSE_FOC_Id_CopyDelivery = value;
                    OnPropertyChanged(nameof(OSE_FOC_Id_CopyDelivery));
                }
            }
        }

        /// <summary>
        /// Stored and exposed only; nothing in this class resolves it. Unlike the package or pod
        /// IDs, a 0 here gets no default fallback from this class.
        /// </summary>
        public int OSE_PST_Id {
            get { return _model.OSE_PST_Id; }
            private set {
                if (_model.OSE_PST_Id != value) {
                    _model.OSE_PST_Id = value;
                    OnPropertyChanged(nameof(OSE_PST_Id));
                }
            }
        }

        /// <summary>
        /// Stored and exposed only; no lookup or zero fallback happens here.
        /// </summary>
        public int OSE_REG_Id {
            get { return _model.OSE_REG_Id; }
            private set {
                if (_model.OSE_REG_Id != value) {
                    _model.OSE_REG_Id = value;
                    OnPropertyChanged(nameof(OSE_REG_Id));
                }
            }
        }

        /// <summary>
        /// Stored and exposed only; no lookup or zero fallback happens here.
        /// </summary>
        public int OSE_TRA_Id {
            get { return _model.OSE_TRA_Id; }
            private set {
                if (_model.OSE_TRA_Id != value) {
                    _model.OSE_TRA_Id = value;
                    OnPropertyChanged(nameof(OSE_TRA_Id));
                }
            }
        }

        /// <summary>
        /// First of five address IDs that are only stored and exposed. Nothing in this class
        /// resolves them or treats 0 specially.
        /// </summary>
        public int OSE_ADS_Id_From {
            get { return _model.OSE_ADS_Id_From; }
            private set {
                if (_model.OSE_ADS_Id_From != value) {
                    _model.OSE_ADS_Id_From = value;
                    OnPropertyChanged(nameof(OSE_ADS_Id_From));
                }
            }
        }

        public int OSE_ADS_Id_To {
            get { return _model.OSE_ADS_Id_To; }
            private set {
                if (_model.OSE_ADS_Id_To != value) {
                    _model.OSE_ADS_Id_To = value;
                    OnPropertyChanged(nameof(OSE_ADS_Id_To));
                }
            }
        }

        public int OSE_ADS_Id_Consignor {
            get { return _model.OSE_ADS_Id_Consignor; }
            private set {
                if (_model.OSE_ADS_Id_Consignor != value) {
                    _model.OSE_ADS_Id_Consignor = value;
                    OnPropertyChanged(nameof(OSE_ADS_Id_Consignor));
                }
            }
        }

        public int OSE_ADS_Id_Consignee {
            get { return _model.OSE_ADS_Id_Consignee; }
            private set {
                if (_model.OSE_ADS_Id_Consignee != value) {
                    _model.OSE_ADS_Id_Consignee = value;
                    OnPropertyChanged(nameof(OSE_ADS_Id_Consignee));
                }
            }
        }

        /// <summary>
        /// Last of the address IDs; copied by Load like the rest, with no range check.
        /// </summary>
        public int OSE_ADS_Id_AddressList {
            get { return _model.OSE_ADS_Id_AddressList; }
            private set {
                if (_model.OSE_ADS_Id_AddressList != value) {
                    _model.OSE_ADS_Id_AddressList = value;
                    OnPropertyChanged(nameof(OSE_ADS_Id_AddressList));
                }
            }
        }

        /// <summary>
        /// Plain bool flags start here. Each is copied from the model as is, and a notification
        /// goes out only when the flag flips.
        /// </summary>
        public bool OSE_ApplyRules {
            get { return _model.OSE_ApplyRules; }
            private set {
                if (_model.OSE_ApplyRules != value) {
                    _model.OSE_ApplyRules = value;
                    OnPropertyChanged(nameof(OSE_ApplyRules));
                }
            }
        }

        public bool OSE_CopyPreviousCustomerCodes {
            get { return _model.OSE_CopyPreviousCustomerCodes; }
            private set {
                if (_model.OSE_CopyPreviousCustomerCodes != value) {
                    _model.OSE_CopyPreviousCustomerCodes = value;
                    OnPropertyChanged(nameof(OSE_CopyPreviousCustomerCodes));
                }
            }
        }

        public bool OSE_SaveAfterAllMajorStops {
            get { return _model.OSE_SaveAfterAllMajorStops; }
            private set {
                if (_model.OSE_SaveAfterAllMajorStops != value) {
                    _model.OSE_SaveAfterAllMajorStops = value;
                    OnPropertyChanged(nameof(OSE_SaveAfterAllMajorStops));
                }
            }
        }

        public bool OSE_CopySenderReferenceDateToOrderDate {
            get { return _model.OSE_CopySenderReferenceDateToOrderDate; }
            private set {
                if (_model.OSE_CopySenderReferenceDateToOrderDate != value) {
                    _model.OSE_CopySenderReferenceDateToOrderDate = value;
                    OnPropertyChanged(nameof(OSE_CopySenderReferenceDateToOrderDate));
                }
            }
        }

        public bool OSE_CopyOrderDateToAddresses {
            get { return _model.OSE_CopyOrderDateToAddresses; }
            private set {
                if (_model.OSE_CopyOrderDateToAddresses != value) {
                    _model.OSE_CopyOrderDateToAddresses = value;
                    OnPropertyChanged(nameof(OSE_CopyOrderDateToAddresses));
                }
            }
        }

        public bool OSE_CopySenderDateToOrderDate {
            get { return _model.OSE_CopySenderDateToOrderDate; }
            private set {
                if (_model.OSE_CopySenderDateToOrderDate != value) {
                    _model.OSE_CopySenderDateToOrderDate = value;
                    OnPropertyChanged(nameof(OSE_CopySenderDateToOrderDate));
                }
            }
        }

        public bool OSE_CopyReceiverDateToOrderDate {
            get { return _model.OSE_CopyReceiverDateToOrderDate; }
            private set {
                if (_model.OSE_CopyReceiverDateToOrderDate != value) {
                    _model.OSE_CopyReceiverDateToOrderDate = value;
                    OnPropertyChanged(nameof(OSE_CopyReceiverDateToOrderDate));
                }
            }
        }

        public bool OSE_SetTimeByOpeningHours {
            get { return _model.OSE_SetTimeByOpeningHours; }
            private set {
                if (_model.OSE_SetTimeByOpeningHours != value) {
                    _model.OSE_SetTimeByOpeningHours = value;
                    OnPropertyChanged(nameof(OSE_SetTimeByOpeningHours));
                }
            }
        }

        public bool OSE_SetDateByNextOpeningHours {
            get { return _model.OSE_SetDateByNextOpeningHours; }
            private set {
                if (_model.OSE_SetDateByNextOpeningHours != value) {
                    _model.OSE_SetDateByNextOpeningHours = value;
                    OnPropertyChanged(nameof(OSE_SetDateByNextOpeningHours));
                }
            }
        }

        /// <summary>
        /// An int among the bool flags. No range is enforced, so a negative or very large day count
        /// is stored as it comes from the model.
        /// </summary>
        public int OSE_SetDateByNextOpeningHoursExtraDays {
            get { return _model.OSE_SetDateByNextOpeningHoursExtraDays; }
            private set {
                if (_model.OSE_SetDateByNextOpeningHoursExtraDays != value) {
                    _model.OSE_SetDateByNextOpeningHoursExtraDays = value;
                    OnPropertyChanged(nameof(OSE_SetDateByNextOpeningHoursExtraDays));
                }
            }
        }

        /// <summary>
        /// Stored and exposed only. Nothing in this class reads it to change a time.
        /// </summary>
        public bool OSE_CurrentTimeEarliestAutoDispatchTime {
            get { return _model.OSE_CurrentTimeEarliestAutoDispatchTime; }
            private set {
                if (_model.OSE_CurrentTimeEarliestAutoDispatchTime != value) {
                    _model.OSE_CurrentTimeEarliestAutoDispatchTime = value;
                    OnPropertyChanged(nameof(OSE_CurrentTimeEarliestAutoDispatchTime));
                }
            }
        }

        public bool OSE_SaveNewAddressesOnSave {
            get { return _model.OSE_SaveNewAddressesOnSave; }
            private set {
                if (_model.OSE_SaveNewAddressesOnSave != value) {
                    _model.OSE_SaveNewAddressesOnSave = value;
                    OnPropertyChanged(nameof(OSE_SaveNewAddressesOnSave));
                }
            }
        }

        /// <summary>
        /// One of four search flags that are only carried through. The search itself is done by
        /// whoever reads them.
        /// </summary>
        public bool OSE_SearchOnFreightBillNumber {
            get { return _model.OSE_SearchOnFreightBillNumber; }
            private set {
                if (_model.OSE_SearchOnFreightBillNumber != value) {
                    _model.OSE_SearchOnFreightBillNumber = value;
                    OnPropertyChanged(nameof(OSE_SearchOnFreightBillNumber));
                }
            }
        }

        public bool OSE_SearchOnSenderReference {
            get { return _model.OSE_SearchOnSenderReference; }
            private set {
                if (_model.OSE_SearchOnSenderReference != value) {
                    _model.OSE_SearchOnSenderReference = value;
                    OnPropertyChanged(nameof(OSE_SearchOnSenderReference));
                }
            }
        }

        public bool OSE_SearchOnReceiverReference {
            get { return _model.OSE_SearchOnReceiverReference; }
            private set {
                if (_model.OSE_SearchOnReceiverReference != value) {
                    _model.OSE_SearchOnReceiverReference = value;
                    OnPropertyChanged(nameof(OSE_SearchOnReceiverReference));
                }
            }
        }

        public bool OSE_SearchOnLoadSingleResult {
            get { return _model.OSE_SearchOnLoadSingleResult; }
            private set {
                if (_model.OSE_SearchOnLoadSingleResult != value) {
                    _model.OSE_SearchOnLoadSingleResult = value;
                    OnPropertyChanged(nameof(OSE_SearchOnLoadSingleResult));
                }
            }
        }

        public bool OSE_ValidateOnCalculatedWeight {
            get { return _model.OSE_ValidateOnCalculatedWeight; }
            private set {
                if (_model.OSE_ValidateOnCalculatedWeight != value) {
                    _model.OSE_ValidateOnCalculatedWeight = value;
                    OnPropertyChanged(nameof(OSE_ValidateOnCalculatedWeight));
                }
            }
        }

        /// <summary>
        /// Address search flags are copied one by one in Load, so each one can raise its own
        /// notification.
        /// </summary>
        public bool OSE_AddressSearch {
            get { return _model.OSE_AddressSearch; }
            private set {
                if (_model.OSE_AddressSearch != value) {
                    _model.OSE_AddressSearch = value;
                    OnPropertyChanged(nameof(OSE_AddressSearch));
                }
            }
        }

        public bool OSE_AddressHistorySearch {
            get { return _model.OSE_AddressHistorySearch; }
            private set {
                if (_model.OSE_AddressHistorySearch != value) {
                    _model.OSE_AddressHistorySearch = value;
                    OnPropertyChanged(nameof(OSE_AddressHistorySearch));
                }
            }
        }

        public bool OSE_AddressSkipCustomerCode {
            get { return _model.OSE_AddressSkipCustomerCode; }
            private set {
                if (_model.OSE_AddressSkipCustomerCode != value) {
                    _model.OSE_AddressSkipCustomerCode = value;
                    OnPropertyChanged(nameof(OSE_AddressSkipCustomerCode));
                }
            }
        }

        /// <summary>
        /// Start of the resource flags. Like every flag here, the class only stores them and raises
        /// notifications.
        /// </summary>
        public bool OSE_CalculateResourcePrices {
            get { return _model.OSE_CalculateResourcePrices; }
            private set {
                if (_model.OSE_CalculateResourcePrices != value) {
                    _model.OSE_CalculateResourcePrices = value;
                    OnPropertyChanged(nameof(OSE_CalculateResourcePrices));
                }
            }
        }

        public bool OSE_ResourceShowSecondary {
            get { return _model.OSE_ResourceShowSecondary; }
            private set {
                if (_model.OSE_ResourceShowSecondary != value) {
                    _model.OSE_ResourceShowSecondary = value;
                    OnPropertyChanged(nameof(OSE_ResourceShowSecondary));
                }
            }
        }

        public bool OSE_ResourceShowTrailer {
            get { return _model.OSE_ResourceShowTrailer; }
            private set {
                if (_model.OSE_ResourceShowTrailer != value) {
                    _model.OSE_ResourceShowTrailer = value;
                    OnPropertyChanged(nameof(OSE_ResourceShowTrailer));
                }
            }
        }

        public bool OSE_ResourceShowDirectDispatch {
            get { return _model.OSE_ResourceShowDirectDispatch; }
            private set {
                if (_model.OSE_ResourceShowDirectDispatch != value) {
                    _model.OSE_ResourceShowDirectDispatch = value;
                    OnPropertyChanged(nameof(OSE_ResourceShowDirectDispatch));
                }
            }
        }

        public bool OSE_ResourceShowShipmentPercentage {
            get { return _model.OSE_ResourceShowShipmentPercentage; }
            private set {
                if (_model.OSE_ResourceShowShipmentPercentage != value) {
                    _model.OSE_ResourceShowShipmentPercentage = value;
                    OnPropertyChanged(nameof(OSE_ResourceShowShipmentPercentage));
                }
            }
        }

        public bool OSE_ResourceShowCreditingUnitPercentage {
            get { return _model.OSE_ResourceShowCreditingUnitPercentage; }
            private set {
                if (_model.OSE_ResourceShowCreditingUnitPercentage != value) {
                    _model.OSE_ResourceShowCreditingUnitPercentage = value;
                    OnPropertyChanged(nameof(OSE_ResourceShowCreditingUnitPercentage));
                }
            }
        }

        public bool OSE_ResourceShowCreditingUnitResource {
            get { return _model.OSE_ResourceShowCreditingUnitResource; }
            private set {
                if (_model.OSE_ResourceShowCreditingUnitResource != value) {
                    _model.OSE_ResourceShowCreditingUnitResource = value;
                    OnPropertyChanged(nameof(OSE_ResourceShowCreditingUnitResource));
                }
            }
        }

        public bool OSE_ResourceMajorStopSecondary {
            get { return _model.OSE_ResourceMajorStopSecondary; }
            private set {
                if (_model.OSE_ResourceMajorStopSecondary != value) {
                    _model.OSE_ResourceMajorStopSecondary = value;
                    OnPropertyChanged(nameof(OSE_ResourceMajorStopSecondary));
                }
            }
        }

        public bool OSE_ResourceMajorStopShipmentPercentage {
            get { return _model.OSE_ResourceMajorStopShipmentPercentage; }
            private set {
                if (_model.OSE_ResourceMajorStopShipmentPercentage != value) {
                    _model.OSE_ResourceMajorStopShipmentPercentage = value;
                    OnPropertyChanged(nameof(OSE_ResourceMajorStopShipmentPercentage));
                }
            }
        }

        public bool OSE_ResourceMajorStopCreditingUnitPercentage {
            get { return _model.OSE_ResourceMajorStopCreditingUnitPercentage; }
            private set {
                if (_model.OSE_ResourceMajorStopCreditingUnitPercentage != value) {
                    _model.OSE_ResourceMajorStopCreditingUnitPercentage = value;
                    OnPropertyChanged(nameof(OSE_ResourceMajorStopCreditingUnitPercentage));
                }
            }
        }

        public bool OSE_ResourceMajorStopCreditingUnitResource {
            get { return _model.OSE_ResourceMajorStopCreditingUnitResource; }
            private set {
                if (_model.OSE_ResourceMajorStopCreditingUnitResource != value) {
                    _model.OSE_ResourceMajorStopCreditingUnitResource = value;
                    OnPropertyChanged(nameof(OSE_ResourceMajorStopCreditingUnitResource));
                }
            }
        }

        /// <summary>
        /// Copy-order flags are only stored here; the copy logic lives elsewhere.
        /// </summary>
        public bool OSE_DeleteResourceWhenCopyOrder {
            get { return _model.OSE_DeleteResourceWhenCopyOrder; }
            private set {
                if (_model.OSE_DeleteResourceWhenCopyOrder != value) {
                    _model.OSE_DeleteResourceWhenCopyOrder = value;
                    OnPropertyChanged(nameof(OSE_DeleteResourceWhenCopyOrder));
                }
            }
        }

        public bool OSE_CopyResourceToCreditUnits {
            get { return _model.OSE_CopyResourceToCreditUnits; }
            private set {
                if (_model.OSE_CopyResourceToCreditUnits != value) {
                    _model.OSE_CopyResourceToCreditUnits = value;
                    OnPropertyChanged(nameof(OSE_CopyResourceToCreditUnits));
                }
            }
        }

        public bool OSE_EditCustomerReference {
            get { return _model.OSE_EditCustomerReference; }
            private set {
                if (_model.OSE_EditCustomerReference != value) {
                    _model.OSE_EditCustomerReference = value;
                    OnPropertyChanged(nameof(OSE_EditCustomerReference));
                }
            }
        }

        public bool OSE_EditCustomerProject {
            get { return _model.OSE_EditCustomerProject; }
            private set {
                if (_model.OSE_EditCustomerProject != value) {
                    _model.OSE_EditCustomerProject = value;
                    OnPropertyChanged(nameof(OSE_EditCustomerProject));
                }
            }
        }

        public bool OSE_QuestionWhenChangingTimes {
            get { return _model.OSE_QuestionWhenChangingTimes; }
            private set {
                if (_model.OSE_QuestionWhenChangingTimes != value) {
                    _model.OSE_QuestionWhenChangingTimes = value;
                    OnPropertyChanged(nameof(OSE_QuestionWhenChangingTimes));
                }
            }
        }

        public bool OSE_PropagateTimeChanges {
            get { return _model.OSE_PropagateTimeChanges; }
            private set {
                if (_model.OSE_PropagateTimeChanges != value) {
                    _model.OSE_PropagateTimeChanges = value;
                    OnPropertyChanged(nameof(OSE_PropagateTimeChanges));
                }
            }
        }

        public bool OSE_LoadCustomerAsSender {
            get { return _model.OSE_LoadCustomerAsSender; }
            private set {
                if (_model.OSE_LoadCustomerAsSender != value) {
                    _model.OSE_LoadCustomerAsSender = value;
                    OnPropertyChanged(nameof(OSE_LoadCustomerAsSender));
                }
            }
        }

        public bool OSE_LoadCustomerProjectAsSender {
            get { return _model.OSE_LoadCustomerProjectAsSender; }
            private set {
                if (_model.OSE_LoadCustomerProjectAsSender != value) {
                    _model.OSE_LoadCustomerProjectAsSender = value;
                    OnPropertyChanged(nameof(OSE_LoadCustomerProjectAsSender));
                }
            }
        }

        public bool OSE_ApplyDefaultRegionToOrderPageFilter {
            get { return _model.OSE_ApplyDefaultRegionToOrderPageFilter; }
            private set {
                if (_model.OSE_ApplyDefaultRegionToOrderPageFilter != value) {
                    _model.OSE_ApplyDefaultRegionToOrderPageFilter = value;
                    OnPropertyChanged(nameof(OSE_ApplyDefaultRegionToOrderPageFilter));
                }
            }
        }

        /// <summary>
        /// Nullable flags start here and have three states. The lifted != treats null and false as
        /// different, so null to false raises a notification while false to false does not. Load
        /// copies null as null, without mapping it to false.
        /// </summary>
        public bool? OSE_ValidOrder {
            get { return _model.OSE_ValidOrder; }
            private set {
                if (_model.OSE_ValidOrder != value) {
                    _model.OSE_ValidOrder = value;
                    OnPropertyChanged(nameof(OSE_ValidOrder));
                }
            }
        }

        public bool? OSE_ReadyForInvoicing {
            get { return _model.OSE_ReadyForInvoicing; }
            private set {
                if (_model.OSE_ReadyForInvoicing != value) {
                    _model.OSE_ReadyForInvoicing = value;
                    OnPropertyChanged(nameof(OSE_ReadyForInvoicing));
                }
            }
        }

        public bool? OSE_NotToBeInvoiced {
            get { return _model.OSE_NotToBeInvoiced; }
            private set {
                if (_model.OSE_NotToBeInvoiced != value) {
                    _model.OSE_NotToBeInvoiced = value;
                    OnPropertyChanged(nameof(OSE_NotToBeInvoiced));
                }
            }
        }

        public bool? OSE_NotToBeCredited {
            get { return _model.OSE_NotToBeCredited; }
            private set {
                if (_model.OSE_NotToBeCredited != value) {
                    _model.OSE_NotToBeCredited = value;
                    OnPropertyChanged(nameof(OSE_NotToBeCredited));
                }
            }
        }

        public bool? OSE_IncludeInStatistics {
            get { return _model.OSE_IncludeInStatistics; }
            private set {
                if (_model.OSE_IncludeInStatistics != value) {
                    _model.OSE_IncludeInStatistics = value;
                    OnPropertyChanged(nameof(OSE_IncludeInStatistics));
                }
            }
        }

        public bool? OSE_HideUntilScanned {
            get { return _model.OSE_HideUntilScanned; }
            private set {
                if (_model.OSE_HideUntilScanned != value) {
                    _model.OSE_HideUntilScanned = value;
                    OnPropertyChanged(nameof(OSE_HideUntilScanned));
                }
            }
        }

        public bool? OSE_ResetOrderDateOnScan {
            get { return _model.OSE_ResetOrderDateOnScan; }
            private set {
                if (_model.OSE_ResetOrderDateOnScan != value) {
                    _model.OSE_ResetOrderDateOnScan = value;
                    OnPropertyChanged(nameof(OSE_ResetOrderDateOnScan));
                }
            }
        }

        public bool? OSE_ConsolidateOnInScan {
            get { return _model.OSE_ConsolidateOnInScan; }
            private set {
                if (_model.OSE_ConsolidateOnInScan != value) {
                    _model.OSE_ConsolidateOnInScan = value;
                    OnPropertyChanged(nameof(OSE_ConsolidateOnInScan));
                }
            }
        }

        public bool? OSE_DoNotExpectPOD {
            get { return _model.OSE_DoNotExpectPOD; }
            private set {
                if (_model.OSE_DoNotExpectPOD != value) {
                    _model.OSE_DoNotExpectPOD = value;
                    OnPropertyChanged(nameof(OSE_DoNotExpectPOD));
                }
            }
        }

        public bool? OSE_NoEDIExportToTerminal {
            get { return _model.OSE_NoEDIExportToTerminal; }
            private set {
                if (_model.OSE_NoEDIExportToTerminal != value) {
                    _model.OSE_NoEDIExportToTerminal = value;
                    OnPropertyChanged(nameof(OSE_NoEDIExportToTerminal));
                }
            }
        }

        /// <summary>
        /// The nullable Keep flags follow the same three-state rule. A null in the model stays null
        /// here.
        /// </summary>
        public bool? OSE_KeepReadyForInvoicing {
            get { return _model.OSE_KeepReadyForInvoicing; }
            private set {
                if (_model.OSE_KeepReadyForInvoicing != value) {
                    _model.OSE_KeepReadyForInvoicing = value;
                    OnPropertyChanged(nameof(OSE_KeepReadyForInvoicing));
                }
            }
        }

        public bool? OSE_KeepValidOrder {
            get { return _model.OSE_KeepValidOrder; }
            private set {
                if (_model.OSE_KeepValidOrder != value) {
                    _model.OSE_KeepValidOrder = value;
                    OnPropertyChanged(nameof(OSE_KeepValidOrder));
                }
            }
        }

        public bool? OSE_KeepNotToBeInvoiced {
            get { return _model.OSE_KeepNotToBeInvoiced; }
            private set {
                if (_model.OSE_KeepNotToBeInvoiced != value) {
                    _model.OSE_KeepNotToBeInvoiced = value;
                    OnPropertyChanged(nameof(OSE_KeepNotToBeInvoiced));
                }
            }
        }

        public bool? OSE_KeepNotToBeCredited {
            get { return _model.OSE_KeepNotToBeCredited; }
            private set {
                if (_model.OSE_KeepNotToBeCredited != value) {
                    _model.OSE_KeepNotToBeCredited = value;
                    OnPropertyChanged(nameof(OSE_KeepNotToBeCredited));
                }
            }
        }

        public bool? OSE_KeepIncludeInStatistics {
            get { return _model.OSE_KeepIncludeInStatistics; }
            private set {
                if (_model.OSE_KeepIncludeInStatistics != value) {
                    _model.OSE_KeepIncludeInStatistics = value;
                    OnPropertyChanged(nameof(OSE_KeepIncludeInStatistics));
                }
            }
        }

        public bool? OSE_KeepHideUntilScanned {
            get { return _model.OSE_KeepHideUntilScanned; }
            private set {
                if (_model.OSE_KeepHideUntilScanned != value) {
                    _model.OSE_KeepHideUntilScanned = value;
                    OnPropertyChanged(nameof(OSE_KeepHideUntilScanned));
                }
            }
        }

        public bool? OSE_KeepResetOrderDateOnScan {
            get { return _model.OSE_KeepResetOrderDateOnScan; }
            private set {
                if (_model.OSE_KeepResetOrderDateOnScan != value) {
                    _model.OSE_KeepResetOrderDateOnScan = value;
                    OnPropertyChanged(nameof(OSE_KeepResetOrderDateOnScan));
                }
            }
        }

        public bool? OSE_KeepConsolidateOnInScan {
            get { return _model.OSE_KeepConsolidateOnInScan; }
            private set {
                if (_model.OSE_KeepConsolidateOnInScan != value) {
                    _model.OSE_KeepConsolidateOnInScan = value;
                    OnPropertyChanged(nameof(OSE_KeepConsolidateOnInScan));
                }
            }
        }

        public bool? OSE_KeepDoNotExpectPOD {
            get { return _model.OSE_KeepDoNotExpectPOD; }
            private set {
                if (_model.OSE_KeepDoNotExpectPOD != value) {
                    _model.OSE_KeepDoNotExpectPOD = value;
                    OnPropertyChanged(nameof(OSE_KeepDoNotExpectPOD));
                }
            }
        }

        public bool? OSE_KeepNoEDIExportToTerminal {
            get { return _model.OSE_KeepNoEDIExportToTerminal; }
            private set {
                if (_model.OSE_KeepNoEDIExportToTerminal != value) {
                    _model.OSE_KeepNoEDIExportToTerminal = value;
                    OnPropertyChanged(nameof(OSE_KeepNoEDIExportToTerminal));
                }
            }
        }

        /// <summary>
        /// Spelled OSE_KeepFreigtBill in both the model and the change notification. Bindings must
        /// use this exact name to match.
        /// </summary>
        public bool? OSE_KeepFreigtBill {
            get { return _model.OSE_KeepFreigtBill; }
            private set {
                if (_model.OSE_KeepFreigtBill != value) {
                    _model.OSE_KeepFreigtBill = value;
                    OnPropertyChanged(nameof(OSE_KeepFreigtBill));
                }
            }
        }

        public bool? OSE_KeepSendersRef {
            get { return _model.OSE_KeepSendersRef; }
            private set {
                if (_model.OSE_KeepSendersRef != value) {
                    _model.OSE_KeepSendersRef = value;
                    OnPropertyChanged(nameof(OSE_KeepSendersRef));
                }
            }
        }

        public bool? OSE_KeepReceiversRef {
            get { return _model.OSE_KeepReceiversRef; }
            private set {
                if (_model.OSE_KeepReceiversRef != value) {
                    _model.OSE_KeepReceiversRef = value;
                    OnPropertyChanged(nameof(OSE_KeepReceiversRef));
                }
            }
        }

        public bool? OSE_KeepSendersInfo {
            get { return _model.OSE_KeepSendersInfo; }
            private set {
                if (_model.OSE_KeepSendersInfo != value) {
                    _model.OSE_KeepSendersInfo = value;
                    OnPropertyChanged(nameof(OSE_KeepSendersInfo));
                }
            }
        }

        public bool? OSE_KeepReceiversInfo {
            get { return _model.OSE_KeepReceiversInfo; }
            private set {
                if (_model.OSE_KeepReceiversInfo != value) {
                    _model.OSE_KeepReceiversInfo = value;
                    OnPropertyChanged(nameof(OSE_KeepReceiversInfo));
                }
            }
        }

        public bool? OSE_KeepGoodsType {
            get { return _model.OSE_KeepGoodsType; }
            private set {
                if (_model.OSE_KeepGoodsType != value) {
                    _model.OSE_KeepGoodsType = value;
                    OnPropertyChanged(nameof(OSE_KeepGoodsType));
                }
            }
        }

        public bool? OSE_KeepRegion {
            get { return _model.OSE_KeepRegion; }
            private set {
                if (_model.OSE_KeepRegion != value) {
                    _model.OSE_KeepRegion = value;
                    OnPropertyChanged(nameof(OSE_KeepRegion));
                }
            }
        }

        public bool? OSE_KeepTrail {
            get { return _model.OSE_KeepTrail; }
            private set {
                if (_model.OSE_KeepTrail != value) {
                    _model.OSE_KeepTrail = value;
                    OnPropertyChanged(nameof(OSE_KeepTrail));
                }
            }
        }

        public bool? OSE_KeepLooseItems {
            get { return _model.OSE_KeepLooseItems; }
            private set {
                if (_model.OSE_KeepLooseItems != value) {
                    _model.OSE_KeepLooseItems = value;
                    OnPropertyChanged(nameof(OSE_KeepLooseItems));
                }
            }
        }

        /// <summary>
        /// Five numbered Keep flags, one per extra ID, each copied separately in Load.
        /// </summary>
        public bool? OSE_KeepExtraId1 {
            get { return _model.OSE_KeepExtraId1; }
            private set {
                if (_model.OSE_KeepExtraId1 != value) {
                    _model.OSE_KeepExtraId1 = value;
                    OnPropertyChanged(nameof(OSE_KeepExtraId1));
                }
            }
        }

        public bool? OSE_KeepExtraId2 {
            get { return _model.OSE_KeepExtraId2; }
            private set {
                if (_model.OSE_KeepExtraId2 != value) {
                    _model.OSE_KeepExtraId2 = value;
                    OnPropertyChanged(nameof(OSE_KeepExtraId2));
                }
            }
        }

        public bool? OSE_KeepExtraId3 {
            get { return _model.OSE_KeepExtraId3; }
            private set {
                if (_model.OSE_KeepExtraId3 != value) {
                    _model.OSE_KeepExtraId3 = value;
                    OnPropertyChanged(nameof(OSE_KeepExtraId3));
                }
            }
        }

        public bool? OSE_KeepExtraId4 {
            get { return _model.OSE_KeepExtraId4; }
            private set {
                if (_model.OSE_KeepExtraId4 != value) {
                    _model.OSE_KeepExtraId4 = value;
                    OnPropertyChanged(nameof(OSE_KeepExtraId4));
                }
            }
        }

        public bool? OSE_KeepExtraId5 {
            get { return _model.OSE_KeepExtraId5; }
            private set {
                if (_model.OSE_KeepExtraId5 != value) {
                    _model.OSE_KeepExtraId5 = value;
                    OnPropertyChanged(nameof(OSE_KeepExtraId5));
                }
            }
        }

        /// <summary>
        /// Plain bool although its name starts with Keep like the nullable flags above. It cannot
        /// hold null, so the model value is always true or false.
        /// </summary>
        public bool OSE_KeepOrderDateWhenCopyOrder {
            get { return _model.OSE_KeepOrderDateWhenCopyOrder; }
            private set {
                if (_model.OSE_KeepOrderDateWhenCopyOrder != value) {
                    _model.OSE_KeepOrderDateWhenCopyOrder = value;
                    OnPropertyChanged(nameof(OSE_KeepOrderDateWhenCopyOrder));
                }
            }
        }

        public bool OSE_KeepCustomerReference {
            get { return _model.OSE_KeepCustomerReference; }
            private set {
                if (_model.OSE_KeepCustomerReference != value) {
                    _model.OSE_KeepCustomerReference = value;
                    OnPropertyChanged(nameof(OSE_KeepCustomerReference));
                }
            }
        }

        /// <summary>
        /// Plain bool, like the other Keep flags from OSE_KeepOrderDateWhenCopyOrder on.
        /// </summary>
        public bool OSE_KeepOrderDate {
            get { return _model.OSE_KeepOrderDate; }
            private set {
                if (_model.OSE_KeepOrderDate != value) {
                    _model.OSE_KeepOrderDate = value;
                    OnPropertyChanged(nameof(OSE_KeepOrderDate));
                }
            }
        }

        public bool OSE_KeepSendersReferenceDate {
            get { return _model.OSE_KeepSendersReferenceDate; }
            private set {
                if (_model.OSE_KeepSendersReferenceDate != value) {
                    _model.OSE_KeepSendersReferenceDate = value;
                    OnPropertyChanged(nameof(OSE_KeepSendersReferenceDate));
                }
            }
        }

        public bool OSE_OverrideVehicleTypeWhenChangingVehicle {
            get { return _model.OSE_OverrideVehicleTypeWhenChangingVehicle; }
            private set {
                if (_model.OSE_OverrideVehicleTypeWhenChangingVehicle != value) {
                    _model.OSE_OverrideVehicleTypeWhenChangingVehicle = value;
                    OnPropertyChanged(nameof(OSE_OverrideVehicleTypeWhenChangingVehicle));
                }
            }
        }

        public bool OSE_ForceManualResourcePriceIfManualPrice {
            get { return _model.OSE_ForceManualResourcePriceIfManualPrice; }
            private set {
                if (_model.OSE_ForceManualResourcePriceIfManualPrice != value) {
                    _model.OSE_ForceManualResourcePriceIfManualPrice = value;
                    OnPropertyChanged(nameof(OSE_ForceManualResourcePriceIfManualPrice));
                }
            }
        }

        public bool OSE_ShowPriceCustomerCurrency {
            get { return _model.OSE_ShowPriceCustomerCurrency; }
            private set {
                if (_model.OSE_ShowPriceCustomerCurrency != value) {
                    _model.OSE_ShowPriceCustomerCurrency = value;
                    OnPropertyChanged(nameof(OSE_ShowPriceCustomerCurrency));
                }
            }
        }

        public bool OSE_WarningVehicleExceedsCapacity {
            get { return _model.OSE_WarningVehicleExceedsCapacity; }
            private set {
                if (_model.OSE_WarningVehicleExceedsCapacity != value) {
                    _model.OSE_WarningVehicleExceedsCapacity = value;
                    OnPropertyChanged(nameof(OSE_WarningVehicleExceedsCapacity));
                }
            }
        }

        public bool OSE_WarningRouteExceedsCapacity {
            get { return _model.OSE_WarningRouteExceedsCapacity; }
            private set {
                if (_model.OSE_WarningRouteExceedsCapacity != value) {
                    _model.OSE_WarningRouteExceedsCapacity = value;
                    OnPropertyChanged(nameof(OSE_WarningRouteExceedsCapacity));
                }
            }
        }

        public bool OSE_WarningMissingResource {
            get { return _model.OSE_WarningMissingResource; }
            private set {
                if (_model.OSE_WarningMissingResource != value) {
                    _model.OSE_WarningMissingResource = value;
                    OnPropertyChanged(nameof(OSE_WarningMissingResource));
                }
            }
        }

        public bool OSE_WarningWhenAssignedIsMissingResource {
            get { return _model.OSE_WarningWhenAssignedIsMissingResource; }
            private set {
                if (_model.OSE_WarningWhenAssignedIsMissingResource != value) {
                    _model.OSE_WarningWhenAssignedIsMissingResource = value;
                    OnPropertyChanged(nameof(OSE_WarningWhenAssignedIsMissingResource));
                }
            }
        }

        public bool OSE_WarningDuplicateFreightBill {
            get { return _model.OSE_WarningDuplicateFreightBill; }
            private set {
                if (_model.OSE_WarningDuplicateFreightBill != value) {
                    _model.OSE_WarningDuplicateFreightBill = value;
                    OnPropertyChanged(nameof(OSE_WarningDuplicateFreightBill));
                }
            }
        }

        public bool OSE_ResourceMandatory {
            get { return _model.OSE_ResourceMandatory; }
            private set {
                if (_model.OSE_ResourceMandatory != value) {
                    _model.OSE_ResourceMandatory = value;
                    OnPropertyChanged(nameof(OSE_ResourceMandatory));
                }
            }
        }

        public bool OSE_ExtraResourceMajorStop {
            get { return _model.OSE_ExtraResourceMajorStop; }
            private set {
                if (_model.OSE_ExtraResourceMajorStop != value) {
                    _model.OSE_ExtraResourceMajorStop = value;
                    OnPropertyChanged(nameof(OSE_ExtraResourceMajorStop));
                }
            }
        }

        public bool OSE_TrailerMajorStop {
            get { return _model.OSE_TrailerMajorStop; }
            private set {
                if (_model.OSE_TrailerMajorStop != value) {
                    _model.OSE_TrailerMajorStop = value;
                    OnPropertyChanged(nameof(OSE_TrailerMajorStop));
                }
            }
        }

        public bool OSE_LoadCustomerFromReferenceCustomer {
            get { return _model.OSE_LoadCustomerFromReferenceCustomer; }
            private set {
                if (_model.OSE_LoadCustomerFromReferenceCustomer != value) {
                    _model.OSE_LoadCustomerFromReferenceCustomer = value;
                    OnPropertyChanged(nameof(OSE_LoadCustomerFromReferenceCustomer));
                }
            }
        }

        /// <summary>
        /// Spelled OSE_PerformAutoDispathAfterCopyOrder in the model and in the notification name.
        /// Bindings must use this exact name to match.
        /// </summary>
        public bool OSE_PerformAutoDispathAfterCopyOrder {
            get { return _model.OSE_PerformAutoDispathAfterCopyOrder; }
            private set {
                if (_model.OSE_PerformAutoDispathAfterCopyOrder != value) {
                    _model.OSE_PerformAutoDispathAfterCopyOrder = value;
                    OnPropertyChanged(nameof(OSE_PerformAutoDispathAfterCopyOrder));
                }
            }
        }

        /// <summary>
        /// Row count stored as an int with no lower or upper bound checked here.
        /// </summary>
        public int OSE_ExtraResourceRowsToShow {
            get { return _model.OSE_ExtraResourceRowsToShow; }
            private set {
                if (_model.OSE_ExtraResourceRowsToShow != value) {
                    _model.OSE_ExtraResourceRowsToShow = value;
                    OnPropertyChanged(nameof(OSE_ExtraResourceRowsToShow));
                }
            }
        }

        /// <summary>
        /// Backed by the inherited Name, filled from model.Name. String != compares by content, so
        /// loading an equal but separate string raises nothing. A change between null and text does
        /// raise a notification.
        /// </summary>
        public string OSE_Name {
            get { return Name; }
            private set {
                if (Name != value) {
                    Name = value;
                    OnPropertyChanged(nameof(OSE_Name));
                }
            }
        }

        /// <summary>
        /// Display flags for the customer code on the from and to addresses; stored only.
        /// </summary>
        public bool OSE_ShowCustomerCodeAddressFrom {
            get { return _model.OSE_ShowCustomerCodeAddressFrom; }
            private set {
                if (_model.OSE_ShowCustomerCodeAddressFrom != value) {
                    _model.OSE_ShowCustomerCodeAddressFrom = value;
                    OnPropertyChanged(nameof(OSE_ShowCustomerCodeAddressFrom));
                }
            }
        }

        public bool OSE_ShowCustomerCodeAddressTo {
            get { return _model.OSE_ShowCustomerCodeAddressTo; }
            private set {
                if (_model.OSE_ShowCustomerCodeAddressTo != value) {
                    _model.OSE_ShowCustomerCodeAddressTo = value;
                    OnPropertyChanged(nameof(OSE_ShowCustomerCodeAddressTo));
                }
            }
        }

        /// <summary>
        /// Price flags are only stored here and read by the order logic elsewhere.
        /// </summary>
        public bool OSE_AskToSaveChangedPrice {
            get { return _model.OSE_AskToSaveChangedPrice; }
            private set {
                if (_model.OSE_AskToSaveChangedPrice != value) {
                    _model.OSE_AskToSaveChangedPrice = value;
                    OnPropertyChanged(nameof(OSE_AskToSaveChangedPrice));
                }
            }
        }

        public bool OSE_AutoFreightBillNumber {
            get { return _model.OSE_AutoFreightBillNumber; }
            private set {
                if (_model.OSE_AutoFreightBillNumber != value) {
                    _model.OSE_AutoFreightBillNumber = value;
                    OnPropertyChanged(nameof(OSE_AutoFreightBillNumber));
                }
            }
        }

        public bool OSE_ForceNotToBeInvoicedIfZeroPrice {
            get { return _model.OSE_ForceNotToBeInvoicedIfZeroPrice; }
            private set {
                if (_model.OSE_ForceNotToBeInvoicedIfZeroPrice != value) {
                    _model.OSE_ForceNotToBeInvoicedIfZeroPrice = value;
                    OnPropertyChanged(nameof(OSE_ForceNotToBeInvoicedIfZeroPrice));
                }
            }
        }

        public bool OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice {
            get { return _model.OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice; }
            private set {
                if (_model.OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice != value) {
                    _model.OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = value;
                    OnPropertyChanged(nameof(OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice));
                }
            }
        }

        public bool OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice {
            get { return _model.OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice; }
            private set {
                if (_model.OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice != value) {
                    _model.OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice = value;
                    OnPropertyChanged(nameof(OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice));
                }
            }
        }

        /// <summary>
        /// Data display flags; each raises its own change notification when Load flips it.
        /// </summary>
        public bool OSE_DataShowResult {
            get { return _model.OSE_DataShowResult; }
            private set {
                if (_model.OSE_DataShowResult != value) {
                    _model.OSE_DataShowResult = value;
                    OnPropertyChanged(nameof(OSE_DataShowResult));
                }
            }
        }

        public bool OSE_DataShowContributionMargin {
            get { return _model.OSE_DataShowContributionMargin; }
            private set {
                if (_model.OSE_DataShowContributionMargin != value) {
                    _model.OSE_DataShowContributionMargin = value;
                    OnPropertyChanged(nameof(OSE_DataShowContributionMargin));
                }
            }
        }

        public bool OSE_DataShowTax {
            get { return _model.OSE_DataShowTax; }
            private set {
                if (_model.OSE_DataShowTax != value) {
                    _model.OSE_DataShowTax = value;
                    OnPropertyChanged(nameof(OSE_DataShowTax));
                }
            }
        }

        /// <summary>
        /// Backed by the inherited Default rather than _model. Load fills it from model.IsDefault,
        /// so a different property name feeds it.
        /// </summary>
        public bool OSE_Default {
            get { return Default; }
            private set {
                if (Default != value) {
                    Default = value;
                    OnPropertyChanged(nameof(OSE_Default));
                }
            }
        }

        /// <summary>
        /// Backed by the inherited Active, filled from model.IsActive.
        /// </summary>
        public bool OSE_Active {
            get { return Active; }
            private set {
                if (Active != value) {
                    Active = value;
                    OnPropertyChanged(nameof(OSE_Active));
                }
            }
        }

        /// <summary>
        /// Builds an item with no model passed; the base class is constructed without arguments.
        /// The order-tab collection is still created, so OrderTabs never hands out null.
        /// </summary>
        public OrderSetting(Data.IFormFlowInfoFactory formFlowInfoFactory, IObservableCollectionExFactory observableCollectionExFactory, ICache cache) {
            _formFlowInfoFactory = formFlowInfoFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _cache = cache;
            // Created before any load so that one instance can be handed out from the start.
            // LoadOrderTabs later fills it.
            _orderTabs = _observableCollectionExFactory.Create<DataItems.OrderTab>();
        }

        /// <summary>
        /// Same wiring as the other constructor, but passes the model to the base class, which is
        /// where the _model the properties read from is held.
        /// </summary>
        public OrderSetting(Data.IFormFlowInfoFactory formFlowInfoFactory, IObservableCollectionExFactory observableCollectionExFactory, ICache cache, OrderSettingModel model) : base(model) {
            _formFlowInfoFactory = formFlowInfoFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _cache = cache;
            _orderTabs = _observableCollectionExFactory.Create<DataItems.OrderTab>();
        }

        /// <summary>
        /// Fetches the raw records for this item type. parentIds is not used, because order
        /// settings are selected only by OFF_Id and the requested IDs.
        /// </summary>
        public override List<ResultContainer> GetData(ICacheDataSource cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) {
            // OFF_Id here is the parameter, which hides the inherited property of the same name.
            // The request therefore uses the caller's value, not this item's.
            return cacheDataSource.GetOrderSettings(OFF_Id, ids);
        }

        /// <summary>
        /// Copies every field of the fetched model in through the private setters, so each changed
        /// value raises its own notification and unchanged ones stay silent. If the model passed is
        /// the object already held in _model, every comparison finds equal values and nothing is
        /// raised.
        /// </summary>
        public override void Load(OrderSettingModel model) {
            // Set first and directly, without a change check. Listeners that react to the
            // notifications below and read the derived lookups then already see the new OFF_Id.
            OFF_Id = model.OFF_Id;
            // The model's own Id goes through OSE_Id into the inherited Id. Later tab loads
            // therefore query the cache with this value.
            OSE_Id = model.Id;
            // None of these setters reads another property. After OFF_Id, the order of the copies
            // only affects the order in which notifications are sent.
            OSE_FOS_Id = model.OSE_FOS_Id;
            OSE_PIS_Id = model.OSE_PIS_Id;
            OSE_PGS_Id = model.OSE_PGS_Id;
            OSE_POS_Id = model.OSE_POS_Id;
            OSE_DGS_Id = model.OSE_DGS_Id;
            OSE_FOC_Id_SelectPayerFrom = model.OSE_FOC_Id_SelectPayerFrom;
            OSE_FOC_Id_SelectPayerTo = model.OSE_FOC_Id_SelectPayerTo;
            OSE_FOC_Id_SelectPayerOther = model.OSE_FOC_Id_SelectPayerOther;
            OSE_FOC_Id_SelectPayerAutomatic = model.OSE_FOC_Id_SelectPayerAutomatic;
            OSE_FOC_Id_CopyDelivery = model.OSE_FOC_Id_CopyDelivery;
            OSE_PST_Id = model.OSE_PST_Id;
            OSE_REG_Id = model.OSE_REG_Id;
            OSE_TRA_Id = model.OSE_TRA_Id;
            OSE_ADS_Id_From = model.OSE_ADS_Id_From;
            OSE_ADS_Id_To = model.OSE_ADS_Id_To;
            OSE_ADS_Id_Consignor = model.OSE_ADS_Id_Consignor;
            OSE_ADS_Id_Consignee = model.OSE_ADS_Id_Consignee;
            OSE_ADS_Id_AddressList = model.OSE_ADS_Id_AddressList;
            OSE_ApplyRules = model.OSE_ApplyRules;
            OSE_CopyPreviousCustomerCodes = model.OSE_CopyPreviousCustomerCodes;
            OSE_SaveAfterAllMajorStops = model.OSE_SaveAfterAllMajorStops;
            OSE_CopySenderReferenceDateToOrderDate = model.OSE_CopySenderReferenceDateToOrderDate;
            OSE_CopyOrderDateToAddresses = model.OSE_CopyOrderDateToAddresses;
            OSE_CopySenderDateToOrderDate = model.OSE_CopySenderDateToOrderDate;
            OSE_CopyReceiverDateToOrderDate = model.OSE_CopyReceiverDateToOrderDate;
            OSE_SetTimeByOpeningHours = model.OSE_SetTimeByOpeningHours;
            OSE_SetDateByNextOpeningHours = model.OSE_SetDateByNextOpeningHours;
            OSE_SetDateByNextOpeningHoursExtraDays = model.OSE_SetDateByNextOpeningHoursExtraDays;
            OSE_CurrentTimeEarliestAutoDispatchTime = model.OSE_CurrentTimeEarliestAutoDispatchTime;
            OSE_SaveNewAddressesOnSave = model.OSE_SaveNewAddressesOnSave;
            OSE_SearchOnFreightBillNumber = model.OSE_SearchOnFreightBillNumber;
            OSE_SearchOnSenderReference = model.OSE_SearchOnSenderReference;
            OSE_SearchOnReceiverReference = model.OSE_SearchOnReceiverReference;
            OSE_SearchOnLoadSingleResult = model.OSE_SearchOnLoadSingleResult;
            OSE_ValidateOnCalculatedWeight = model.OSE_ValidateOnCalculatedWeight;
            OSE_AddressSearch = model.OSE_AddressSearch;
            OSE_AddressHistorySearch = model.OSE_AddressHistorySearch;
            OSE_AddressSkipCustomerCode = model.OSE_AddressSkipCustomerCode;
            OSE_CalculateResourcePrices = model.OSE_CalculateResourcePrices;
            OSE_ResourceShowSecondary = model.OSE_ResourceShowSecondary;
            OSE_ResourceShowTrailer = model.OSE_ResourceShowTrailer;
            OSE_ResourceShowDirectDispatch = model.OSE_ResourceShowDirectDispatch;
            OSE_ResourceShowShipmentPercentage = model.OSE_ResourceShowShipmentPercentage;
            OSE_ResourceShowCreditingUnitPercentage = model.OSE_ResourceShowCreditingUnitPercentage;
            OSE_ResourceShowCreditingUnitResource = model.OSE_ResourceShowCreditingUnitResource;
            OSE_ResourceMajorStopSecondary = model.OSE_ResourceMajorStopSecondary;
            OSE_ResourceMajorStopShipmentPercentage = model.OSE_ResourceMajorStopShipmentPercentage;
            OSE_ResourceMajorStopCreditingUnitPercentage = model.OSE_ResourceMajorStopCreditingUnitPercentage;
            OSE_ResourceMajorStopCreditingUnitResource = model.OSE_ResourceMajorStopCreditingUnitResource;
            OSE_DeleteResourceWhenCopyOrder = model.OSE_DeleteResourceWhenCopyOrder;
            OSE_CopyResourceToCreditUnits = model.OSE_CopyResourceToCreditUnits;
            OSE_EditCustomerReference = model.OSE_EditCustomerReference;
            OSE_EditCustomerProject = model.OSE_EditCustomerProject;
            OSE_QuestionWhenChangingTimes = model.OSE_QuestionWhenChangingTimes;
            OSE_PropagateTimeChanges = model.OSE_PropagateTimeChanges;
            OSE_LoadCustomerAsSender = model.OSE_LoadCustomerAsSender;
            OSE_LoadCustomerProjectAsSender = model.OSE_LoadCustomerProjectAsSender;
            OSE_ApplyDefaultRegionToOrderPageFilter = model.OSE_ApplyDefaultRegionToOrderPageFilter;
            // First nullable copy: null in the model stays null, and false and null count as
            // different values.
            OSE_ValidOrder = model.OSE_ValidOrder;
            OSE_ReadyForInvoicing = model.OSE_ReadyForInvoicing;
            OSE_NotToBeInvoiced = model.OSE_NotToBeInvoiced;
            OSE_NotToBeCredited = model.OSE_NotToBeCredited;
            OSE_IncludeInStatistics = model.OSE_IncludeInStatistics;
            OSE_HideUntilScanned = model.OSE_HideUntilScanned;
            OSE_ResetOrderDateOnScan = model.OSE_ResetOrderDateOnScan;
            OSE_ConsolidateOnInScan = model.OSE_ConsolidateOnInScan;
            OSE_DoNotExpectPOD = model.OSE_DoNotExpectPOD;
            OSE_NoEDIExportToTerminal = model.OSE_NoEDIExportToTerminal;
            OSE_KeepReadyForInvoicing = model.OSE_KeepReadyForInvoicing;
            OSE_KeepValidOrder = model.OSE_KeepValidOrder;
            OSE_KeepNotToBeInvoiced = model.OSE_KeepNotToBeInvoiced;
            OSE_KeepNotToBeCredited = model.OSE_KeepNotToBeCredited;
            OSE_KeepIncludeInStatistics = model.OSE_KeepIncludeInStatistics;
            OSE_KeepHideUntilScanned = model.OSE_KeepHideUntilScanned;
            OSE_KeepResetOrderDateOnScan = model.OSE_KeepResetOrderDateOnScan;
            OSE_KeepConsolidateOnInScan = model.OSE_KeepConsolidateOnInScan;
            OSE_KeepDoNotExpectPOD = model.OSE_KeepDoNotExpectPOD;
            OSE_KeepNoEDIExportToTerminal = model.OSE_KeepNoEDIExportToTerminal;
            OSE_KeepFreigtBill = model.OSE_KeepFreigtBill;
            OSE_KeepSendersRef = model.OSE_KeepSendersRef;
            OSE_KeepReceiversRef = model.OSE_KeepReceiversRef;
            OSE_KeepSendersInfo = model.OSE_KeepSendersInfo;
            OSE_KeepReceiversInfo = model.OSE_KeepReceiversInfo;
            OSE_KeepGoodsType = model.OSE_KeepGoodsType;
            OSE_KeepRegion = model.OSE_KeepRegion;
            OSE_KeepTrail = model.OSE_KeepTrail;
            OSE_KeepLooseItems = model.OSE_KeepLooseItems;
            OSE_KeepExtraId1 = model.OSE_KeepExtraId1;
            OSE_KeepExtraId2 = model.OSE_KeepExtraId2;
            OSE_KeepExtraId3 = model.OSE_KeepExtraId3;
            OSE_KeepExtraId4 = model.OSE_KeepExtraId4;
            OSE_KeepExtraId5 = model.OSE_KeepExtraId5;
            OSE_KeepOrderDateWhenCopyOrder = model.OSE_KeepOrderDateWhenCopyOrder;
            OSE_KeepCustomerReference = model.OSE_KeepCustomerReference;
            OSE_KeepOrderDate = model.OSE_KeepOrderDate;
            OSE_KeepSendersReferenceDate = model.OSE_KeepSendersReferenceDate;
            OSE_OverrideVehicleTypeWhenChangingVehicle = model.OSE_OverrideVehicleTypeWhenChangingVehicle;
            OSE_ForceManualResourcePriceIfManualPrice = model.OSE_ForceManualResourcePriceIfManualPrice;
            OSE_ShowPriceCustomerCurrency = model.OSE_ShowPriceCustomerCurrency;
            OSE_WarningVehicleExceedsCapacity = model.OSE_WarningVehicleExceedsCapacity;
            OSE_WarningRouteExceedsCapacity = model.OSE_WarningRouteExceedsCapacity;
            OSE_WarningMissingResource = model.OSE_WarningMissingResource;
            OSE_WarningWhenAssignedIsMissingResource = model.OSE_WarningWhenAssignedIsMissingResource;
            OSE_WarningDuplicateFreightBill = model.OSE_WarningDuplicateFreightBill;
            OSE_ResourceMandatory = model.OSE_ResourceMandatory;
            OSE_ExtraResourceMajorStop = model.OSE_ExtraResourceMajorStop;
            OSE_TrailerMajorStop = model.OSE_TrailerMajorStop;
            OSE_LoadCustomerFromReferenceCustomer = model.OSE_LoadCustomerFromReferenceCustomer;
            OSE_PerformAutoDispathAfterCopyOrder = model.OSE_PerformAutoDispathAfterCopyOrder;
            OSE_ExtraResourceRowsToShow = model.OSE_ExtraResourceRowsToShow;
            // The model's Name lands in the inherited Name through OSE_Name.
            OSE_Name = model.Name;
            OSE_ShowCustomerCodeAddressFrom = model.OSE_ShowCustomerCodeAddressFrom;
            OSE_ShowCustomerCodeAddressTo = model.OSE_ShowCustomerCodeAddressTo;
            OSE_AskToSaveChangedPrice = model.OSE_AskToSaveChangedPrice;
            OSE_AutoFreightBillNumber = model.OSE_AutoFreightBillNumber;
            OSE_ForceNotToBeInvoicedIfZeroPrice = model.OSE_ForceNotToBeInvoicedIfZeroPrice;
            OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = model.OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice;
            OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice = model.OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice;
            OSE_DataShowResult = model.OSE_DataShowResult;
            OSE_DataShowContributionMargin = model.OSE_DataShowContributionMargin;
            OSE_DataShowTax = model.OSE_DataShowTax;
            // The model exposes IsDefault and IsActive, which feed the inherited Default and
            // Active through these two setters.
            OSE_Default = model.IsDefault;
            OSE_Active = model.IsActive;
        }

        /// <summary>
        /// Refreshes the lazily built parts after new model values arrive. Without it, FormFlow
        /// would keep the flow built from the old OSE_FOS_Id and OrderTabs the tabs of the old
        /// OSE_Id.
        /// </summary>
        public override void PostLoadActions() {
            // Clearing the cache makes the next FormFlow read create and load a new flow from the
            // current IDs.
            _formFlow = null;
            // Raised even though nothing is built yet. Readers re-read FormFlow and so trigger the
            // rebuild themselves.
            OnPropertyChanged(nameof(FormFlow));
            // Reloads only tabs that someone has already read. For items whose tabs were never
            // read, the lazy load in OrderTabs still happens on first access.
            if (_orderTabsLoaded) {
                LoadOrderTabs();
            }
            // Raised in both cases. If the tabs were never loaded, a reader's next access starts
            // the first load.
            OnPropertyChanged(nameof(OrderTabs));
        }

        /// <summary>
        /// Computed on each read from OFF_Id and the stored control ID, and not cached. No
        /// notification is raised for this name when the ID changes.
        /// </summary>
        public string OSE_SelectPayerFrom {
            get { return _cache.FormControls.GetName(OFF_Id, OSE_FOC_Id_SelectPayerFrom); }
        }

        /// <summary>
        /// Same on-demand name lookup, for the payer-to control ID.
        /// </summary>
        public string OSE_SelectPayerTo {
            get { return _cache.FormControls.GetName(OFF_Id, OSE_FOC_Id_SelectPayerTo); }
        }

        /// <summary>
        /// Same on-demand name lookup, for the automatic payer control ID.
        /// </summary>
        public string OSE_SelectPayerAutomatic {
            get { return _cache.FormControls.GetName(OFF_Id, OSE_FOC_Id_SelectPayerAutomatic); }
        }

        /// <summary>
        /// Same on-demand name lookup, for the other-payer control ID.
        /// </summary>
        public string OSE_SelectPayerOther {
            get { return _cache.FormControls.GetName(OFF_Id, OSE_FOC_Id_SelectPayerOther); }
        }

        /// <summary>
        /// Fetches the whole control and takes its name. Both a missing control and a null name end
        /// up as an empty string, so callers never get null.
        /// </summary>
        public string OSE_CopyDelivery {
            get { return _cache.FormControls.GetSingle(OFF_Id, OSE_FOC_Id_CopyDelivery, true)?.FOC_ControlName ?? ""; }
        }

        /// <summary>
        /// Resolved on every read, not stored. 0 counts as unset and selects the default or first
        /// package setting for this OFF_Id.
        /// </summary>
        public PackageSetting PackageSetting {
            get {
                // Only 0 triggers the fallback; negative IDs are looked up as they are.
                if (OSE_PGS_Id != 0) {
                    return _cache.PackageSettings.GetSingle(OFF_Id, OSE_PGS_Id, true);
                }
                // Used when no package setting ID is stored, so one setting for the OFF_Id can
                // serve every order setting that left the choice empty.
                return _cache.PackageSettings.GetDefaultOrFirst(OFF_Id);
            }
        }

        /// <summary>
        /// Same zero rule as PackageSetting, over the pod settings.
        /// </summary>
        public PodSetting PodSetting {
            get {
                if (OSE_POS_Id != 0) {
                    return _cache.PodSettings.GetSingle(OFF_Id, OSE_POS_Id, true);
                }
                return _cache.PodSettings.GetDefaultOrFirst(OFF_Id);
            }
        }

        /// <summary>
        /// Same zero rule, over the dangerous goods settings.
        /// </summary>
        public DangerousGoodsSetting DangerousGoodsSetting {
            get {
                if (OSE_DGS_Id != 0) {
                    return _cache.DangerousGoodsSettings.GetSingle(OFF_Id, OSE_DGS_Id, true);
                }
                return _cache.DangerousGoodsSettings.GetDefaultOrFirst(OFF_Id);
            }
        }

        /// <summary>
        /// Same zero rule, over the price item settings; the type comes from DataItems rather than
        /// this namespace.
        /// </summary>
        public DataItems.PriceItemSetting PriceItemSetting {
            get {
                if (OSE_PIS_Id != 0) {
                    return _cache.PriceItemSettings.GetSingle(OFF_Id, OSE_PIS_Id, true);
                }
                return _cache.PriceItemSettings.GetDefaultOrFirst(OFF_Id);
            }
        }

        /// <summary>
        /// Built on first read and then reused until PostLoadActions clears it. Example: two reads
        /// in a row return the same object; after PostLoadActions the next read creates a new one.
        /// </summary>
        public Data.FormFlowInfo FormFlow {
            get {
                if (_formFlow == null) {
                    _formFlow = _formFlowInfoFactory.Create();
                    // Loaded right after creation with the current OFF_Id and OSE_FOS_Id, before
                    // the instance is stored for reuse by later reads.
                    _formFlow.Load(OFF_Id, OSE_FOS_Id);
                }
                return _formFlow;
            }
        }

        /// <summary>
        /// The first read fills the collection from the cache. Every read returns the same readonly
        /// instance, so holders keep a valid reference across reloads.
        /// </summary>
        public ObservableCollectionEx<DataItems.OrderTab> OrderTabs {
            get {
                if (!_orderTabsLoaded) {
                    LoadOrderTabs();
                }
                return _orderTabs;
            }
        }

        /// <summary>
        /// Loads all tabs of this setting, sorts them, and hands them with the existing collection
        /// to UpdateList. It runs on the first OrderTabs read and from PostLoadActions once tabs
        /// have been read.
        /// </summary>
        private void LoadOrderTabs() {
            // The flag is set before the cache call, so a read of OrderTabs during the load does
            // not start a second load.
            _orderTabsLoaded = true;
            // Selects the tabs by both OFF_Id and OSE_Id, so the current values of both decide the
            // result.
            List<DataItems.OrderTab> orderTabs = _cache.OrderTabs.GetAll(OFF_Id, OSE_Id);
            // List.Sort uses OrderTab's default comparison, so the tab order follows that
            // comparison. The sort is not stable, so tabs that compare equal may come out in
            // either order.
            orderTabs.Sort();
            // Passes the sorted list and the existing collection to the base UpdateList, so the
            // collection object itself is never replaced.
            UpdateList(orderTabs, _orderTabs);
        }

        /// <summary>
        /// Static table from an order property name to the form control name it belongs to, and the
        /// only way GetFormFlow finds a control. A new order property needs its own case here,
        /// because names do not follow one rule: compare DEL_SenderReference and
        /// txtDEL_SendersReference.
        /// </summary>
        public static string GetTranslatedControlName(string propertyName) {
            // Stays empty for any name without a case. GetFormFlow reads the empty string as no
            // control.
            string controlName = "";
            // A null name matches no case label in a C# string switch, so it also returns the
            // empty string.
            switch (propertyName) {
                // Several property names can share one control: both the ID and the display name
                // map to the same combo box.
                case "DEL_CPR_Id":
                case "CustomerProjectName":
                    controlName = "cboCustomerProjects";
                    break;
                case "DEL_APR_Id":
                    controlName = "cboAccountingProjects";
                    break;
                // Another pair: the reference ID and its display name both lead to one control.
                case "DEL_CRE_Id":
                case "CustomerReferenceName":
                    controlName = "cboCustomerReferences";
                    break;
                case "DEL_HUB_Id":
                    controlName = "cboHubs";
                    break;
                case "DEL_OCT_Id":
                    controlName = "cboOrderCombinationTypes";
                    break;
                // The control name here differs in wording from the property name, so it cannot be
                // built from the property name.
                case "DEL_PLI_Id":
                    controlName = "cboPriceList";
                    break;
                case "DEL_ProjectNumber":
                    controlName = "cboProjectNumber";
                    break;
                case "DEL_REG_Id":
                    controlName = "cboRegion";
                    break;
                case "DEL_PAY_Id":
                    controlName = "cboSelectPayer";
                    break;
                case "DEL_PST_Id":
                    controlName = "cboServiceType";
                    break;
                case "DEL_TRA_Id":
                    controlName = "cboTrail";
                    break;
                case "DEL_PVT_Id":
                    controlName = "cboVehicleType";
                    break;
                case "DEL_POT_Id":
                    controlName = "cboMainPodType";
                    break;
                case "DEL_AutoDispatchDirectPickup":
                    controlName = "chkDEL_AutoDispatchDirectPickup";
                    break;
                case "DEL_AutoDispatchDirectDelivery":
                    controlName = "chkDEL_AutoDispatchDirectDelivery";
                    break;
                case "DEL_Cod":
                    controlName = "chkDEL_Cod";
                    break;
                case "DEL_CollectionFreight":
                    controlName = "chkDEL_CollectionFreight";
                    break;
                case "DEL_NoAutoDispatch":
                    controlName = "chkDEL_NoAutoDispatch";
                    break;
                case "DEL_NoAutoDispatchDelivery":
                    controlName = "chkDEL_NoAutoDispatchDelivery";
                    break;
                case "DEL_NoAutoDispatchPickup":
                    controlName = "chkDEL_NoAutoDispatchPickup";
                    break;
                case "DEL_ReadyForInvoicing":
                    controlName = "chkDEL_ReadyForInvoicing";
                    break;
                case "DEL_ValidOrder":
                    controlName = "chkDEL_ValidOrder";
                    break;
                // This control name drops the DEL_ part that the property name carries.
                case "DEL_ShowPriceDetails":
                    controlName = "chkShowPriceDetails";
                    break;
                case "DEL_SplitTax":
                    controlName = "chkSplitTax";
                    break;
                case "DEL_OrderDate":
                    controlName = "dtpDEL_OrderDate";
                    break;
                // Property and control spell the sender part differently, so lookups must use this
                // exact string.
                case "DEL_SenderReferenceDate":
                    controlName = "dtpDEL_SendersReferenceDate";
                    break;
                case "DEL_Area":
                    controlName = "txtDEL_Area";
                    break;
                case "DEL_CodAmount":
                    controlName = "txtDEL_CodAmount";
                    break;
                case "DEL_CodBankAccountNumber":
                    controlName = "txtDEL_CodBankAccountNumber";
                    break;
                case "DEL_CodFee":
                    controlName = "txtDEL_CodFee";
                    break;
                case "DEL_CodFreight":
                    controlName = "txtDEL_CodFreight";
                    break;
                case "DEL_CodPaymentReference":
                    controlName = "txtDEL_CodPaymentReference";
                    break;
                case "DEL_CodTax":
                    controlName = "txtDEL_CodTax";
                    break;
                case "DEL_DistanceKM":
                    controlName = "txtDEL_DistanceKM";
                    break;
                case "DEL_DrivingTimeMinutes":
                    controlName = "txtDEL_DrivingTimeMinutes";
                    break;
                case "DEL_ExpectedFreights":
                    controlName = "txtDEL_ExpectedFreights";
                    break;
                case "DEL_ExternalMessage":
                    controlName = "txtDEL_ExternalMessage";
                    break;
                case "DEL_ExtraDimension1":
                    controlName = "txtDEL_ExtraDimension1";
                    break;
                case "DEL_ExtraDimension2":
                    controlName = "txtDEL_ExtraDimension2";
                    break;
                case "DEL_ExtraDimension3":
                    controlName = "txtDEL_ExtraDimension3";
                    break;
                case "DEL_ExtraDimension4":
                    controlName = "txtDEL_ExtraDimension4";
                    break;
                case "DEL_ExtraDimension5":
                    controlName = "txtDEL_ExtraDimension5";
                    break;
                case "DEL_ExtraId1":
                    controlName = "txtDEL_ExtraId1";
                    break;
                case "DEL_ExtraId2":
                    controlName = "txtDEL_ExtraId2";
                    break;
                case "DEL_ExtraId3":
                    controlName = "txtDEL_ExtraId3";
                    break;
                case "DEL_ExtraId4":
                    controlName = "txtDEL_ExtraId4";
                    break;
                case "DEL_ExtraId5":
                    controlName = "txtDEL_ExtraId5";
                    break;
                case "DEL_ExtraText":
                    controlName = "txtDEL_ExtraText";
                    break;
                case "DEL_FreightBill":
                    controlName = "txtDEL_FreightBill";
                    break;
                case "DEL_GoodsType":
                    controlName = "txtDEL_GoodsType";
                    break;
                case "DEL_LoadMeter":
                    controlName = "txtDEL_LoadMeter";
                    break;
                case "DEL_ManualDiscountFactor":
                    controlName = "txtDEL_ManualDiscountFactor";
                    break;
                case "DEL_Packages":
                    controlName = "txtDEL_Packages";
                    break;
                // Receiver and Receivers differ between property and control, as with the sender
                // reference.
                case "DEL_ReceiverReference":
                    controlName = "txtDEL_ReceiversReference";
                    break;
                case "DEL_SenderInstruction":
                    controlName = "txtDEL_SenderInstruction";
                    break;
                case "DEL_SenderReference":
                    controlName = "txtDEL_SendersReference";
                    break;
                case "DEL_Text":
                    controlName = "txtDEL_Text";
                    break;
                case "DEL_TimeMinutes":
                    controlName = "txtDEL_TimeMinutes";
                    break;
                case "DEL_Weight":
                    controlName = "txtDEL_Weight";
                    break;
                case "DEL_Volume":
                    controlName = "txtDEL_Volume";
                    break;
                case "DEL_EmissionForecast":
                    controlName = "txtDEL_EmissionForecast";
                    break;
                // A property name without the DEL_ part that still maps to a text control.
                case "CalculatedEmissionEstimate":
                    controlName = "txtCalculatedEmissionEstimate";
                    break;
            }
            // Returns the empty string for unknown, empty or null names, so callers need not check
            // for null.
            return controlName;
        }

        /// <summary>
        /// Finds the form control that shows a given order property. Returns null when the property
        /// has no mapping or when the form flow has no control of that name.
        /// </summary>
        public DataItems.FormUserControl GetFormFlow(string propertyName) {
            string controlName = GetTranslatedControlName(propertyName);
            // Leaving early means FormFlow is not read, so an unmapped name never causes the form
            // flow to be built.
            if (controlName == "") {
                return null;
            }

            // Reading FormFlow may create and load it first. Names are compared with string ==,
            // which is exact and case-sensitive, and if several controls share a name the first in
            // ControlsClone order wins.
            foreach (DataItems.FormUserControl control in FormFlow.ControlsClone) {
                if (control.FOC_ControlName == controlName) {
                    return control;
                }
            }

            // Reached when the mapped name exists but no control in the current form flow carries
            // it.
            return null;
        }

    }

}
