/*
 * Reads and writes office settings records through an IDatabaseAccess object, using one method set
 * for three interfaces. Search builds a list of offices from the first result table of
 * k2_off_get_all. GetSingle builds one Office from four result tables of k2_off_get_single,
 * attaching its reports, routing attributes and road toll groupings. Save writes the office with
 * k2_off_save first and its child rows afterwards, because each child needs the id that first call
 * returns. GetNew builds an unsaved Office in memory. The ordering, activation and deletion
 * methods only return false. All nine public methods carry a MethodAccess attribute on the Offices
 * object: Read for GetNew, Search and GetSingle, Write for the rest.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Server.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// The class keeps no state besides the database access object. Each call therefore works only
    /// from its arguments and from what the database returns, and calls do not affect one another
    /// through fields of this class.
    /// </summary>
    public class OfficeWPF : IEditorDataAccess, IOfficeWPF, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once by the constructor and never reassigned. Every database call here goes through
        /// it, and Save also passes it to the RoutingAttributes and RoadTollGrouping registers, so
        /// their writes use the same object as the office save.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Returns the same instance the constructor received. A caller using it shares whatever
        /// state that object carries with this class.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        /// <summary>
        /// The argument is stored without a null check, so a null only shows up later, as a
        /// NullReferenceException in the first method that calls the database. GetNew and the five
        /// methods that return false never touch it, so they still work in that case.
        /// </summary>
        public OfficeWPF(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Declared with Read level on the Offices access object, like Search and GetSingle,
        /// although this method runs no command at all.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Offices, ACL_AccessLevel.Read)]
        public Office GetNew(int OFF_Id)
        {
            // Builds the object in memory only. No command is run, and nothing is stored until the
            // object is passed to Save.
            Office mod = new Office();
            // Only the id comes from the caller, and every other field keeps whatever the Office
            // constructor gives it. Save later sends this id unchanged to k2_off_save and replaces
            // it with the id that call returns.
            mod.OFF_Id = OFF_Id;
            return mod;
        }

        /// <summary>
        /// Returns offices built from the first result table of k2_off_get_all, filtered or not as
        /// that command decides.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Offices, ACL_AccessLevel.Read)]
        public List<Office> Search(int OFF_Id)
        {
            // Arguments go to ExecuteDataSet as alternating name and value entries, here the
            // single pair OFF_Id and its value. Which offices come back for a given id is decided
            // entirely by the command, not by this method.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_off_get_all",
                "OFF_Id",
                OFF_Id
            );
            // Rows are loaded with LoadAsSearchResult rather than Load, and no child lists are
            // filled. These objects are therefore list entries, not the full records that
            // GetSingle returns.
            return FillModelList(ds);
        }

        /// <summary>
        /// Turns each row of the first table into an Office. It is static because it needs nothing
        /// but the data set, and any further tables in the set are ignored.
        /// </summary>
        private static List<Office> FillModelList(DataSet ds)
        {
            // Starts empty, so a first table with no rows yields an empty list rather than null.
            List<Office> mods = new List<Office>();
            // Requires at least one table in the set. With none, the DataSet.Tables indexer throws
            // instead of yielding an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Office mod = new Office();
                // Each row gets its own fresh Office, so no field values carry over from one row
                // to the next.
                mod.LoadAsSearchResult(dr);
                mods.Add(mod);
            }
            // Entries keep the row order of the command's result. Nothing here sorts or removes
            // duplicates, so two rows for the same office give two entries.
            return mods;
        }

        /// <summary>
        /// Builds one complete office in a single database round trip, reading four result tables
        /// by position.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Offices, ACL_AccessLevel.Read)]
        public Office GetSingle(int OFF_Id)
        {
            // The command must return its tables in this order: 0 the office row, 1 its reports, 2
            // its routing attributes, 3 its road toll groupings. They are read by index only, so a
            // change in the command's table order would load rows into the wrong types.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_off_get_single",
                "OFF_Id",
                OFF_Id
            );
            // One fresh object receives both the office fields and the three child lists filled
            // below.
            Office mod = new Office();
            // An id of 0 stands for an office with no stored row. Table 0 is not read in that
            // case, so the command may return no office row for it.
            if (OFF_Id == 0)
            {
                // The id is set explicitly to the 0 passed in. That is the value Save later sends
                // to k2_off_save before replacing it with the returned id.
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // Only the first row is read, and any further rows are ignored. For a nonzero id
                // with no matching row, Rows[0] throws an IndexOutOfRangeException rather than
                // producing an empty office.
                mod.Load(ds.Tables[0].Rows[0]);
            }

            // The child tables are read for every id, including 0, so any rows the command returns
            // for id 0 are attached to the unsaved office. Items are appended to lists the Office
            // already holds, so those lists must exist right after new Office().
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                OfficeReport item = new OfficeReport();
                item.Load(dr);
                // Reports keep the row order of table 1, which is the order in which Save later
                // writes them back, one call per item.
                mod.OfficeReports.Add(item);
            }
            
            // Table 2 holds the routing attributes. Save overwrites the office id of each of these
            // with the id returned by k2_off_save before writing them.
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                RoutingAttribute item = new RoutingAttribute();
                item.Load(dr);
                // Appending keeps the row order of table 2, and RoutingAttributes.Save later
                // receives the list in that same order.
                mod.RoutingAttributes.Add(item);
            }
            
            // Table 3 is the last one read, so the command must return at least four tables. With
            // fewer, this index throws even after the office row has loaded.
            foreach (DataRow dr in ds.Tables[3].Rows)
            {
                // The model type is fully qualified because the server register of the same name
                // is imported through Cyritia.Main.Server.Registers.
                Cyritia.Main.Model.RoadTollGrouping item = new Cyritia.Main.Model.RoadTollGrouping();
                item.Load(dr);
                // No filtering by group type happens while loading. The RTG_GroupType 0 check
                // exists only in Save.
                mod.RoadTollGroupings.Add(item);
            }
            
            // The returned office carries the three child lists that Save reads back when it
            // writes the office.
            return mod;
        }

        /// <summary>
        /// Writes the office first and its children afterwards, because each child save uses the id
        /// returned by the first call. Only some reference ids are wrapped in NullIfZeroOrEmpty.
        /// All other ids, flags, texts and numbers are passed exactly as the model holds them, so a
        /// newly added optional reference needs the same per-field choice.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Offices, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(Office mod)
        {
            // ExecuteScalar gets one long list of alternating entries and pairs each name with the
            // value after it. Dropping or adding a single entry therefore shifts every later name
            // onto the wrong value. The single result is unboxed to int and written back to
            // mod.OFF_Id, so an office sent with id 0 holds its new id before any child is saved.
            // A null result, or a boxed type other than int, makes this cast throw, and then no
            // child is written.
            mod.OFF_Id = (int)_databaseAccess.ExecuteScalar("k2_off_save",
                "OFF_Id",
                mod.OFF_Id,
                "OFF_PLI_Id",
                mod.OFF_PLI_Id,
                "OFF_ITS_Id",
                mod.OFF_ITS_Id,
                "OFF_IAG_Id",
                mod.OFF_IAG_Id,
                "OFF_CUC_Id",
                mod.OFF_CUC_Id,
                "OFF_COU_Id",
                mod.OFF_COU_Id,
                "OFF_COU_Id_Invoice",
                mod.OFF_COU_Id_Invoice,
                "OFF_CUR_Id",
                mod.OFF_CUR_Id,
                "OFF_CII_Id",
                mod.OFF_CII_Id,
                "OFF_MEG_Id",
                mod.OFF_MEG_Id,
                "OFF_WSS_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_WSS_Id),
                "OFF_ARG_Id",
                mod.OFF_ARG_Id,
                "OFF_ASC_Id",
                mod.OFF_ASC_Id,
                "OFF_TAX_Id",
                mod.OFF_TAX_Id,
                "OFF_TAX_Id_DirectExpense",
                mod.OFF_TAX_Id_DirectExpense,
                "OFF_TAX_Id_InvoiceInterest",
                mod.OFF_TAX_Id_InvoiceInterest,
                "OFF_TAX_Id_InvoiceReminderFee",
                mod.OFF_TAX_Id_InvoiceReminderFee,
                "OFF_TAX_Id_ReverseConstruction",
                mod.OFF_TAX_Id_ReverseConstruction,
                "OFF_IPC_Id",
                mod.OFF_IPC_Id,
                "OFF_PTL_Id",
                mod.OFF_PTL_Id,
                "OFF_IMO_Id",
                mod.OFF_IMO_Id,
                "OFF_IIR_Id",
                mod.OFF_IIR_Id,
                "OFF_INU_Id",
                mod.OFF_INU_Id,
                "OFF_RPA_Id_Employee",
                mod.OFF_RPA_Id_Employee,
                "OFF_RPA_Id_Supplier",
                mod.OFF_RPA_Id_Supplier,
                "OFF_RPA_Id_Subcontractor",
                mod.OFF_RPA_Id_Subcontractor,
                "OFF_ICS_Id",
                mod.OFF_ICS_Id,
                "OFF_ROG_Id",
                mod.OFF_ROG_Id,
                "OFF_ADS_Id",
                mod.OFF_ADS_Id,
                "OFF_ADS_Id_EditorForms",
                mod.OFF_ADS_Id_EditorForms,
                "OFF_IOS_Id",
                mod.OFF_IOS_Id,
                "OFF_IOS_Id_Supplier",
                mod.OFF_IOS_Id_Supplier,
                "OFF_IOS_Id_Employee",
                mod.OFF_IOS_Id_Employee,
                "OFF_IOS_Id_Vehicle",
                mod.OFF_IOS_Id_Vehicle,
                "OFF_IOS_Id_Subcontractor",
                mod.OFF_IOS_Id_Subcontractor,
                "OFF_IOS_Id_Terminal",
                mod.OFF_IOS_Id_Terminal,
                "OFF_INT_Id",
                mod.OFF_INT_Id,
                "OFF_MRT_Id",
                mod.OFF_MRT_Id,
                "OFF_CAC_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_CAC_Id),
                "OFF_GZC_Id_Queue",
                mod.OFF_GZC_Id_Queue,
                "OFF_USR_Id_Internet",
                mod.OFF_USR_Id_Internet,
                "OFF_USR_Id_MDC",
                mod.OFF_USR_Id_MDC,
                "OFF_USR_Id_ExternalMessaging",
                mod.OFF_USR_Id_ExternalMessaging,
                "OFF_USR_Id_System",
                mod.OFF_USR_Id_System,
                "OFF_USR_Id_TerminalApplication",
                mod.OFF_USR_Id_TerminalApplication,
                "OFF_OCR_Id",
                mod.OFF_OCR_Id,
                "OFF_PAI_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_PAI_Id),
                "OFF_FEG_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_FEG_Id),
                "OFF_CEG_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_CEG_Id),
                "OFF_BAA_Id_AutomaticPayment",
                mod.OFF_BAA_Id_AutomaticPayment,
                "OFF_BAT_Id_AutomaticPayment",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_BAT_Id_AutomaticPayment),
                "OFF_BAT_Id_NegativeSupplierBills",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_BAT_Id_NegativeSupplierBills),
                "OFF_DIA_Id_Spacebar",
                mod.OFF_DIA_Id_Spacebar,
                "OFF_DIA_Id_Enter",
                mod.OFF_DIA_Id_Enter,
                "OFF_SCS_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_SCS_Id),
                "OFF_ACM_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_ACM_Id),
                "OFF_ACT_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_ACT_Id),
                "OFF_WCA_Id",
                mod.OFF_WCA_Id,
                "OFF_REG_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_REG_Id),
                "OFF_TRA_Id",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_TRA_Id),
                "OFF_CUS_Id_FreightBillScanAutoCreate",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_CUS_Id_FreightBillScanAutoCreate),
                "OFF_GIP_Id_Map",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_GIP_Id_Map),
                "OFF_GIP_Id_AddressLocation",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_GIP_Id_AddressLocation),
                "OFF_GIP_Id_Distance",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_GIP_Id_Distance),
                "OFF_GIP_Id_Routing",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_GIP_Id_Routing),
                "OFF_GIP_Id_MultiRouting",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_GIP_Id_MultiRouting),
                "OFF_OFF_Id_AutoDispatch",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_OFF_Id_AutoDispatch),
                "OFF_VHC_Id_AutoDispatch",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_VHC_Id_AutoDispatch),
                "OFF_EMP_Id_AutoDispatch",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_EMP_Id_AutoDispatch),
                "OFF_SCO_Id_AutoDispatch",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_SCO_Id_AutoDispatch),
                "OFF_PCA_Id_FreightBill",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_PCA_Id_FreightBill),
                "OFF_PCA_Id_PackageId",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_PCA_Id_PackageId),
                "OFF_PAT_Id_WeightCorrection",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_PAT_Id_WeightCorrection),
                "OFF_PIE_Id_FreightBill",
                mod.OFF_PIE_Id_FreightBill,
                "OFF_PIE_Id_PackageId",
                mod.OFF_PIE_Id_PackageId,
                "OFF_OCT_Id_Inscan",
                mod.OFF_OCT_Id_Inscan,
                "OFF_STS_Id_WarnIfOtherResourceOnOutScan",
                mod.OFF_STS_Id_WarnIfOtherResourceOnOutScan,
                "OFF_STS_Id_WarnIfOtherResourceOnPickupScan",
                mod.OFF_STS_Id_WarnIfOtherResourceOnPickupScan,
                "OFF_STS_Id_BlockIfOtherResourceOnOutScan",
                mod.OFF_STS_Id_BlockIfOtherResourceOnOutScan,
                "OFF_STS_Id_BlockIfOtherResourceOnPickupScan",
                mod.OFF_STS_Id_BlockIfOtherResourceOnPickupScan,
                "OFF_CNT_Id",
                mod.OFF_CNT_Id,
                "OFF_IMG_Id_Small",
                mod.OFF_IMG_Id_Small,
                "OFF_IMG_Id_Large",
                mod.OFF_IMG_Id_Large,
                "OFF_IMG_Id_Internet",
                mod.OFF_IMG_Id_Internet,
                "OFF_IMG_Id_BackgroundInternet",
                mod.OFF_IMG_Id_BackgroundInternet,
                "OFF_ROS_Id_Auto",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_ROS_Id_Auto),
                "OFF_ROS_Id_AutoMultiRouting",
                _databaseAccess.NullIfZeroOrEmpty(mod.OFF_ROS_Id_AutoMultiRouting),
                "OFF_UpdateCollectionFreights",
                mod.OFF_UpdateCollectionFreights,
                "OFF_CheckCreditForPayers",
                mod.OFF_CheckCreditForPayers,
                "OFF_UseScheduledPlanning",
                mod.OFF_UseScheduledPlanning,
                "OFF_UseContainerPlanning",
                mod.OFF_UseContainerPlanning,
                "OFF_UseQueue",
                mod.OFF_UseQueue,
                "OFF_GroupQueueByVehicleType",
                mod.OFF_GroupQueueByVehicleType,
                "OFF_GroupQueueByZone",
                mod.OFF_GroupQueueByZone,
                "OFF_GroupQueueByRegion",
                mod.OFF_GroupQueueByRegion,
                "OFF_ValidateMobileDeviceOrders",
                mod.OFF_ValidateMobileDeviceOrders,
                "OFF_ValidateEdiOrders",
                mod.OFF_ValidateEdiOrders,
                "OFF_GiveAutoDispatchDeliveryPointsToLineHaul",
                mod.OFF_GiveAutoDispatchDeliveryPointsToLineHaul,
                "OFF_GiveAutoDispatchPickupPointsToLineHaul",
                mod.OFF_GiveAutoDispatchPickupPointsToLineHaul,
                "OFF_ValidOrder",
                mod.OFF_ValidOrder,
                "OFF_ReadyForInvoicing",
                mod.OFF_ReadyForInvoicing,
                "OFF_NotToBeInvoiced",
                mod.OFF_NotToBeInvoiced,
                "OFF_NotToBeCredited",
                mod.OFF_NotToBeCredited,
                "OFF_IncludeInStatistics",
                mod.OFF_IncludeInStatistics,
                "OFF_HideUntilScanned",
                mod.OFF_HideUntilScanned,
                "OFF_ResetOrderDateOnFirstScan",
                mod.OFF_ResetOrderDateOnFirstScan,
                "OFF_ConsolidateOnInScan",
                mod.OFF_ConsolidateOnInScan,
                "OFF_DoNotExpectPOD",
                mod.OFF_DoNotExpectPOD,
                "OFF_NoEDIExportToTerminal",
                mod.OFF_NoEDIExportToTerminal,
                "OFF_KeepValidOrder",
                mod.OFF_KeepValidOrder,
                "OFF_KeepReadyForInvoicing",
                mod.OFF_KeepReadyForInvoicing,
                "OFF_KeepNotToBeInvoiced",
                mod.OFF_KeepNotToBeInvoiced,
                "OFF_KeepNotToBeCredited",
                mod.OFF_KeepNotToBeCredited,
                "OFF_KeepIncludeInStatistics",
                mod.OFF_KeepIncludeInStatistics,
                "OFF_KeepHideUntilScanned",
                mod.OFF_KeepHideUntilScanned,
                "OFF_KeepResetOrderDateOnScan",
                mod.OFF_KeepResetOrderDateOnScan,
                "OFF_KeepConsolidateOnInScan",
                mod.OFF_KeepConsolidateOnInScan,
                "OFF_KeepDoNotExpectPOD",
                mod.OFF_KeepDoNotExpectPOD,
                "OFF_KeepNoEDIExportToTerminal",
                mod.OFF_KeepNoEDIExportToTerminal,
                "OFF_KeepFreightBill",
                mod.OFF_KeepFreightBill,
                "OFF_KeepSendersRef",
                mod.OFF_KeepSendersRef,
                "OFF_KeepReceiversRef",
                mod.OFF_KeepReceiversRef,
                "OFF_KeepSendersInfo",
                mod.OFF_KeepSendersInfo,
                "OFF_KeepReceiversInfo",
                mod.OFF_KeepReceiversInfo,
                "OFF_KeepGoodsType",
                mod.OFF_KeepGoodsType,
                "OFF_KeepRegion",
                mod.OFF_KeepRegion,
                "OFF_KeepTrail",
                mod.OFF_KeepTrail,
                "OFF_KeepLooseItems",
                mod.OFF_KeepLooseItems,
                "OFF_KeepExtraId1",
                mod.OFF_KeepExtraId1,
                "OFF_KeepExtraId2",
                mod.OFF_KeepExtraId2,
                "OFF_KeepExtraId3",
                mod.OFF_KeepExtraId3,
                "OFF_KeepExtraId4",
                mod.OFF_KeepExtraId4,
                "OFF_KeepExtraId5",
                mod.OFF_KeepExtraId5,
                "OFF_IncludeInterestInv",
                mod.OFF_IncludeInterestInv,
                "OFF_ApplyReminderFeeInv",
                mod.OFF_ApplyReminderFeeInv,
                "OFF_SortOnLastNameInResourcePicker",
                mod.OFF_SortOnLastNameInResourcePicker,
                "OFF_NoPrivateMessages",
                mod.OFF_NoPrivateMessages,
                "OFF_ConstructionCompany",
                mod.OFF_ConstructionCompany,
                "OFF_SeparateConstructionInvoices",
                mod.OFF_SeparateConstructionInvoices,
                "OFF_SkipLoadingCreditNoteYearlySummaries",
                mod.OFF_SkipLoadingCreditNoteYearlySummaries,
                "OFF_IncludeLengthDigitInOcrNumber",
                mod.OFF_IncludeLengthDigitInOcrNumber,
                "OFF_InvoicePricesIncludeFuelExtra",
                mod.OFF_InvoicePricesIncludeFuelExtra,
                "OFF_InvoicePricesIncludeCurrencyExtra",
                mod.OFF_InvoicePricesIncludeCurrencyExtra,
                "OFF_InvoicePricesIncludeDeliveryOptions",
                mod.OFF_InvoicePricesIncludeDeliveryOptions,
                "OFF_SupplierBillPricesIncludeFuelExtra",
                mod.OFF_SupplierBillPricesIncludeFuelExtra,
                "OFF_SupplierBillPricesIncludeCurrencyExtra",
                mod.OFF_SupplierBillPricesIncludeCurrencyExtra,
                "OFF_SupplierBillBeforeInvoice",
                mod.OFF_SupplierBillBeforeInvoice,
                "OFF_SupplierBillOnlyAfterPaidInvoice",
                mod.OFF_SupplierBillOnlyAfterPaidInvoice,
                "OFF_InvoiceNegativePriceItemsAsCorrections",
                mod.OFF_InvoiceNegativePriceItemsAsCorrections,
                "OFF_AllowPackageChangeInvoiceClosed",
                mod.OFF_AllowPackageChangeInvoiceClosed,
                "OFF_GrossCalculationFuelExtraSupplierBill",
                mod.OFF_GrossCalculationFuelExtraSupplierBill,
                "OFF_GrossCalculationCurrencyExtraSupplierBill",
                mod.OFF_GrossCalculationCurrencyExtraSupplierBill,
                "OFF_LockOrderOnInvoiceStatus",
                mod.OFF_LockOrderOnInvoiceStatus,
                "OFF_AutoPayCreditNotes",
                mod.OFF_AutoPayCreditNotes,
                "OFF_ShowCurrentOfficeInternetOrdersOnly",
                mod.OFF_ShowCurrentOfficeInternetOrdersOnly,
                "OFF_LookupCurrentOfficeResourcesOnly",
                mod.OFF_LookupCurrentOfficeResourcesOnly,
                "OFF_ManualInvoiceDateWhenCreate",
                mod.OFF_ManualInvoiceDateWhenCreate,
                "OFF_SpawnNewOrderOnScanMissingPackage",
                mod.OFF_SpawnNewOrderOnScanMissingPackage,
                "OFF_DispatchAllowVehicleAndDriverIndependently",
                mod.OFF_DispatchAllowVehicleAndDriverIndependently,
                "OFF_CheckReadyForInvoicingPendingChanges",
                mod.OFF_CheckReadyForInvoicingPendingChanges,
                "OFF_UncheckReadyForInvoicingOnAddServiceAdded",
                mod.OFF_UncheckReadyForInvoicingOnAddServiceAdded,
                "OFF_UncheckReadyForInvoicingOnPriceItemAdded",
                mod.OFF_UncheckReadyForInvoicingOnPriceItemAdded,
                "OFF_GenerateFreightBillNumberScheduledOrders",
                mod.OFF_GenerateFreightBillNumberScheduledOrders,
                "OFF_GeneratePackageIdScheduledOrders",
                mod.OFF_GeneratePackageIdScheduledOrders,
                "OFF_UseCurrentVatCorrections",
                mod.OFF_UseCurrentVatCorrections,
                "OFF_UseNextWorkingDayAsPodDate",
                mod.OFF_UseNextWorkingDayAsPodDate,
                "OFF_SeparateInvoiceNumbersForRegions",
                mod.OFF_SeparateInvoiceNumbersForRegions,
                "OFF_SendInternetOrderConfirmation",
                mod.OFF_SendInternetOrderConfirmation,
                "OFF_LogOrderViewing",
                mod.OFF_LogOrderViewing,
                "OFF_CreatePriceItemsAutoPricing",
                mod.OFF_CreatePriceItemsAutoPricing,
                "OFF_FreightBillScanAutoCreateOrder",
                mod.OFF_FreightBillScanAutoCreateOrder,
                "OFF_SendPushMessagesToMobileDevices",
                mod.OFF_SendPushMessagesToMobileDevices,
                "OFF_NoWrongLocationScans",
                mod.OFF_NoWrongLocationScans,
                "OFF_SplitShipmentDuringTerminalScan",
                mod.OFF_SplitShipmentDuringTerminalScan,
                "OFF_AlwaysUpdateScanStatus",
                mod.OFF_AlwaysUpdateScanStatus,
                "OFF_LockConsecutiveShipments",
                mod.OFF_LockConsecutiveShipments,
                "OFF_SetResourceOnNewPriceItemFromMdc",
                mod.OFF_SetResourceOnNewPriceItemFromMdc,
                "OFF_EnableInternalCustomers",
                mod.OFF_EnableInternalCustomers,
                "OFF_PackageScanSetStatusOnFinalDelivery",
                mod.OFF_PackageScanSetStatusOnFinalDelivery,
                "OFF_FreightBillScanSetStatusOnFinalDelivery",
                mod.OFF_FreightBillScanSetStatusOnFinalDelivery,
                "OFF_BlockDeliveryScanningWrongShipment",
                mod.OFF_BlockDeliveryScanningWrongShipment,
                "OFF_NoResetOrderDateAfterStatusChange",
                mod.OFF_NoResetOrderDateAfterStatusChange,
                "OFF_AutoDispatchExistingOrdersOnServiceChanged",
                mod.OFF_AutoDispatchExistingOrdersOnServiceChanged,
                "OFF_BalanceSharingFactorsUsingDistance",
                mod.OFF_BalanceSharingFactorsUsingDistance,
                "OFF_InvoiceShowFromDate",
                mod.OFF_InvoiceShowFromDate,
                "OFF_InvoiceShowAccountingDate",
                mod.OFF_InvoiceShowAccountingDate,
                "OFF_ShowSplitShipmentWindow",
                mod.OFF_ShowSplitShipmentWindow,
                "OFF_ShowSplitShipmentHeadShipment",
                mod.OFF_ShowSplitShipmentHeadShipment,
                "OFF_AllowToRecalculateETAAutomatically",
                mod.OFF_AllowToRecalculateETAAutomatically,
                "OFF_AllowToRecalculateRouteAutomatically",
                mod.OFF_AllowToRecalculateRouteAutomatically,
                "OFF_AllowAutomaticMultiRouting",
                mod.OFF_AllowAutomaticMultiRouting,
                "OFF_DontClearSortOrderOnResourceChange",
                mod.OFF_DontClearSortOrderOnResourceChange,
                "OFF_SelectDispatchDataFilterRegionAtStartup",
                mod.OFF_SelectDispatchDataFilterRegionAtStartup,
                "OFF_Name",
                mod.OFF_Name,
                "OFF_InternetName",
                mod.OFF_InternetName,
                "OFF_Code",
                mod.OFF_Code,
                "OFF_OrgNo",
                mod.OFF_OrgNo,
                "OFF_BoardLocation",
                mod.OFF_BoardLocation,
                "OFF_AccountNoBG",
                mod.OFF_AccountNoBG,
                "OFF_AccountNoPG",
                mod.OFF_AccountNoPG,
                "OFF_VATNumber",
                mod.OFF_VATNumber,
                "OFF_OVTNumber",
                mod.OFF_OVTNumber,
                "OFF_IBAN",
                mod.OFF_IBAN,
                "OFF_BIC",
                mod.OFF_BIC,
                "OFF_InvText",
                mod.OFF_InvText,
                "OFF_EmailAddress",
                mod.OFF_EmailAddress,
                "OFF_EmailAddressCc",
                mod.OFF_EmailAddressCc,
                "OFF_EmailAddressDispatch",
                mod.OFF_EmailAddressDispatch,
                "OFF_PhoneNo",
                mod.OFF_PhoneNo,
                "OFF_PhoneNoDispatch",
                mod.OFF_PhoneNoDispatch,
                "OFF_FaxNo",
                mod.OFF_FaxNo,
                "OFF_AcceptedPaymentDifference",
                mod.OFF_AcceptedPaymentDifference,
                "OFF_AddressHistoryDays",
                mod.OFF_AddressHistoryDays,
                "OFF_CustomerNumberMin",
                mod.OFF_CustomerNumberMin,
                "OFF_CustomerNumberMax",
                mod.OFF_CustomerNumberMax,
                "OFF_AutoDispatchDepth",
                mod.OFF_AutoDispatchDepth,
                "OFF_AutoDispatchRouteInstanceDays",
                mod.OFF_AutoDispatchRouteInstanceDays,
                "OFF_ExtraDispatchCleanupDays",
                mod.OFF_ExtraDispatchCleanupDays,
                "OFF_ExtraDispatchCleanupDaysWithoutPOD",
                mod.OFF_ExtraDispatchCleanupDaysWithoutPOD,
                "OFF_ExtraDispatchDeepCleanupDays",
                mod.OFF_ExtraDispatchDeepCleanupDays,
                "OFF_RoutingAvoidFerries",
                mod.OFF_RoutingAvoidFerries,
                "OFF_RoutingOptimization",
                mod.OFF_RoutingOptimization,
                "OFF_AddrLine1Inv",
                mod.OFF_AddrLine1Inv,
                "OFF_AddrLine2Inv",
                mod.OFF_AddrLine2Inv,
                "OFF_AddrLine3Inv",
                mod.OFF_AddrLine3Inv,
                "OFF_CompanyInv",
                mod.OFF_CompanyInv,
                "OFF_StreetInv",
                mod.OFF_StreetInv,
                "OFF_StreetNoInv",
                mod.OFF_StreetNoInv,
                "OFF_CityInv",
                mod.OFF_CityInv,
                "OFF_StateInv",
                mod.OFF_StateInv,
                "OFF_ZipCodeInv",
                mod.OFF_ZipCodeInv,
                "OFF_NameInv",
                mod.OFF_NameInv,
                "OFF_RemarkTimeInv",
                mod.OFF_RemarkTimeInv,
                "OFF_InvoiceReference",
                mod.OFF_InvoiceReference,
                "OFF_ContactPhoneInv",
                mod.OFF_ContactPhoneInv,
                "OFF_ContactFaxInv",
                mod.OFF_ContactFaxInv,
                "OFF_ExtraDimension1Name",
                mod.OFF_ExtraDimension1Name,
                "OFF_ExtraDimension2Name",
                mod.OFF_ExtraDimension2Name,
                "OFF_ExtraDimension3Name",
                mod.OFF_ExtraDimension3Name,
                "OFF_ExtraDimension4Name",
                mod.OFF_ExtraDimension4Name,
                "OFF_ExtraDimension5Name",
                mod.OFF_ExtraDimension5Name,
                "OFF_SMTPServer",
                mod.OFF_SMTPServer,
                "OFF_SMTPPort",
                mod.OFF_SMTPPort,
                "OFF_SMTPUsername",
                mod.OFF_SMTPUsername,
                "OFF_SMTPPassword",
                mod.OFF_SMTPPassword,
                "OFF_SMTPEnableSSL",
                mod.OFF_SMTPEnableSSL,
                "OFF_SMTPLog",
                mod.OFF_SMTPLog,
                "OFF_MsGraphTenantId",
                mod.OFF_MsGraphTenantId,
                "OFF_MsGraphClientId",
                mod.OFF_MsGraphClientId,
                "OFF_MsGraphClientSecret",
                mod.OFF_MsGraphClientSecret,
                "OFF_MsGraphUseDraftBeforeSending",
                mod.OFF_MsGraphUseDraftBeforeSending,
                "OFF_MsGraphSaveSentMails",
                mod.OFF_MsGraphSaveSentMails,
                "OFF_ContactEmailInv",
                mod.OFF_ContactEmailInv,
                "OFF_ContactUrlInv",
                mod.OFF_ContactUrlInv,
                "OFF_BankDetailsInv",
                mod.OFF_BankDetailsInv,
                "OFF_OfficeDetailsInv",
                mod.OFF_OfficeDetailsInv,
                "OFF_SapId",
                mod.OFF_SapId,
                "OFF_SMSPassword",
                mod.OFF_SMSPassword,
                "OFF_SMSId",
                mod.OFF_SMSId,
                "OFF_SMSSender",
                mod.OFF_SMSSender,
                "OFF_DefaultPhonePrefix",
                mod.OFF_DefaultPhonePrefix,
                "OFF_UseHttpSMS",
                mod.OFF_UseHttpSMS,
                "OFF_UseMigratedPixie",
                mod.OFF_UseMigratedPixie,
                "OFF_EarliestSMSTime",
                mod.OFF_EarliestSMSTime,
                "OFF_LatestSMSTime",
                mod.OFF_LatestSMSTime,
                "OFF_SieCustomer",
                mod.OFF_SieCustomer,
                "OFF_SieTransactionId",
                mod.OFF_SieTransactionId,
                "OFF_SieDate",
                mod.OFF_SieDate,
                "OFF_SieEconomicUnit1",
                mod.OFF_SieEconomicUnit1,
                "OFF_SieEconomicUnit2",
                mod.OFF_SieEconomicUnit2,
                "OFF_SieEconomicUnit3",
                mod.OFF_SieEconomicUnit3,
                "OFF_SieEconomicUnit4",
                mod.OFF_SieEconomicUnit4,
                "OFF_SieEconomicUnit5",
                mod.OFF_SieEconomicUnit5,
                "OFF_SieRegion",
                mod.OFF_SieRegion,
                "OFF_SieVerification",
                mod.OFF_SieVerification,
                "OFF_EconomicUnit1Name",
                mod.OFF_EconomicUnit1Name,
                "OFF_EconomicUnit2Name",
                mod.OFF_EconomicUnit2Name,
                "OFF_EconomicUnit3Name",
                mod.OFF_EconomicUnit3Name,
                "OFF_EconomicUnit4Name",
                mod.OFF_EconomicUnit4Name,
                "OFF_EconomicUnit5Name",
                mod.OFF_EconomicUnit5Name,
                "OFF_ExtraId1Name",
                mod.OFF_ExtraId1Name,
                "OFF_ExtraId2Name",
                mod.OFF_ExtraId2Name,
                "OFF_ExtraId3Name",
                mod.OFF_ExtraId3Name,
                "OFF_ExtraId4Name",
                mod.OFF_ExtraId4Name,
                "OFF_ExtraId5Name",
                mod.OFF_ExtraId5Name,
                "OFF_PackageExtraId1Name",
                mod.OFF_PackageExtraId1Name,
                "OFF_PackageExtraId2Name",
                mod.OFF_PackageExtraId2Name,
                "OFF_PackageExtraId3Name",
                mod.OFF_PackageExtraId3Name,
                "OFF_PackageExtraId4Name",
                mod.OFF_PackageExtraId4Name,
                "OFF_PackageExtraId5Name",
                mod.OFF_PackageExtraId5Name,
                "OFF_InvoiceDateNotBefore",
                mod.OFF_InvoiceDateNotBefore,
                "OFF_PaymentDateNotBefore",
                mod.OFF_PaymentDateNotBefore,
                "OFF_CutoffTimeWorkStartTime",
                mod.OFF_CutoffTimeWorkStartTime,
                "OFF_LiveStatisticsInterval",
                mod.OFF_LiveStatisticsInterval,
                "OFF_PackageMissingTimeout",
                mod.OFF_PackageMissingTimeout,
                "OFF_TerminalWorkTimeout",
                mod.OFF_TerminalWorkTimeout,
                "OFF_TerminalLogonAsHub",
                mod.OFF_TerminalLogonAsHub,
                "OFF_ScalePrintoutsToPrintArea",
                mod.OFF_ScalePrintoutsToPrintArea,
                "OFF_OffsetPrintoutsX",
                mod.OFF_OffsetPrintoutsX,
                "OFF_OffsetPrintoutsY",
                mod.OFF_OffsetPrintoutsY,
                "OFF_RoutingFallbackLocationLongitude",
                mod.OFF_RoutingFallbackLocationLongitude,
                "OFF_RoutingFallbackLocationLatitude",
                mod.OFF_RoutingFallbackLocationLatitude,
                "OFF_InternetBaseUrl",
                mod.OFF_InternetBaseUrl,
                "OFF_InternetGoogleApiKey",
                mod.OFF_InternetGoogleApiKey,
                "OFF_InternetPrivacyPolicyUrl",
                mod.OFF_InternetPrivacyPolicyUrl,
                "OFF_GoogleAnalyticsKey",
                mod.OFF_GoogleAnalyticsKey,
                "OFF_InternetEmbedUrl",
                mod.OFF_InternetEmbedUrl,
                "OFF_InternetTTMessage",
                mod.OFF_InternetTTMessage,
                "OFF_InternetImageUrl",
                mod.OFF_InternetImageUrl,
                "OFF_InternetShowTTUrl",
                mod.OFF_InternetShowTTUrl,
                "OFF_ConsignmentChildrenCostAccounting",
                mod.OFF_ConsignmentChildrenCostAccounting,
                "OFF_SetResourceOnArrivalScanIfEmpty",
                mod.OFF_SetResourceOnArrivalScanIfEmpty,
                "OFF_SeparateNoFuelExtra",
                mod.OFF_SeparateNoFuelExtra,
                "OFF_NeverWarnIfOtherResourceOnOutScan",
                mod.OFF_NeverWarnIfOtherResourceOnOutScan,
                "OFF_NeverWarnIfOtherResourceOnPickupScan",
                mod.OFF_NeverWarnIfOtherResourceOnPickupScan,
                "OFF_NeverBlockIfOtherResourceOnOutScan",
                mod.OFF_NeverBlockIfOtherResourceOnOutScan,
                "OFF_NeverBlockIfOtherResourceOnPickupScan",
                mod.OFF_NeverBlockIfOtherResourceOnPickupScan,
                "OFF_SplitPackages",
                mod.OFF_SplitPackages,
                "OFF_AccountingUseOrderRegion",
                mod.OFF_AccountingUseOrderRegion,
                "OFF_AccountingOutputMonthFromOrderDate",
                mod.OFF_AccountingOutputMonthFromOrderDate,
                "OFF_AccountingOutputMonthFromConsignment",
                mod.OFF_AccountingOutputMonthFromConsignment,
                "OFF_AccountingOutputFreightbillFromConsignment",
                mod.OFF_AccountingOutputFreightbillFromConsignment,
                "OFF_ServiceTimeFirstStopSeconds",
                mod.OFF_ServiceTimeFirstStopSeconds,
                "OFF_ServiceTimeAdditionalStopSeconds",
                mod.OFF_ServiceTimeAdditionalStopSeconds,
                "OFF_AddPaymentDaysLateAllow",
                mod.OFF_AddPaymentDaysLateAllow,
                "OFF_ExtraDaysToKeepReadFreeTextMessageInDispatch",
                mod.OFF_ExtraDaysToKeepReadFreeTextMessageInDispatch,
                "OFF_NewWorkingSessionResetsResourcePosition",
                mod.OFF_NewWorkingSessionResetsResourcePosition,
                "OFF_DispatchConnectShipmentsByVehicle",
                mod.OFF_DispatchConnectShipmentsByVehicle,
                "OFF_DispatchConnectShipmentsByDriver",
                mod.OFF_DispatchConnectShipmentsByDriver,
                "OFF_InvoiceIncludeUntypedAttachments",
                mod.OFF_InvoiceIncludeUntypedAttachments,
                "OFF_UseWeightCorrectionFromTerminalApp",
                mod.OFF_UseWeightCorrectionFromTerminalApp
            );

            // This loop and the two register saves below run only after k2_off_save has returned,
            // and always in this order: reports, routing attributes, road toll groupings.
            foreach (OfficeReport item in mod.OfficeReports)
            {
                // Only reports marked with a save action reach the database; NoAction items are
                // skipped. Each call passes mod.OFF_Id, so the reports of a new office are saved
                // under the id it has just been given.
                if (item.SaveAction != Model.ModelBase.SaveActions.Nothing)
                {
                    // Each call sends only the office id, the report id and the ROB id. The item's
                    // save marker is not passed, so every item that gets past the check above
                    // reaches the command the same way, whatever marker it had.
                    _databaseAccess.ExecuteNonQuery("k2_off_officereport_save",
                        "OFF_Id",
                        mod.OFF_Id,
                        "REP_Id",
                        item.ORE_REP_Id,
                        "ROB_Id",
                        item.ORE_ROB_Id
                    );
                }
            }

            // Save routing attributes
            RoutingAttributes raa = new RoutingAttributes(_databaseAccess);
            // The items may carry any office id, including 0 from an office that had none yet.
            // This loop must finish before raa.Save so that every item carries the id k2_off_save
            // returned.
            foreach (RoutingAttribute item in mod.RoutingAttributes)
            {
                item.OFF_Id = mod.OFF_Id;
            }
            // The whole list is handed over in one call, whatever marker each item carries. Any
            // handling per marker happens inside RoutingAttributes.Save, not here.
            raa.Save(mod.RoutingAttributes);

            // Save road toll groupings
            Cyritia.Main.Server.Registers.RoadTollGrouping rtgr = new Cyritia.Main.Server.Registers.RoadTollGrouping(_databaseAccess);
            // Each grouping gets the office id, as the routing attributes do, and groupings with
            // group type 0 get their save marker changed before the register sees the list.
            foreach (Cyritia.Main.Model.RoadTollGrouping itemrt in mod.RoadTollGroupings)
            {
                itemrt.OFF_Id = mod.OFF_Id;
                // Only the group type decides this. For example, a grouping with RTG_GroupType 0
                // that was marked for saving leaves this loop marked Nothing, while one with type
                // 2 keeps its marker.
                if (itemrt.RTG_GroupType == 0)
                {
                    // Nothing is the same marker the report loop above uses to skip an item, and
                    // it replaces whatever marker the caller had set.
                    itemrt.SaveAction = Model.ModelBase.SaveActions.Nothing;
                }
            }
            // Called once with the full list, after every id and marker has been set. The register
            // was built on the same database access object as the office save.
            rtgr.Save(mod.RoadTollGroupings);
        }

        /// <summary>
        /// Offices are not reordered, switched off or deleted from this editor, so these always return false.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Offices, ACL_AccessLevel.Write)]
        public bool ChangeOrder(int OFF_Id, int itemId, bool Up)
        {
            // OFF_Id, itemId and Up are ignored and nothing is written, even though the method is
            // declared with Write level.
            return false;
        }

        [MethodAccess(AOB_AccessObject.Offices, ACL_AccessLevel.Write)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // The direction flag is ignored, and no alphabetical ordering is applied to offices.
            return false;
        }

        [MethodAccess(AOB_AccessObject.Offices, ACL_AccessLevel.Write)]
        public bool SetActive(int OFF_Id, int itemId, bool active)
        {
            // The active flag is discarded without being stored, so no office can be switched on
            // or off through this class.
            return false;
        }

        [MethodAccess(AOB_AccessObject.Offices, ACL_AccessLevel.Write)]
        public bool CheckDelete(int OFF_Id, int itemId)
        {
            // Answers false for every pair of ids, 0 included, without querying the database.
            return false;
        }

        [MethodAccess(AOB_AccessObject.Offices, ACL_AccessLevel.Write)]
        public bool Delete(int OFF_Id, int itemId)
        {
            // Removes nothing. A caller that tests CheckDelete first gets false from both steps,
            // and one that calls Delete directly still gets false back.
            return false;
        }
    }
}
