/*
 * Holds one set of order-check settings and exposes each column of a DataRow as a read-only
 * property that raises a change notification when its value changes. GetAll and GetSingle fetch
 * rows through the ICache passed to them, and Load copies one row into the properties. The setters
 * are private, so Load is the only way values change. Id, Name, Default and Active live in the
 * SelectableItem base and appear here under OCS_ names. The cache given to the constructor is used
 * only to look up related column control settings, which come back sorted by OCO_Order on every
 * read.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Each property follows one pattern: a private backing field, a public getter, and a private
    /// setter that assigns and calls OnPropertyChanged only when the new value differs from the
    /// stored one. Reloading an instance with an unchanged row therefore raises no notifications.
    /// Only the columns that actually changed produce one.
    /// </summary>
    public class OrderCheckSettings : SelectableItem {
        /// <summary>
        /// Stored once by the constructor and never reassigned. It is read only by
        /// OrderCheckColumnControlSettings. GetAll and GetSingle ignore it and use the data source
        /// passed in as a parameter, so the two may be different objects.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// The value is kept in the base class's Id member, so OCS_Id and Id always read the same
        /// number. The notification still carries the name "OCS_Id", so listeners bound to Id are
        /// not told of the change through this setter.
        /// </summary>
        public int OCS_Id {
            get { return this.Id; }
            private set { if (this.Id != value) { this.Id = value; OnPropertyChanged("OCS_Id"); } }
        }
        /// <summary>
        /// Like the other reference columns below, this is an int whose default on a new instance
        /// is 0. The first Load that stores 0 leaves the field unchanged and raises no
        /// notification.
        /// </summary>
        private int _OCS_OCY_Id;
        public int OCS_OCY_Id {
            get { return this._OCS_OCY_Id; }
            private set { if (this._OCS_OCY_Id != value) { this._OCS_OCY_Id = value; OnPropertyChanged("OCS_OCY_Id"); } }
        }
        /// <summary>
        /// This column and the four that follow are read through Util.CheckForNullInteger rather
        /// than a direct cast, unlike OCS_OCY_Id. They are the reference columns Load allows to be
        /// DBNull in the source row.
        /// </summary>
        private int _OCS_OCC_Id_DefaultSorting;
        public int OCS_OCC_Id_DefaultSorting {
            get { return this._OCS_OCC_Id_DefaultSorting; }
            private set { if (this._OCS_OCC_Id_DefaultSorting != value) { this._OCS_OCC_Id_DefaultSorting = value; OnPropertyChanged("OCS_OCC_Id_DefaultSorting"); } }
        }
        private int _OCS_OSS_Id;
        public int OCS_OSS_Id {
            get { return this._OCS_OSS_Id; }
            private set { if (this._OCS_OSS_Id != value) { this._OCS_OSS_Id = value; OnPropertyChanged("OCS_OSS_Id"); } }
        }
        private int _OCS_PST_Id;
        public int OCS_PST_Id {
            get { return this._OCS_PST_Id; }
            private set { if (this._OCS_PST_Id != value) { this._OCS_PST_Id = value; OnPropertyChanged("OCS_PST_Id"); } }
        }
        private int _OCS_REG_Id;
        public int OCS_REG_Id {
            get { return this._OCS_REG_Id; }
            private set { if (this._OCS_REG_Id != value) { this._OCS_REG_Id = value; OnPropertyChanged("OCS_REG_Id"); } }
        }
        private int _OCS_TRA_Id;
        public int OCS_TRA_Id {
            get { return this._OCS_TRA_Id; }
            private set { if (this._OCS_TRA_Id != value) { this._OCS_TRA_Id = value; OnPropertyChanged("OCS_TRA_Id"); } }
        }
        /// <summary>
        /// The value is stored in the base class's Name member, which keeps OCS_Name and Name in
        /// step. The string comparison in the setter is by value, so assigning an equal string held
        /// in a different instance raises no notification.
        /// </summary>
        public string OCS_Name {
            get { return this.Name; }
            private set { if (this.Name != value) { this.Name = value; OnPropertyChanged("OCS_Name"); } }
        }
        /// <summary>
        /// No null check is made here or in Load. The direct string cast in Load throws
        /// InvalidCastException if the column holds DBNull, so the source must always supply a
        /// description value.
        /// </summary>
        private string _OCS_Descr;
        public string OCS_Descr {
            get { return this._OCS_Descr; }
            private set { if (this._OCS_Descr != value) { this._OCS_Descr = value; OnPropertyChanged("OCS_Descr"); } }
        }
        /// <summary>
        /// This plain bool flag, like the others in this group, starts as false on a new instance.
        /// A first Load that reads false therefore raises no notification for it.
        /// </summary>
        private bool _OCS_EditCustomerProject;
        public bool OCS_EditCustomerProject {
            get { return this._OCS_EditCustomerProject; }
            private set { if (this._OCS_EditCustomerProject != value) { this._OCS_EditCustomerProject = value; OnPropertyChanged("OCS_EditCustomerProject"); } }
        }
        private bool _OCS_EditProjectNumber;
        public bool OCS_EditProjectNumber {
            get { return this._OCS_EditProjectNumber; }
            private set { if (this._OCS_EditProjectNumber != value) { this._OCS_EditProjectNumber = value; OnPropertyChanged("OCS_EditProjectNumber"); } }
        }
        private bool _OCS_FilterShipmentTypeOrderList;
        public bool OCS_FilterShipmentTypeOrderList {
            get { return this._OCS_FilterShipmentTypeOrderList; }
            private set { if (this._OCS_FilterShipmentTypeOrderList != value) { this._OCS_FilterShipmentTypeOrderList = value; OnPropertyChanged("OCS_FilterShipmentTypeOrderList"); } }
        }
        private bool _OCS_AllowCreateNewOrder;
        public bool OCS_AllowCreateNewOrder {
            get { return this._OCS_AllowCreateNewOrder; }
            private set { if (this._OCS_AllowCreateNewOrder != value) { this._OCS_AllowCreateNewOrder = value; OnPropertyChanged("OCS_AllowCreateNewOrder"); } }
        }
        private bool _OCS_AutoCreatePackages;
        public bool OCS_AutoCreatePackages {
            get { return this._OCS_AutoCreatePackages; }
            private set { if (this._OCS_AutoCreatePackages != value) { this._OCS_AutoCreatePackages = value; OnPropertyChanged("OCS_AutoCreatePackages"); } }
        }
        private bool _OCS_GenerateFreightBillNumber;
        public bool OCS_GenerateFreightBillNumber {
            get { return this._OCS_GenerateFreightBillNumber; }
            private set { if (this._OCS_GenerateFreightBillNumber != value) { this._OCS_GenerateFreightBillNumber = value; OnPropertyChanged("OCS_GenerateFreightBillNumber"); } }
        }
        private bool _OCS_SetTimeByOpeningHours;
        public bool OCS_SetTimeByOpeningHours {
            get { return this._OCS_SetTimeByOpeningHours; }
            private set { if (this._OCS_SetTimeByOpeningHours != value) { this._OCS_SetTimeByOpeningHours = value; OnPropertyChanged("OCS_SetTimeByOpeningHours"); } }
        }
        private bool _OCS_SetDateByNextOpeningHours;
        public bool OCS_SetDateByNextOpeningHours {
            get { return this._OCS_SetDateByNextOpeningHours; }
            private set { if (this._OCS_SetDateByNextOpeningHours != value) { this._OCS_SetDateByNextOpeningHours = value; OnPropertyChanged("OCS_SetDateByNextOpeningHours"); } }
        }
        /// <summary>
        /// This is the only plain int setting among the flags, and Load reads it with a direct
        /// cast. A DBNull in this column throws InvalidCastException and stops Load before any
        /// later property is assigned.
        /// </summary>
        private int _OCS_SetDateByNextOpeningHoursExtraDays;
        public int OCS_SetDateByNextOpeningHoursExtraDays {
            get { return this._OCS_SetDateByNextOpeningHoursExtraDays; }
            private set { if (this._OCS_SetDateByNextOpeningHoursExtraDays != value) { this._OCS_SetDateByNextOpeningHoursExtraDays = value; OnPropertyChanged("OCS_SetDateByNextOpeningHoursExtraDays"); } }
        }
        private bool _OCS_ApplyRules;
        public bool OCS_ApplyRules {
            get { return this._OCS_ApplyRules; }
            private set { if (this._OCS_ApplyRules != value) { this._OCS_ApplyRules = value; OnPropertyChanged("OCS_ApplyRules"); } }
        }
        private bool _OCS_EditCustomerReference;
        public bool OCS_EditCustomerReference {
            get { return this._OCS_EditCustomerReference; }
            private set { if (this._OCS_EditCustomerReference != value) { this._OCS_EditCustomerReference = value; OnPropertyChanged("OCS_EditCustomerReference"); } }
        }
        /// <summary>
        /// This property and the nullable flags after it are bool?, so they can hold true, false or
        /// null. The lifted != comparison treats null and false as different. A change from null to
        /// false therefore stores the value and raises a notification, while false to false does
        /// not.
        /// </summary>
        private bool? _OCS_ValidOrder;
        public bool? OCS_ValidOrder {
            get { return this._OCS_ValidOrder; }
            private set { if (this._OCS_ValidOrder != value) { this._OCS_ValidOrder = value; OnPropertyChanged("OCS_ValidOrder"); } }
        }
        private bool? _OCS_ReadyForInvoicing;
        public bool? OCS_ReadyForInvoicing {
            get { return this._OCS_ReadyForInvoicing; }
            private set { if (this._OCS_ReadyForInvoicing != value) { this._OCS_ReadyForInvoicing = value; OnPropertyChanged("OCS_ReadyForInvoicing"); } }
        }
        private bool? _OCS_NotToBeInvoiced;
        public bool? OCS_NotToBeInvoiced {
            get { return this._OCS_NotToBeInvoiced; }
            private set { if (this._OCS_NotToBeInvoiced != value) { this._OCS_NotToBeInvoiced = value; OnPropertyChanged("OCS_NotToBeInvoiced"); } }
        }
        private bool? _OCS_NotToBeCredited;
        public bool? OCS_NotToBeCredited {
            get { return this._OCS_NotToBeCredited; }
            private set { if (this._OCS_NotToBeCredited != value) { this._OCS_NotToBeCredited = value; OnPropertyChanged("OCS_NotToBeCredited"); } }
        }
        private bool? _OCS_IncludeInStatistics;
        public bool? OCS_IncludeInStatistics {
            get { return this._OCS_IncludeInStatistics; }
            private set { if (this._OCS_IncludeInStatistics != value) { this._OCS_IncludeInStatistics = value; OnPropertyChanged("OCS_IncludeInStatistics"); } }
        }
        private bool? _OCS_HideUntilScanned;
        public bool? OCS_HideUntilScanned {
            get { return this._OCS_HideUntilScanned; }
            private set { if (this._OCS_HideUntilScanned != value) { this._OCS_HideUntilScanned = value; OnPropertyChanged("OCS_HideUntilScanned"); } }
        }
        private bool? _OCS_ResetOrderDateOnScan;
        public bool? OCS_ResetOrderDateOnScan {
            get { return this._OCS_ResetOrderDateOnScan; }
            private set { if (this._OCS_ResetOrderDateOnScan != value) { this._OCS_ResetOrderDateOnScan = value; OnPropertyChanged("OCS_ResetOrderDateOnScan"); } }
        }
        private bool? _OCS_ConsolidateOnInScan;
        public bool? OCS_ConsolidateOnInScan {
            get { return this._OCS_ConsolidateOnInScan; }
            private set { if (this._OCS_ConsolidateOnInScan != value) { this._OCS_ConsolidateOnInScan = value; OnPropertyChanged("OCS_ConsolidateOnInScan"); } }
        }
        private bool? _OCS_DoNotExpectPOD;
        public bool? OCS_DoNotExpectPOD {
            get { return this._OCS_DoNotExpectPOD; }
            private set { if (this._OCS_DoNotExpectPOD != value) { this._OCS_DoNotExpectPOD = value; OnPropertyChanged("OCS_DoNotExpectPOD"); } }
        }
        private bool? _OCS_NoEDIExportToTerminal;
        public bool? OCS_NoEDIExportToTerminal {
            get { return this._OCS_NoEDIExportToTerminal; }
            private set { if (this._OCS_NoEDIExportToTerminal != value) { this._OCS_NoEDIExportToTerminal = value; OnPropertyChanged("OCS_NoEDIExportToTerminal"); } }
        }
        /// <summary>
        /// The Keep flags follow the same nullable pattern and are loaded as a contiguous block in
        /// Load. Adding a new Keep column means adding a field, a property and a matching Load line
        /// with the same column name string.
        /// </summary>
        private bool? _OCS_KeepReadyForInvoicing;
        public bool? OCS_KeepReadyForInvoicing {
            get { return this._OCS_KeepReadyForInvoicing; }
            private set { if (this._OCS_KeepReadyForInvoicing != value) { this._OCS_KeepReadyForInvoicing = value; OnPropertyChanged("OCS_KeepReadyForInvoicing"); } }
        }
        private bool? _OCS_KeepValidOrder;
        public bool? OCS_KeepValidOrder {
            get { return this._OCS_KeepValidOrder; }
            private set { if (this._OCS_KeepValidOrder != value) { this._OCS_KeepValidOrder = value; OnPropertyChanged("OCS_KeepValidOrder"); } }
        }
        private bool? _OCS_KeepNotToBeInvoiced;
        public bool? OCS_KeepNotToBeInvoiced {
            get { return this._OCS_KeepNotToBeInvoiced; }
            private set { if (this._OCS_KeepNotToBeInvoiced != value) { this._OCS_KeepNotToBeInvoiced = value; OnPropertyChanged("OCS_KeepNotToBeInvoiced"); } }
        }
        private bool? _OCS_KeepNotToBeCredited;
        public bool? OCS_KeepNotToBeCredited {
            get { return this._OCS_KeepNotToBeCredited; }
            private set { if (this._OCS_KeepNotToBeCredited != value) { this._OCS_KeepNotToBeCredited = value; OnPropertyChanged("OCS_KeepNotToBeCredited"); } }
        }
        private bool? _OCS_KeepIncludeInStatistics;
        public bool? OCS_KeepIncludeInStatistics {
            get { return this._OCS_KeepIncludeInStatistics; }
            private set { if (this._OCS_KeepIncludeInStatistics != value) { this._OCS_KeepIncludeInStatistics = value; OnPropertyChanged("OCS_KeepIncludeInStatistics"); } }
        }
        private bool? _OCS_KeepHideUntilScanned;
        public bool? OCS_KeepHideUntilScanned {
            get { return this._OCS_KeepHideUntilScanned; }
            private set { if (this._OCS_KeepHideUntilScanned != value) { this._OCS_KeepHideUntilScanned = value; OnPropertyChanged("OCS_KeepHideUntilScanned"); } }
        }
        private bool? _OCS_KeepResetOrderDateOnScan;
        public bool? OCS_KeepResetOrderDateOnScan {
            get { return this._OCS_KeepResetOrderDateOnScan; }
            private set { if (this._OCS_KeepResetOrderDateOnScan != value) { this._OCS_KeepResetOrderDateOnScan = value; OnPropertyChanged("OCS_KeepResetOrderDateOnScan"); } }
        }
        private bool? _OCS_KeepConsolidateOnInScan;
        public bool? OCS_KeepConsolidateOnInScan {
            get { return this._OCS_KeepConsolidateOnInScan; }
            private set { if (this._OCS_KeepConsolidateOnInScan != value) { this._OCS_KeepConsolidateOnInScan = value; OnPropertyChanged("OCS_KeepConsolidateOnInScan"); } }
        }
        private bool? _OCS_KeepDoNotExpectPOD;
        public bool? OCS_KeepDoNotExpectPOD {
            get { return this._OCS_KeepDoNotExpectPOD; }
            private set { if (this._OCS_KeepDoNotExpectPOD != value) { this._OCS_KeepDoNotExpectPOD = value; OnPropertyChanged("OCS_KeepDoNotExpectPOD"); } }
        }
        private bool? _OCS_KeepNoEDIExportToTerminal;
        public bool? OCS_KeepNoEDIExportToTerminal {
            get { return this._OCS_KeepNoEDIExportToTerminal; }
            private set { if (this._OCS_KeepNoEDIExportToTerminal != value) { this._OCS_KeepNoEDIExportToTerminal = value; OnPropertyChanged("OCS_KeepNoEDIExportToTerminal"); } }
        }
        private bool? _OCS_KeepFreightBill;
        public bool? OCS_KeepFreightBill {
            get { return this._OCS_KeepFreightBill; }
            private set { if (this._OCS_KeepFreightBill != value) { this._OCS_KeepFreightBill = value; OnPropertyChanged("OCS_KeepFreightBill"); } }
        }
        private bool? _OCS_KeepSendersRef;
        public bool? OCS_KeepSendersRef {
            get { return this._OCS_KeepSendersRef; }
            private set { if (this._OCS_KeepSendersRef != value) { this._OCS_KeepSendersRef = value; OnPropertyChanged("OCS_KeepSendersRef"); } }
        }
        private bool? _OCS_KeepReceiversRef;
        public bool? OCS_KeepReceiversRef {
            get { return this._OCS_KeepReceiversRef; }
            private set { if (this._OCS_KeepReceiversRef != value) { this._OCS_KeepReceiversRef = value; OnPropertyChanged("OCS_KeepReceiversRef"); } }
        }
        private bool? _OCS_KeepSendersInfo;
        public bool? OCS_KeepSendersInfo {
            get { return this._OCS_KeepSendersInfo; }
            private set { if (this._OCS_KeepSendersInfo != value) { this._OCS_KeepSendersInfo = value; OnPropertyChanged("OCS_KeepSendersInfo"); } }
        }
        private bool? _OCS_KeepReceiversInfo;
        public bool? OCS_KeepReceiversInfo {
            get { return this._OCS_KeepReceiversInfo; }
            private set { if (this._OCS_KeepReceiversInfo != value) { this._OCS_KeepReceiversInfo = value; OnPropertyChanged("OCS_KeepReceiversInfo"); } }
        }
        private bool? _OCS_KeepGoodsType;
        public bool? OCS_KeepGoodsType {
            get { return this._OCS_KeepGoodsType; }
            private set { if (this._OCS_KeepGoodsType != value) { this._OCS_KeepGoodsType = value; OnPropertyChanged("OCS_KeepGoodsType"); } }
        }
        private bool? _OCS_KeepRegion;
        public bool? OCS_KeepRegion {
            get { return this._OCS_KeepRegion; }
            private set { if (this._OCS_KeepRegion != value) { this._OCS_KeepRegion = value; OnPropertyChanged("OCS_KeepRegion"); } }
        }
        private bool? _OCS_KeepTrail;
        public bool? OCS_KeepTrail {
            get { return this._OCS_KeepTrail; }
            private set { if (this._OCS_KeepTrail != value) { this._OCS_KeepTrail = value; OnPropertyChanged("OCS_KeepTrail"); } }
        }
        private bool? _OCS_KeepLooseItems;
        public bool? OCS_KeepLooseItems {
            get { return this._OCS_KeepLooseItems; }
            private set { if (this._OCS_KeepLooseItems != value) { this._OCS_KeepLooseItems = value; OnPropertyChanged("OCS_KeepLooseItems"); } }
        }
        private bool? _OCS_KeepExtraId1;
        public bool? OCS_KeepExtraId1 {
            get { return this._OCS_KeepExtraId1; }
            private set { if (this._OCS_KeepExtraId1 != value) { this._OCS_KeepExtraId1 = value; OnPropertyChanged("OCS_KeepExtraId1"); } }
        }
        private bool? _OCS_KeepExtraId2;
        public bool? OCS_KeepExtraId2 {
            get { return this._OCS_KeepExtraId2; }
            private set { if (this._OCS_KeepExtraId2 != value) { this._OCS_KeepExtraId2 = value; OnPropertyChanged("OCS_KeepExtraId2"); } }
        }
        private bool? _OCS_KeepExtraId3;
        public bool? OCS_KeepExtraId3 {
            get { return this._OCS_KeepExtraId3; }
            private set { if (this._OCS_KeepExtraId3 != value) { this._OCS_KeepExtraId3 = value; OnPropertyChanged("OCS_KeepExtraId3"); } }
        }
        private bool? _OCS_KeepExtraId4;
        public bool? OCS_KeepExtraId4 {
            get { return this._OCS_KeepExtraId4; }
            private set { if (this._OCS_KeepExtraId4 != value) { this._OCS_KeepExtraId4 = value; OnPropertyChanged("OCS_KeepExtraId4"); } }
        }
        private bool? _OCS_KeepExtraId5;
        public bool? OCS_KeepExtraId5 {
            get { return this._OCS_KeepExtraId5; }
            private set { if (this._OCS_KeepExtraId5 != value) { this._OCS_KeepExtraId5 = value; OnPropertyChanged("OCS_KeepExtraId5"); } }
        }
        /// <summary>
        /// From this property on, the settings return to non-nullable bool. Load reads most of them
        /// with a direct cast, so their source columns must not hold DBNull.
        /// </summary>
        private bool _OCS_PropagateTimeChanges;
        public bool OCS_PropagateTimeChanges {
            get { return this._OCS_PropagateTimeChanges; }
            private set { if (this._OCS_PropagateTimeChanges != value) { this._OCS_PropagateTimeChanges = value; OnPropertyChanged("OCS_PropagateTimeChanges"); } }
        }
        private bool _OCS_QuestionWhenChangingTimes;
        public bool OCS_QuestionWhenChangingTimes {
            get { return this._OCS_QuestionWhenChangingTimes; }
            private set { if (this._OCS_QuestionWhenChangingTimes != value) { this._OCS_QuestionWhenChangingTimes = value; OnPropertyChanged("OCS_QuestionWhenChangingTimes"); } }
        }
        private bool _OCS_CopyOrderDateToAddresses;
        public bool OCS_CopyOrderDateToAddresses {
            get { return this._OCS_CopyOrderDateToAddresses; }
            private set { if (this._OCS_CopyOrderDateToAddresses != value) { this._OCS_CopyOrderDateToAddresses = value; OnPropertyChanged("OCS_CopyOrderDateToAddresses"); } }
        }
        private bool _OCS_CopySenderDateToOrderDate;
        public bool OCS_CopySenderDateToOrderDate {
            get { return this._OCS_CopySenderDateToOrderDate; }
            private set { if (this._OCS_CopySenderDateToOrderDate != value) { this._OCS_CopySenderDateToOrderDate = value; OnPropertyChanged("OCS_CopySenderDateToOrderDate"); } }
        }
        private bool _OCS_CopyReceiverDateToOrderDate;
        public bool OCS_CopyReceiverDateToOrderDate {
            get { return this._OCS_CopyReceiverDateToOrderDate; }
            private set { if (this._OCS_CopyReceiverDateToOrderDate != value) { this._OCS_CopyReceiverDateToOrderDate = value; OnPropertyChanged("OCS_CopyReceiverDateToOrderDate"); } }
        }
        private bool _OCS_WarningMissingResource;
        public bool OCS_WarningMissingResource {
            get { return this._OCS_WarningMissingResource; }
            private set { if (this._OCS_WarningMissingResource != value) { this._OCS_WarningMissingResource = value; OnPropertyChanged("OCS_WarningMissingResource"); } }
        }
        private bool _OCS_WarningDuplicateFreightBill;
        public bool OCS_WarningDuplicateFreightBill {
            get { return this._OCS_WarningDuplicateFreightBill; }
            private set { if (this._OCS_WarningDuplicateFreightBill != value) { this._OCS_WarningDuplicateFreightBill = value; OnPropertyChanged("OCS_WarningDuplicateFreightBill"); } }
        }
        private bool _OCS_ResourceShowSecondary;
        public bool OCS_ResourceShowSecondary {
            get { return this._OCS_ResourceShowSecondary; }
            private set { if (this._OCS_ResourceShowSecondary != value) { this._OCS_ResourceShowSecondary = value; OnPropertyChanged("OCS_ResourceShowSecondary"); } }
        }
        /// <summary>
        /// Unlike its neighbours, this flag is read in Load through Util.CheckForNullBool instead
        /// of a direct cast, so its source column is read through a null-aware helper.
        /// </summary>
        private bool _OCS_ResourceMandatory;
        public bool OCS_ResourceMandatory {
            get { return this._OCS_ResourceMandatory; }
            private set { if (this._OCS_ResourceMandatory != value) { this._OCS_ResourceMandatory = value; OnPropertyChanged("OCS_ResourceMandatory"); } }
        }
        /// <summary>
        /// This flag is also read through Util.CheckForNullBool. It and OCS_ResourceMandatory are
        /// the only non-nullable bools in the class loaded that way.
        /// </summary>
        private bool _OCS_OverrideVehicleTypeWhenChangingVehicle;
        public bool OCS_OverrideVehicleTypeWhenChangingVehicle {
            get { return this._OCS_OverrideVehicleTypeWhenChangingVehicle; }
            private set { if (this._OCS_OverrideVehicleTypeWhenChangingVehicle != value) { this._OCS_OverrideVehicleTypeWhenChangingVehicle = value; OnPropertyChanged("OCS_OverrideVehicleTypeWhenChangingVehicle"); } }
        }
        private bool _OCS_LoadCustomerAsSender;
        public bool OCS_LoadCustomerAsSender {
            get { return this._OCS_LoadCustomerAsSender; }
            private set { if (this._OCS_LoadCustomerAsSender != value) { this._OCS_LoadCustomerAsSender = value; OnPropertyChanged("OCS_LoadCustomerAsSender"); } }
        }
        private bool _OCS_LoadCustomerProjectAsSender;
        public bool OCS_LoadCustomerProjectAsSender {
            get { return this._OCS_LoadCustomerProjectAsSender; }
            private set { if (this._OCS_LoadCustomerProjectAsSender != value) { this._OCS_LoadCustomerProjectAsSender = value; OnPropertyChanged("OCS_LoadCustomerProjectAsSender"); } }
        }
        /// <summary>
        /// This flag and the two after it are all read in Load with direct casts. A row lacking any
        /// of these columns makes the DataRow indexer throw ArgumentException.
        /// </summary>
        private bool _OCS_ForceNotToBeInvoicedIfZeroPrice;
        public bool OCS_ForceNotToBeInvoicedIfZeroPrice {
            get { return this._OCS_ForceNotToBeInvoicedIfZeroPrice; }
            private set { if (this._OCS_ForceNotToBeInvoicedIfZeroPrice != value) { this._OCS_ForceNotToBeInvoicedIfZeroPrice = value; OnPropertyChanged("OCS_ForceNotToBeInvoicedIfZeroPrice"); } }
        }
        private bool _OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice;
        public bool OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice {
            get { return this._OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice; }
            private set { if (this._OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice != value) { this._OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = value; OnPropertyChanged("OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice"); } }
        }
        private bool _OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice;
        public bool OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice {
            get { return this._OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice; }
            private set { if (this._OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice != value) { this._OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice = value; OnPropertyChanged("OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice"); } }
        }
        /// <summary>
        /// The value is kept in the base class's Default member. Load assigns it near the end,
        /// after all the other settings, so listeners notified of OCS_Default see the rest of the
        /// row already loaded.
        /// </summary>
        public bool OCS_Default {
            get { return this.Default; }
            private set { if (this.Default != value) { this.Default = value; OnPropertyChanged("OCS_Default"); } }
        }
        /// <summary>
        /// The value is kept in the base class's Active member and is the last value Load assigns.
        /// </summary>
        public bool OCS_Active {
            get { return this.Active; }
            private set { if (this.Active != value) { this.Active = value; OnPropertyChanged("OCS_Active"); } }
        }

        /// <summary>
        /// This differs from GetSingle only by passing 0 as the id argument to
        /// GetOrderCheckSettings. How 0 is interpreted is left to the data source, and the DataSet
        /// comes back unchanged.
        /// </summary>
        public override DataSet GetAll(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id) {
            return cacheDataSource.GetOrderCheckSettings(OFF_Id, 0);
        }
        /// <summary>
        /// The OFF_Id and id values are forwarded as given, with no check on either. The result is
        /// whatever DataSet GetOrderCheckSettings returns for that pair.
        /// </summary>
        public override DataSet GetSingle(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id) {
            return cacheDataSource.GetOrderCheckSettings(OFF_Id, id);
        }
        /// <summary>
        /// Copies one row into the properties in a fixed order, starting with the base OFF_Id and
        /// ending with OCS_Active. Every column is looked up by name, so a missing column throws.
        /// Any failing cast also stops the method partway, leaving the earlier properties updated
        /// and the later ones with their previous values.
        /// </summary>
        public override void Load(DataRow dr) {
            // OFF_Id is assigned first. OrderCheckColumnControlSettings later uses it together
            // with OCS_Id as the lookup key, so both must come from the same row.
            this.OFF_Id = (int)dr["OFF_Id"];
            // A direct int cast throws InvalidCastException on DBNull, so the row's id column must
            // always be filled.
            this.OCS_Id = (int)dr["OCS_Id"];
            // Unlike the four reference ids that follow, this one is cast directly and must be
            // non-null in every row.
            this.OCS_OCY_Id = (int)dr["OCS_OCY_Id"];
            // This goes through Util.CheckForNullInteger rather than a cast, so this column may be
            // DBNull in the source. The helper determines the resulting int.
            this.OCS_OCC_Id_DefaultSorting = Util.CheckForNullInteger(dr["OCS_OCC_Id_DefaultSorting"]);
            this.OCS_OSS_Id = Util.CheckForNullInteger(dr["OCS_OSS_Id"]);
            this.OCS_PST_Id = Util.CheckForNullInteger(dr["OCS_PST_Id"]);
            this.OCS_REG_Id = Util.CheckForNullInteger(dr["OCS_REG_Id"]);
            this.OCS_TRA_Id = Util.CheckForNullInteger(dr["OCS_TRA_Id"]);
            // A string cast of DBNull throws InvalidCastException, so both OCS_Name and OCS_Descr
            // must be present in the row.
            this.OCS_Name = (string)dr["OCS_Name"];
            this.OCS_Descr = (string)dr["OCS_Descr"];
            // These plain flags unbox with a direct bool cast. The column type in the DataSet must
            // be exactly bool, since unboxing an int 0 or 1 to bool throws as well.
            this.OCS_EditCustomerProject = (bool)dr["OCS_EditCustomerProject"];
            this.OCS_EditProjectNumber = (bool)dr["OCS_EditProjectNumber"];
            this.OCS_FilterShipmentTypeOrderList = (bool)dr["OCS_FilterShipmentTypeOrderList"];
            this.OCS_AllowCreateNewOrder = (bool)dr["OCS_AllowCreateNewOrder"];
            this.OCS_AutoCreatePackages = (bool)dr["OCS_AutoCreatePackages"];
            this.OCS_GenerateFreightBillNumber = (bool)dr["OCS_GenerateFreightBillNumber"];
            this.OCS_SetTimeByOpeningHours = (bool)dr["OCS_SetTimeByOpeningHours"];
            this.OCS_SetDateByNextOpeningHours = (bool)dr["OCS_SetDateByNextOpeningHours"];
            // This unboxes to int. A column typed as another integer width, such as short or long,
            // throws InvalidCastException here even if the value itself fits.
            this.OCS_SetDateByNextOpeningHoursExtraDays = (int)dr["OCS_SetDateByNextOpeningHoursExtraDays"];
            this.OCS_ApplyRules = (bool)dr["OCS_ApplyRules"];
            this.OCS_EditCustomerReference = (bool)dr["OCS_EditCustomerReference"];

            // All the nullable flags from here to OCS_KeepExtraId5 go through
            // Util.CheckForNullableBool. These are the columns where DBNull is expected to map to
            // a null setting.
            this.OCS_ValidOrder = Util.CheckForNullableBool(dr["OCS_ValidOrder"]);
            this.OCS_ReadyForInvoicing = Util.CheckForNullableBool(dr["OCS_ReadyForInvoicing"]);
            this.OCS_NotToBeInvoiced = Util.CheckForNullableBool(dr["OCS_NotToBeInvoiced"]);
            this.OCS_NotToBeCredited = Util.CheckForNullableBool(dr["OCS_NotToBeCredited"]);
            this.OCS_IncludeInStatistics = Util.CheckForNullableBool(dr["OCS_IncludeInStatistics"]);
            this.OCS_HideUntilScanned = Util.CheckForNullableBool(dr["OCS_HideUntilScanned"]);
            this.OCS_ResetOrderDateOnScan = Util.CheckForNullableBool(dr["OCS_ResetOrderDateOnScan"]);
            this.OCS_ConsolidateOnInScan = Util.CheckForNullableBool(dr["OCS_ConsolidateOnInScan"]);
            this.OCS_DoNotExpectPOD = Util.CheckForNullableBool(dr["OCS_DoNotExpectPOD"]);
            this.OCS_NoEDIExportToTerminal = Util.CheckForNullableBool(dr["OCS_NoEDIExportToTerminal"]);
            this.OCS_KeepReadyForInvoicing = Util.CheckForNullableBool(dr["OCS_KeepReadyForInvoicing"]);
            this.OCS_KeepValidOrder = Util.CheckForNullableBool(dr["OCS_KeepValidOrder"]);
            this.OCS_KeepNotToBeInvoiced = Util.CheckForNullableBool(dr["OCS_KeepNotToBeInvoiced"]);
            this.OCS_KeepNotToBeCredited = Util.CheckForNullableBool(dr["OCS_KeepNotToBeCredited"]);
            this.OCS_KeepIncludeInStatistics = Util.CheckForNullableBool(dr["OCS_KeepIncludeInStatistics"]);
            this.OCS_KeepHideUntilScanned = Util.CheckForNullableBool(dr["OCS_KeepHideUntilScanned"]);
            this.OCS_KeepResetOrderDateOnScan = Util.CheckForNullableBool(dr["OCS_KeepResetOrderDateOnScan"]);
            this.OCS_KeepConsolidateOnInScan = Util.CheckForNullableBool(dr["OCS_KeepConsolidateOnInScan"]);
            this.OCS_KeepDoNotExpectPOD = Util.CheckForNullableBool(dr["OCS_KeepDoNotExpectPOD"]);
            this.OCS_KeepNoEDIExportToTerminal = Util.CheckForNullableBool(dr["OCS_KeepNoEDIExportToTerminal"]);
            this.OCS_KeepFreightBill = Util.CheckForNullableBool(dr["OCS_KeepFreightBill"]);
            this.OCS_KeepSendersRef = Util.CheckForNullableBool(dr["OCS_KeepSendersRef"]);
            this.OCS_KeepReceiversRef = Util.CheckForNullableBool(dr["OCS_KeepReceiversRef"]);
            this.OCS_KeepSendersInfo = Util.CheckForNullableBool(dr["OCS_KeepSendersInfo"]);
            this.OCS_KeepReceiversInfo = Util.CheckForNullableBool(dr["OCS_KeepReceiversInfo"]);
            this.OCS_KeepGoodsType = Util.CheckForNullableBool(dr["OCS_KeepGoodsType"]);
            this.OCS_KeepRegion = Util.CheckForNullableBool(dr["OCS_KeepRegion"]);
            this.OCS_KeepTrail = Util.CheckForNullableBool(dr["OCS_KeepTrail"]);
            this.OCS_KeepLooseItems = Util.CheckForNullableBool(dr["OCS_KeepLooseItems"]);
            this.OCS_KeepExtraId1 = Util.CheckForNullableBool(dr["OCS_KeepExtraId1"]);
            this.OCS_KeepExtraId2 = Util.CheckForNullableBool(dr["OCS_KeepExtraId2"]);
            this.OCS_KeepExtraId3 = Util.CheckForNullableBool(dr["OCS_KeepExtraId3"]);
            this.OCS_KeepExtraId4 = Util.CheckForNullableBool(dr["OCS_KeepExtraId4"]);
            this.OCS_KeepExtraId5 = Util.CheckForNullableBool(dr["OCS_KeepExtraId5"]);

            // This block returns to direct bool casts, so each of these columns must be a non-null
            // bool in every row.
            this.OCS_PropagateTimeChanges = (bool)dr["OCS_PropagateTimeChanges"];
            this.OCS_QuestionWhenChangingTimes = (bool)dr["OCS_QuestionWhenChangingTimes"];
            this.OCS_CopyOrderDateToAddresses = (bool)dr["OCS_CopyOrderDateToAddresses"];
            this.OCS_CopySenderDateToOrderDate = (bool)dr["OCS_CopySenderDateToOrderDate"];
            this.OCS_CopyReceiverDateToOrderDate = (bool)dr["OCS_CopyReceiverDateToOrderDate"];
            this.OCS_WarningMissingResource = (bool)dr["OCS_WarningMissingResource"];
            this.OCS_WarningDuplicateFreightBill = (bool)dr["OCS_WarningDuplicateFreightBill"];
            this.OCS_ResourceShowSecondary = (bool)dr["OCS_ResourceShowSecondary"];
            // These two columns are the only non-nullable flags read through
            // Util.CheckForNullBool. Their source columns may be DBNull, while the properties
            // themselves remain plain bool.
            this.OCS_ResourceMandatory = Util.CheckForNullBool(dr["OCS_ResourceMandatory"]);
            this.OCS_OverrideVehicleTypeWhenChangingVehicle = Util.CheckForNullBool(dr["OCS_OverrideVehicleTypeWhenChangingVehicle"]);
            this.OCS_LoadCustomerAsSender = (bool)dr["OCS_LoadCustomerAsSender"];
            this.OCS_LoadCustomerProjectAsSender = (bool)dr["OCS_LoadCustomerProjectAsSender"];
            // The three price-related flags are read with direct casts like the rest of this
            // block.
            this.OCS_ForceNotToBeInvoicedIfZeroPrice = (bool)dr["OCS_ForceNotToBeInvoicedIfZeroPrice"];
            this.OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = (bool)dr["OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice"];
            this.OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice = (bool)dr["OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice"];
            // OCS_Default and OCS_Active are assigned last, and they write through to the base
            // class members Default and Active.
            this.OCS_Default = (bool)dr["OCS_Default"];
            this.OCS_Active = (bool)dr["OCS_Active"];
        }
        /// <summary>
        /// This is recomputed on every read rather than stored. Each access calls into the cache
        /// and sorts the result again, so callers that need the list repeatedly should keep the
        /// returned reference.
        /// </summary>
        public List<OrderCheckColumnControlSetting> OrderCheckColumnControlSettings {
            get {
                // The lookup is keyed by OFF_Id and OCS_Id. Reading the property before Load has
                // run uses the default values of both. A null _cache throws NullReferenceException
                // here.
                List<OrderCheckColumnControlSetting> settings = _cache.OrderCheckColumnControlSettings.GetAll(this.OFF_Id, this.OCS_Id);
                // This sorts ascending by OCO_Order: orders 3, 1, 2 give a comparer result of 3 -
                // 1 = 2 > 0, so 1 comes first, ending as 1, 2, 3. List.Sort is not stable, so
                // entries with equal OCO_Order may come back in any relative order. The sort
                // rearranges the list object the cache returned.
                settings.Sort(delegate (OrderCheckColumnControlSetting a, OrderCheckColumnControlSetting b) { return a.OCO_Order - b.OCO_Order; });
                return settings;
            }
        }

        /// <summary>
        /// Stores only the cache reference. No properties are filled until Load is called with a
        /// row, and until then every setting holds its type default: 0, false, or null for the
        /// nullable flags.
        /// </summary>
        public OrderCheckSettings(ICache cache) {
            _cache = cache;
        }
    }
}
