/*
 * Reads and writes order entry settings through named stored procedures on an injected
 * IDatabaseAccess, with each public method tagged by MethodAccess attributes that name an access
 * object and a level. Search and SetDefault map the first result table into a flat list. GetSingle
 * rebuilds one setting from five result tables into a tree of form controls, tabs, tab rows and
 * tab items. Save writes the top-level record first, then walks that tree parent before child, so
 * each id a parent gets from storage is passed down to its children; it ends by calling GetSingle
 * to return the stored state.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.OrderSettings;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Settings.OrderSettings;
using OrderEntrySettingsModel = Cyritia.Main.Model.Settings.OrderSettings.OrderEntrySetting;

namespace Cyritia.Main.Server.Settings.OrderSettings
{
    /// <summary>
    /// Holds no state beyond the database access object, so each call goes straight to a stored
    /// procedure and works from what that procedure returns.
    /// </summary>
    public class OrderEntrySetting : IEditorDataAccess, IOrderEntrySetting, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once in the constructor and used by every method that touches storage; the
        /// DatabaseAccess property only exposes it for reading.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public OrderEntrySetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Makes no database call; the blank model carries only OFF_Id, and every other field keeps
        /// the model's own default until a later Save sends it to k2_ose_save.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.View)]
        public OrderEntrySettingsModel GetNew(int OFF_Id)
        {
            return new OrderEntrySettingsModel {OFF_Id = OFF_Id,};
        }

        /// <summary>
        /// OSE_Default is always sent as the constant 1, so this call can only mark a setting as
        /// the default and never clear that flag.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.Update)]
        public List<OrderEntrySettingsModel> SetDefault(int OFF_Id, int OSE_Id)
        {
            // The settings the procedure returns are loaded into the list that is returned.
            var ds = _databaseAccess.ExecuteDataSet("k2_ose_set_default", "OFF_Id", OFF_Id, "OSE_Id", OSE_Id, "OSE_Default", 1);
            return FillModelList(ds);
        }

        /// <summary>
        /// OSE_Active is passed through unchanged, so the same call both activates and deactivates;
        /// the result is the boolean ExecuteNonQuery gives back.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int OSE_Id, bool OSE_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ose_set_active", "OFF_Id", OFF_Id, "OSE_Id", OSE_Id, "OSE_Active", OSE_Active);
        }

        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int OSE_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        /// <summary>
        /// The scalar from k2_ose_check_delete is converted by Util.CheckForNullBool and then
        /// negated, so a true value from the procedure makes this method return false.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int OSE_Id)
        {
            return !Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_ose_check_delete", "OFF_Id", OFF_Id, "OSE_Id", OSE_Id));
        }

        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int OSE_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ose_delete", "OFF_Id", OFF_Id, "OSE_Id", OSE_Id);
        }

        /// <summary>
        /// activeOnly goes to the procedure as it is; any filtering happens there, and the rows
        /// come back through the same mapping that SetDefault uses.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Key_OrderEntryPage, ACL_AccessLevel.View)]
        public List<OrderEntrySettingsModel> Search(int OFF_Id, bool activeOnly)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_ose_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table of the data set and loads each row with LoadAsSearchResult
        /// rather than Load, so the models are built the search-result way; an empty table yields
        /// an empty list, not null.
        /// </summary>
        private static List<OrderEntrySettingsModel> FillModelList(DataSet ds)
        {
            var mods = new List<OrderEntrySettingsModel>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var mod = new OrderEntrySettingsModel();
                mod.LoadAsSearchResult(row);
                mods.Add(mod);
            }
            return mods;
        }


        /// <summary>
        /// Builds the full tree for one setting from one procedure call whose result tables must
        /// come in this order: the setting row, form controls, tabs, tab rows, then tab items.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.Key_OrderEntryPage, ACL_AccessLevel.View)]
        public OrderEntrySettingsModel GetSingle(int OFF_Id, int OSE_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_ose2_get_single", "OFF_Id", OFF_Id, "OSE_Id", OSE_Id);
            var mod = new OrderEntrySettingsModel();

            // An OSE_Id of 0 means a new setting: the model is returned with only OFF_Id set and
            // empty child lists, and none of the returned tables is read.
            if (OSE_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
                return mod;
            }
            // For a nonzero OSE_Id the first table must hold at least one row, since row 0 is read
            // without a check.
            mod.Load(ds.Tables[0].Rows[0]);

            foreach (DataRow row in ds.Tables[1].Rows)
            {
                var formControl = new FormUserControl(row);
                mod.FormControls.Add(formControl);
            }

            // Tabs are indexed by OTA_Id so that the rows in the next table can find their parent;
            // a duplicate OTA_Id makes Dictionary.Add throw.
            var tabs = new Dictionary<int, OrderEntrySettingsOrderTab>();
            foreach (DataRow row in ds.Tables[2].Rows)
            {
                var tab = new OrderEntrySettingsOrderTab(row);
                tabs.Add(tab.OTA_Id, tab);
                mod.OrderTabs.Add(tab);
            }

            // Rows are indexed by OTR_Id in the same way, so that items can be attached to them
            // afterwards.
            var rows = new Dictionary<int, OrderEntrySettingsOrderTabRow>();
            foreach (DataRow row in ds.Tables[3].Rows)
            {
                var tabRow = new OrderEntrySettingsOrderTabRow(row);
                rows.Add(tabRow.OTR_Id, tabRow);
                // Each row must point at a tab present in the tabs table; an OTR_OTA_Id with no
                // matching tab makes the dictionary lookup throw KeyNotFoundException.
                tabs[tabRow.OTR_OTA_Id].OrderTabRows.Add(tabRow);
            }

            foreach (DataRow row in ds.Tables[4].Rows)
            {
                var tabItem = new OrderEntrySettingsOrderTabItem(row);
                // An item with ORT_OTR_Id 0 belongs to no row and goes into ExcludedOrderTabItems.
                // For example, an item with ORT_OTR_Id 7 is added under row 7, and one with 0 is
                // excluded; a nonzero id with no matching row throws.
                if (tabItem.ORT_OTR_Id != 0)
                {
                    rows[tabItem.ORT_OTR_Id].OrderTabItems.Add(tabItem);
                }
                else
                {
                    mod.ExcludedOrderTabItems.Add(tabItem);
                }
            }

            return mod;
        }


        [MethodAccess(AOB_AccessObject.Settings, ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public OrderEntrySettingsModel Save(OrderEntrySettingsModel mod)
        {
            // Sends every scalar field of the setting in one call; the child lists are not part of
            // this call and are written one by one below.
            var ds = _databaseAccess.ExecuteDataSet("k2_ose_save", 
                "OFF_Id", mod.OFF_Id, 
                "OSE_Id", mod.OSE_Id, 
                "OSE_PIS_Id", mod.OSE_PIS_Id, 
                "OSE_PGS_Id", mod.OSE_PGS_Id, 
                "OSE_POS_Id", mod.OSE_POS_Id, 
                "OSE_DGS_Id", mod.OSE_DGS_Id,
                "OSE_FOC_Id_SelectPayerFrom", mod.OSE_FOC_Id_SelectPayerFrom, 
                "OSE_FOC_Id_SelectPayerTo", mod.OSE_FOC_Id_SelectPayerTo,
                "OSE_FOC_Id_SelectPayerOther", mod.OSE_FOC_Id_SelectPayerOther,
                "OSE_FOC_Id_SelectPayerAutomatic", mod.OSE_FOC_Id_SelectPayerAutomatic, 
                "OSE_FOC_Id_CopyDelivery", mod.OSE_FOC_Id_CopyDelivery, 
                "OSE_PST_Id", mod.OSE_PST_Id,
                "OSE_REG_Id", mod.OSE_REG_Id,
                "OSE_TRA_Id", mod.OSE_TRA_Id,
                "OSE_ADS_Id_From", mod.OSE_ADS_Id_From,
                "OSE_ADS_Id_To", mod.OSE_ADS_Id_To,
                "OSE_ADS_Id_AddressList", mod.OSE_ADS_Id_AddressList,
                "OSE_ApplyRules", mod.OSE_ApplyRules,
                "OSE_CopyPreviousCustomerCodes", mod.OSE_CopyPreviousCustomerCodes,
                "OSE_SaveAfterAllMajorStops", mod.OSE_SaveAfterAllMajorStops,
                "OSE_CopySenderReferenceDateToOrderDate", mod.OSE_CopySenderReferenceDateToOrderDate,
                "OSE_CopyOrderDateToAddresses", mod.OSE_CopyOrderDateToAddresses,
                "OSE_CopySenderDateToOrderDate", mod.OSE_CopySenderDateToOrderDate,
                "OSE_CopyReceiverDateToOrderDate", mod.OSE_CopyReceiverDateToOrderDate,
                "OSE_SetTimeByOpeningHours", mod.OSE_SetTimeByOpeningHours,
                "OSE_SetDateByNextOpeningHours", mod.OSE_SetDateByNextOpeningHours,
                "OSE_SetDateByNextOpeningHoursExtraDays", mod.OSE_SetDateByNextOpeningHoursExtraDays,
                "OSE_CurrentTimeEarliestAutoDispatchTime", mod.OSE_CurrentTimeEarliestAutoDispatchTime,
                "OSE_SaveNewAddressesOnSave", mod.OSE_SaveNewAddressesOnSave,
                "OSE_SearchOnFreightBillNumber", mod.OSE_SearchOnFreightBillNumber,
                "OSE_SearchOnSenderReference", mod.OSE_SearchOnSenderReference,
                "OSE_SearchOnReceiverReference", mod.OSE_SearchOnReceiverReference,
                "OSE_SearchOnLoadSingleResult", mod.OSE_SearchOnLoadSingleResult,
                "OSE_ValidateOnCalculatedWeight", mod.OSE_ValidateOnCalculatedWeight,
                "OSE_AddressSearch", mod.OSE_AddressSearch,
                "OSE_AddressHistorySearch", mod.OSE_AddressHistorySearch,
                "OSE_AddressSkipCustomerCode", mod.OSE_AddressSkipCustomerCode,
                "OSE_CalculateResourcePrices", mod.OSE_CalculateResourcePrices,
                "OSE_ResourceShowSecondary", mod.OSE_ResourceShowSecondary,
                "OSE_ResourceShowTrailer", mod.OSE_ResourceShowTrailer, 
                "OSE_ResourceShowDirectDispatch", mod.OSE_ResourceShowDirectDispatch,
                "OSE_ResourceShowShipmentPercentage", mod.OSE_ResourceShowShipmentPercentage,
                "OSE_ResourceShowCreditingUnitPercentage", mod.OSE_ResourceShowCreditingUnitPercentage, 
                "OSE_ResourceShowCreditingUnitResource", mod.OSE_ResourceShowCreditingUnitResource,
                "OSE_ResourceMajorStopSecondary", mod.OSE_ResourceMajorStopSecondary,
                "OSE_ResourceMajorStopShipmentPercentage", mod.OSE_ResourceMajorStopShipmentPercentage,
                "OSE_ResourceMajorStopCreditingUnitPercentage", mod.OSE_ResourceMajorStopCreditingUnitPercentage, 
                "OSE_ResourceMajorStopCreditingUnitResource", mod.OSE_ResourceMajorStopCreditingUnitResource,
                "OSE_DeleteResourceWhenCopyOrder", mod.OSE_DeleteResourceWhenCopyOrder,
                "OSE_CopyResourceToCreditUnits", mod.OSE_CopyResourceToCreditUnits,
                "OSE_EditCustomerReference", mod.OSE_EditCustomerReference,
                "OSE_EditCustomerProject", mod.OSE_EditCustomerProject,
                "OSE_QuestionWhenChangingTimes", mod.OSE_QuestionWhenChangingTimes,
                "OSE_PropagateTimeChanges", mod.OSE_PropagateTimeChanges,
                "OSE_LoadCustomerAsSender", mod.OSE_LoadCustomerAsSender,
                "OSE_LoadCustomerProjectAsSender", mod.OSE_LoadCustomerProjectAsSender, 
                "OSE_ApplyDefaultRegionToOrderPageFilter", mod.OSE_ApplyDefaultRegionToOrderPageFilter,
                "OSE_ValidOrder", mod.OSE_ValidOrder,
                "OSE_ReadyForInvoicing", mod.OSE_ReadyForInvoicing,
                "OSE_NotToBeInvoiced", mod.OSE_NotToBeInvoiced,
                "OSE_IncludeInStatistics", mod.OSE_IncludeInStatistics,
                "OSE_NotToBeCredited", mod.OSE_NotToBeCredited,
                "OSE_HideUntilScanned", mod.OSE_HideUntilScanned,
                "OSE_ResetOrderDateOnScan", mod.OSE_ResetOrderDateOnScan,
                "OSE_ConsolidateOnInScan", mod.OSE_ConsolidateOnInScan,
                "OSE_DoNotExpectPOD", mod.OSE_DoNotExpectPOD,
                "OSE_NoEDIExportToTerminal", mod.OSE_NoEDIExportToTerminal,
                "OSE_KeepReadyForInvoicing", mod.OSE_KeepReadyForInvoicing, 
                "OSE_KeepValidOrder", mod.OSE_KeepValidOrder,
                "OSE_KeepNotToBeInvoiced", mod.OSE_KeepNotToBeInvoiced,
                "OSE_KeepNotToBeCredited", mod.OSE_KeepNotToBeCredited,
                "OSE_KeepIncludeInStatistics", mod.OSE_KeepIncludeInStatistics,
                "OSE_KeepHideUntilScanned", mod.OSE_KeepHideUntilScanned,
                "OSE_KeepResetOrderDateOnScan", mod.OSE_KeepResetOrderDateOnScan,
                "OSE_KeepConsolidateOnInScan", mod.OSE_KeepConsolidateOnInScan,
                "OSE_KeepDoNotExpectPOD", mod.OSE_KeepDoNotExpectPOD,
                "OSE_KeepNoEDIExportToTerminal", mod.OSE_KeepNoEDIExportToTerminal, 
                "OSE_KeepFreigtBill", mod.OSE_KeepFreigtBill,
                "OSE_KeepSendersRef", mod.OSE_KeepSendersRef,
                "OSE_KeepReceiversRef", mod.OSE_KeepReceiversRef,
                "OSE_KeepSendersInfo", mod.OSE_KeepSendersInfo,
                "OSE_KeepReceiversInfo", mod.OSE_KeepReceiversInfo,
                "OSE_KeepGoodsType", mod.OSE_KeepGoodsType,
                "OSE_KeepRegion", mod.OSE_KeepRegion,
                "OSE_KeepTrail", mod.OSE_KeepTrail,
                "OSE_KeepLooseItems", mod.OSE_KeepLooseItems,
                "OSE_KeepExtraId1", mod.OSE_KeepExtraId1,
                "OSE_KeepExtraId2", mod.OSE_KeepExtraId2,
                "OSE_KeepExtraId3", mod.OSE_KeepExtraId3,
                "OSE_KeepExtraId4", mod.OSE_KeepExtraId4,
                "OSE_KeepExtraId5", mod.OSE_KeepExtraId5,
                "OSE_KeepOrderDateWhenCopyOrder", mod.OSE_KeepOrderDateWhenCopyOrder,
                "OSE_KeepCustomerReference", mod.OSE_KeepCustomerReference,
                "OSE_KeepOrderDate", mod.OSE_KeepOrderDate,
                "OSE_KeepSendersReferenceDate", mod.OSE_KeepSendersReferenceDate,
                "OSE_OverrideVehicleTypeWhenChangingVehicle", mod.OSE_OverrideVehicleTypeWhenChangingVehicle,
                "OSE_ForceManualResourcePriceIfManualPrice", mod.OSE_ForceManualResourcePriceIfManualPrice,
                "OSE_ShowPriceCustomerCurrency", mod.OSE_ShowPriceCustomerCurrency,
                "OSE_WarningVehicleExceedsCapacity", mod.OSE_WarningVehicleExceedsCapacity,
                "OSE_WarningRouteExceedsCapacity", mod.OSE_WarningRouteExceedsCapacity,
                "OSE_WarningMissingResource", mod.OSE_WarningMissingResource,
                "OSE_WarningWhenAssignedIsMissingResource", mod.OSE_WarningWhenAssignedIsMissingResource,
                "OSE_WarningDuplicateFreightBill", mod.OSE_WarningDuplicateFreightBill,
                "OSE_ResourceMandatory", mod.OSE_ResourceMandatory,
                "OSE_ExtraResourceMajorStop", mod.OSE_ExtraResourceMajorStop,
                "OSE_TrailerMajorStop", mod.OSE_TrailerMajorStop, 
                "OSE_LoadCustomerFromReferenceCustomer", mod.OSE_LoadCustomerFromReferenceCustomer,
                "OSE_PerformAutoDispathAfterCopyOrder", mod.OSE_PerformAutoDispathAfterCopyOrder,
                "OSE_ExtraResourceRowsToShow", mod.OSE_ExtraResourceRowsToShow,
                "OSE_Name", mod.OSE_Name,
                "OSE_Descr", mod.OSE_Descr,
                "OSE_ShowCustomerCodeAddressFrom", mod.OSE_ShowCustomerCodeAddressFrom,
                "OSE_ShowCustomerCodeAddressTo", mod.OSE_ShowCustomerCodeAddressTo,
                "OSE_AskToSaveChangedPrice", mod.OSE_AskToSaveChangedPrice,
                "OSE_AutoFreightBillNumber", mod.OSE_AutoFreightBillNumber,
                "OSE_ForceNotToBeInvoicedIfZeroPrice", mod.OSE_ForceNotToBeInvoicedIfZeroPrice,
                "OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice", mod.OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice, 
                "OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice", mod.OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice,
                "OSE_DataShowResult", mod.OSE_DataShowResult,
                "OSE_DataShowContributionMargin", mod.OSE_DataShowContributionMargin,
                "OSE_DataShowTax", mod.OSE_DataShowTax,
                "OSE_ADS_Id_Consignor", mod.OSE_ADS_Id_Consignor,
                "OSE_ADS_Id_Consignee", mod.OSE_ADS_Id_Consignee
                );

            // Reads back the stored ids. A new setting sent with OSE_Id 0 gets its assigned id
            // here, before any tab is saved with it as OTA_OSE_Id.
            mod.OSE_Id = (int)ds.Tables[0].Rows[0]["OSE_Id"];
            // OSE_FOS_Id is read from FOS_Id and then sent as FUC_FOS_Id for each form control
            // below, so the controls are tied to this setting's form.
            mod.OSE_FOS_Id = (int)ds.Tables[0].Rows[0]["FOS_Id"];

            // Only controls marked Save or Delete cause a call; any other SaveAction leaves the
            // control as it is.
            foreach (var control in mod.FormControls)
            {
                switch (control.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        control.FOC_Id = (int)_databaseAccess.ExecuteScalar("k2_fuc_save",
                            "OFF_Id", control.OFF_Id,
                            "FUC_Id", control.FUC_Id,
                            "FUC_FOS_Id", mod.OSE_FOS_Id,
                            "FUC_FOC_Id", control.FOC_Id,
                            "FUC_Order", control.FUC_Order,
                            "FUC_Mandatory", control.FUC_Mandatory,
                            "FUC_MajorStop", control.FUC_MajorStop,
                            "FUC_CasingUpper", control.FUC_CasingUpper,
                            "FUC_Visible", control.FUC_Visible,
                            "FUC_Active", control.FUC_Active
                        );
                        control.SaveAction = OrderEntrySettingsOrderTab.SaveActions.Nothing;
                        break;

                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_fuc_delete",
                            "OFF_Id", control.OFF_Id,
                            "FUC_Id", control.FUC_Id
                        );
                        // Zeroing FUC_Id after the delete leaves the model with no reference to
                        // the removed row.
                        control.FUC_Id = 0;
                        break;
                }
            }

            // Tabs are written before their rows, because a tab saved here for the first time gets
            // its OTA_Id from the procedure, and its rows need that id.
            foreach (var tab in mod.OrderTabs)
            {
                var delete = false;
                switch (tab.SaveAction)
                {
                    case OrderEntrySettingsOrderTab.SaveActions.Save:
                        // The returned id replaces OTA_Id, so a new tab sent with OTA_Id 0 that
                        // comes back as, say, 57 has its rows saved with OTR_OTA_Id 57.
                        tab.OTA_Id = (int)_databaseAccess.ExecuteScalar("k2_ose_save_order_tab",
                            "OFF_Id", tab.OFF_Id,
                            "OTA_Id", tab.OTA_Id,
                            "OTA_OSE_Id", mod.OSE_Id,
                            "OTA_Name", tab.OTA_Name,
                            "OTA_Order", tab.OTA_Order
                        );
                        break;

                    case OrderEntrySettingsOrderTab.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_ose_delete_order_tab",
                            "OFF_Id", tab.OFF_Id,
                            "OTA_Id", tab.OTA_Id
                        );
                        tab.OTA_Id = 0;
                        // The delete flag makes the loop skip the rows of a removed tab, so none
                        // of them is saved or deleted one by one.
                        delete = true;
                        break;
                }

                if (delete) continue;

                foreach (var row in tab.OrderTabRows)
                {
                    switch (row.SaveAction)
                    {
                        case OrderEntrySettingsOrderTab.SaveActions.Save:
                            // tab.OTA_Id here is the value after the tab's own step above, so a
                            // row under a tab created in this same Save gets the new parent id.
                            row.OTR_Id = (int)_databaseAccess.ExecuteScalar("k2_ose_save_order_tab_row",
                                "OFF_Id", row.OFF_Id,
                                "OTR_Id", row.OTR_Id,
                                "OTR_OTA_Id", tab.OTA_Id,
                                "OTR_Row", row.OTR_Row,
                                "OTR_Height", row.OTR_Height,
                                "OTR_HeightNew", row.OTR_HeightNew
                                );
                            break;

                        case OrderEntrySettingsOrderTab.SaveActions.Delete:
                            _databaseAccess.ExecuteNonQuery("k2_ose_delete_order_tab_row",
                                "OFF_Id", row.OFF_Id,
                                "OTR_Id", row.OTR_Id
                            );
                            row.OTR_Id = 0;
                            // A deleted row skips its items, as a deleted tab skips its rows.
                            continue;
                    }

                    if (delete) continue;

                    // Items go last, because they depend on the row's OTR_Id being settled by the
                    // switch above.
                    foreach (var item in row.OrderTabItems)
                    {
                        // An item not yet attached to a row takes this row's id. For example, if
                        // this row was just saved and got OTR_Id 12, an item arriving with
                        // ORT_OTR_Id 0 is saved with ORS_OTR_Id 12.
                        if (item.ORT_OTR_Id == 0)
                        {
                            item.ORT_OTR_Id = row.OTR_Id;
                        }

                        // An item is still at 0 or below only when the row itself has no stored
                        // id, for instance a row with OTR_Id 0 and no Save action; such items are
                        // not written.
                        if (item.ORT_OTR_Id <= 0) continue;

                        // Inside a row only Save is handled; an item with any other SaveAction
                        // causes no call here.
                        switch (item.SaveAction)
                        {
                            case OrderEntrySettingsOrderTab.SaveActions.Save:
                                // The procedure's result becomes ORT_ORS_Id, so a new placement
                                // gets its stored id, while ORT_Id is sent as ORS_ORT_Id to name
                                // which item is placed.
                                item.ORT_ORS_Id = (int)_databaseAccess.ExecuteScalar("k2_ose_save_tab_item",
                                    "OFF_Id", item.OFF_Id,
                                    "ORS_Id", item.ORT_ORS_Id,
                                    "ORS_ORT_Id", item.ORT_Id,
                                    "ORS_OTR_Id", item.ORT_OTR_Id,
                                    "ORS_Width", item.ORS_Width,
                                    "ORS_WidthNew", item.ORS_WidthNew,
                                    "ORS_Order", item.ORS_Order
                                    );
                                break;
                        }

                    }
                }
            }

            // Excluded items are ones with no row. Any of them that still has a stored placement
            // id has that placement removed, whether it is marked Save or Delete.
            foreach (var item in mod.ExcludedOrderTabItems)
            {
                // A placement id of 0 or below means nothing was stored for this item, so there is
                // nothing to remove.
                if (item.ORT_ORS_Id <= 0) continue;
                    
                switch (item.SaveAction)
                    {
                        case OrderEntrySettingsOrderTabItem.SaveActions.Save:
                        case OrderEntrySettingsOrderTabItem.SaveActions.Delete:
                            _databaseAccess.ExecuteNonQuery("k2_ose_delete_tab_item",
                                "OFF_Id", item.OFF_Id,
                                "ORS_Id", item.ORT_ORS_Id
                            );
                            // Zeroing the id leaves the excluded item without a placement in the
                            // model too, matching what was removed.
                            item.ORT_ORS_Id = 0;
                            break;
                    }
            }

            // Reloading through GetSingle returns ids and values as they are now stored, and not
            // the in-memory model with its SaveAction flags.
            return GetSingle(mod.OFF_Id, mod.OSE_Id);
        }
    }
}
