/*
 * Reads and writes order check settings and the grid column layouts that belong to them, using
 * named stored procedures through one shared IDatabaseAccess. GetSingle loads one setting plus its
 * column rows and sorts those rows into two lists by OCO_AlternateGrid. Save writes the setting
 * first, puts the id it gets back into every column, and then saves or deletes each column by its
 * SaveAction. Search and FillModelList return lighter search-result models instead. Every public
 * method carries a MethodAccess attribute naming an access object and a Read, Write or Admin
 * level.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using OrderCheckSettingModel = Cyritia.Main.Model.OrderCheckSetting;

namespace Cyritia.Main.Server.Settings
{
    public class OrderCheckSetting : IEditorDataAccess, IOrderCheckSetting, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once in the constructor and never replaced; every method that reaches the database
        /// goes through this instance.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        /// <summary>
        /// Exposes the same injected instance for IDatabaseAccesssProperty; no copy or wrapper is
        /// made.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public OrderCheckSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// MethodAccessAttribute and MethodAccess are the same attribute, since C# lets the
        /// Attribute suffix be left off. Makes no database call: only OFF_Id is set, and every
        /// other field keeps the model's own default.
        /// </summary>
        [MethodAccessAttribute(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Read)]
        public OrderCheckSettingModel GetNew(int OFF_Id)
        {
            OrderCheckSettingModel mod = new OrderCheckSettingModel { OFF_Id = OFF_Id };
            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Write)]
        public List<OrderCheckSettingModel> SetDefault(int OFF_Id, int OCS_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ocs_set_default", "OFF_Id", OFF_Id, "OCS_Id", OCS_Id);

            return new List<OrderCheckSettingModel>();
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Write)]
        public bool SetActive(int OFF_Id, int OCS_Id, bool OCS_Active)
        {
            // Returns the bool from ExecuteNonQuery unchanged, so its meaning comes from that
            // helper.
            return _databaseAccess.ExecuteNonQuery("k2_ocs_set_active", "OFF_Id", OFF_Id, "OCS_Id", OCS_Id, "OCS_Active", OCS_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Admin)]
        public bool CheckDelete(int OFF_Id, int OCS_Id)
        {
            // True only when the procedure's scalar, after CheckForNullInteger, equals 0. For
            // example, a scalar of 3 gives false. Unlike SetActive and Search, it needs the Admin
            // level.
            return _databaseAccess.ExecuteScalar("k2_ocs_check_delete", "OFF_Id", OFF_Id, "OCS_Id", OCS_Id).CheckForNullInteger() == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Admin)]
        public bool Delete(int OFF_Id, int OCS_Id)
        {
            // Like CheckDelete, it needs Admin. It does not call CheckDelete itself, so that check
            // must be made separately.
            return _databaseAccess.ExecuteNonQuery("k2_ocs_delete", "OFF_Id", OFF_Id, "OCS_Id", OCS_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Write)]
        public bool ChangeOrder(int OFF_Id, int OCS_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Write)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Read)]
        public List<OrderCheckSettingModel> Search(int OFF_Id, int OCY_Id, bool activeOnly)
        {
            // OCY_Id and activeOnly go to the procedure as they are; all filtering happens in the
            // database.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ocs_get_all", "OFF_Id", OFF_Id, "OCY_Id", OCY_Id, "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first result table. It builds one model per row with LoadAsSearchResult
        /// rather than the full Load used by GetSingle, so an empty table gives an empty list, not
        /// null.
        /// </summary>
        private static List<OrderCheckSettingModel> FillModelList(DataSet ds)
        {
            List<OrderCheckSettingModel> AuList = new List<OrderCheckSettingModel>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                OrderCheckSettingModel mod = new OrderCheckSettingModel();
                mod.LoadAsSearchResult(dr);
                AuList.Add(mod);
            }
            return AuList;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Read)]
        public OrderCheckSettingModel GetSingle(int OFF_Id, int OCS_Id)
        {
            // The procedure must return at least two tables: table 0 holds the setting row and
            // table 1 its column rows.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ocs_get_single", "OFF_Id", OFF_Id, "OCS_Id", OCS_Id);

            OrderCheckSettingModel mod = new OrderCheckSettingModel();

            // With OCS_Id 0 the setting row is not read, so a missing row does not matter there.
            // For any other id, Rows[0] must exist, or the indexer throws.
            if (OCS_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);


            // Column rows are read even for id 0. A row with OCO_AlternateGrid true goes to the
            // shipment list and any other row to the main list: rows flagged false, true, false
            // give two main entries and one shipment entry.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                OrderCheckColumnControlSetting ocs = new OrderCheckColumnControlSetting();
                ocs.Load(dr);
                if (ocs.OCO_AlternateGrid)
                    mod.OrderCheckColumnControlSettingsIncludedShipment.Add(ocs);
                else
                    mod.OrderCheckColumnControlSettingsIncluded.Add(ocs);
            }

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCheckSetting, Tables.ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(OrderCheckSettingModel mod)
        {
            // The setting is saved before its columns because the procedure returns the setting's
            // id. For a new setting (OCS_Id 0) the new id is written back into mod here, and the
            // column loops below need it.
            mod.OCS_Id = (int)_databaseAccess.ExecuteScalar("k2_ocs_save",
                "OFF_Id", mod.OFF_Id,
                "OCS_Id", mod.OCS_Id,
                "OCS_OCY_Id", mod.OCS_OCY_Id,
                "OCS_OCC_Id_DefaultSorting", mod.OCS_OCC_Id_DefaultSorting,
                "OCS_OSS_Id", mod.OCS_OSS_Id,
                "OCS_PST_Id", mod.OCS_PST_Id,
                "OCS_REG_Id", mod.OCS_REG_Id,
                "OCS_TRA_Id", mod.OCS_TRA_Id,
                "OCS_Name", mod.OCS_Name,
                "OCS_Descr", mod.OCS_Descr,
                "OCS_EditCustomerProject", mod.OCS_EditCustomerProject,
                "OCS_EditProjectNumber", mod.OCS_EditProjectNumber,
                "OCS_FilterShipmentTypeOrderList", mod.OCS_FilterShipmentTypeOrderList,
                "OCS_AllowCreateNewOrder", mod.OCS_AllowCreateNewOrder,
                "OCS_AutoCreatePackages", mod.OCS_AutoCreatePackages,
                "OCS_GenerateFreightBillNumber", mod.OCS_GenerateFreightBillNumber,
                "OCS_SetTimeByOpeningHours", mod.OCS_SetTimeByOpeningHours,
                "OCS_SetDateByNextOpeningHours", mod.OCS_SetDateByNextOpeningHours,
                "OCS_SetDateByNextOpeningHoursExtraDays", mod.OCS_SetDateByNextOpeningHoursExtraDays,
                "OCS_ApplyRules", mod.OCS_ApplyRules,
                "OCS_EditCustomerReference", mod.OCS_EditCustomerReference,
                "OCS_ValidOrder", mod.OCS_ValidOrder,
                "OCS_ReadyForInvoicing", mod.OCS_ReadyForInvoicing,
                "OCS_NotToBeInvoiced", mod.OCS_NotToBeInvoiced,
                "OCS_NotToBeCredited", mod.OCS_NotToBeCredited,
                "OCS_IncludeInStatistics", mod.OCS_IncludeInStatistics,
                "OCS_HideUntilScanned", mod.OCS_HideUntilScanned,
                "OCS_ResetOrderDateOnScan", mod.OCS_ResetOrderDateOnScan,
                "OCS_ConsolidateOnInScan", mod.OCS_ConsolidateOnInScan,
                "OCS_DoNotExpectPOD", mod.OCS_DoNotExpectPOD,
                "OCS_NoEDIExportToTerminal", mod.OCS_NoEDIExportToTerminal,
                "OCS_KeepReadyForInvoicing", mod.OCS_KeepReadyForInvoicing,
                "OCS_KeepValidOrder", mod.OCS_KeepValidOrder,
                "OCS_KeepNotToBeInvoiced", mod.OCS_KeepNotToBeInvoiced,
                "OCS_KeepNotToBeCredited", mod.OCS_KeepNotToBeCredited,
                "OCS_KeepIncludeInStatistics", mod.OCS_KeepIncludeInStatistics,
                "OCS_KeepHideUntilScanned", mod.OCS_KeepHideUntilScanned,
                "OCS_KeepResetOrderDateOnScan", mod.OCS_KeepResetOrderDateOnScan,
                "OCS_KeepConsolidateOnInScan", mod.OCS_KeepConsolidateOnInScan,
                "OCS_KeepDoNotExpectPOD", mod.OCS_KeepDoNotExpectPOD,
                "OCS_KeepNoEDIExportToTerminal", mod.OCS_KeepNoEDIExportToTerminal,
                "OCS_KeepFreightBill", mod.OCS_KeepFreightBill,
                "OCS_KeepSendersRef", mod.OCS_KeepSendersRef,
                "OCS_KeepReceiversRef", mod.OCS_KeepReceiversRef,
                "OCS_KeepSendersInfo", mod.OCS_KeepSendersInfo,
                "OCS_KeepReceiversInfo", mod.OCS_KeepReceiversInfo,
                "OCS_KeepGoodsType", mod.OCS_KeepGoodsType,
                "OCS_KeepRegion", mod.OCS_KeepRegion,
                "OCS_KeepTrail", mod.OCS_KeepTrail,
                "OCS_KeepLooseItems", mod.OCS_KeepLooseItems,
                "OCS_KeepExtraId1", mod.OCS_KeepExtraId1,
                "OCS_KeepExtraId2", mod.OCS_KeepExtraId2,
                "OCS_KeepExtraId3", mod.OCS_KeepExtraId3,
                "OCS_KeepExtraId4", mod.OCS_KeepExtraId4,
                "OCS_KeepExtraId5", mod.OCS_KeepExtraId5,
                "OCS_PropagateTimeChanges", mod.OCS_PropagateTimeChanges,
                "OCS_QuestionWhenChangingTimes", mod.OCS_QuestionWhenChangingTimes,
                "OCS_CopyOrderDateToAddresses", mod.OCS_CopyOrderDateToAddresses,
                "OCS_CopySenderDateToOrderDate", mod.OCS_CopySenderDateToOrderDate,
                "OCS_CopyReceiverDateToOrderDate", mod.OCS_CopyReceiverDateToOrderDate,
                "OCS_WarningMissingResource", mod.OCS_WarningMissingResource,
                "OCS_WarningDuplicateFreightBill", mod.OCS_WarningDuplicateFreightBill,
                "OCS_ResourceShowSecondary", mod.OCS_ResourceShowSecondary,
                "OCS_ResourceMandatory", mod.OCS_ResourceMandatory,
                "OCS_OverrideVehicleTypeWhenChangingVehicle", mod.OCS_OverrideVehicleTypeWhenChangingVehicle,
                "OCS_LoadCustomerAsSender", mod.OCS_LoadCustomerAsSender,
                "OCS_LoadCustomerProjectAsSender", mod.OCS_LoadCustomerProjectAsSender,
                "OCS_ForceNotToBeInvoicedIfZeroPrice", mod.OCS_ForceNotToBeInvoicedIfZeroPrice,
                "OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice", mod.OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice,
                "OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice", mod.OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice);

            // Every column gets the parent id, whatever its SaveAction. A SaveAction other than
            // Save or Delete matches no case and is neither written nor removed.
            foreach (OrderCheckColumnControlSetting setting in mod.OrderCheckColumnControlSettingsIncluded)
            {
                setting.OCO_OCS_Id = mod.OCS_Id;
                switch (setting.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The saved row's id replaces OCO_Id, so a column that started with 0
                        // carries its new id afterwards. OCO_AlternateGrid is passed through, so
                        // GetSingle puts the column back into this same list on the next load.
                        setting.OCO_Id = (int)_databaseAccess.ExecuteScalar("k2_ocs_save_column",
                            "OFF_Id", mod.OFF_Id,
                            "OCO_Id", setting.OCO_Id,
                            "OCO_OCC_Id", setting.OCO_OCC_Id,
                            "OCO_OCS_Id", setting.OCO_OCS_Id,
                            "OCO_Width", setting.OCO_Width,
                            "OCO_Order", setting.OCO_Order,
                            "OCO_AlternateGrid", setting.OCO_AlternateGrid);
                        break;

                    case ModelBase.SaveActions.Delete:
                        // The delete call passes the column's own OFF_Id, while the save call
                        // above passes the parent's mod.OFF_Id.
                        _databaseAccess.ExecuteNonQuery("k2_ocs_delete_column",
                            "OFF_Id", setting.OFF_Id,
                            "OCO_Id", setting.OCO_Id);
                        // Setting the id to 0 after the delete marks the model as no longer
                        // matching a stored row.
                        setting.OCO_Id = 0;
                        break;
                }
            }

            // Works the same way as the loop above, for the columns GetSingle put in the shipment
            // list. The flag each one carries decides which list it lands in on the next load.
            foreach (OrderCheckColumnControlSetting setting in mod.OrderCheckColumnControlSettingsIncludedShipment)
            {
                setting.OCO_OCS_Id = mod.OCS_Id;
                switch (setting.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        setting.OCO_Id = (int)_databaseAccess.ExecuteScalar("k2_ocs_save_column",
                            "OFF_Id", mod.OFF_Id,
                            "OCO_Id", setting.OCO_Id,
                            "OCO_OCC_Id", setting.OCO_OCC_Id,
                            "OCO_OCS_Id", setting.OCO_OCS_Id,
                            "OCO_Width", setting.OCO_Width,
                            "OCO_Order", setting.OCO_Order,
                            "OCO_AlternateGrid", setting.OCO_AlternateGrid);
                        break;

                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_ocs_delete_column",
                            "OFF_Id", setting.OFF_Id,
                            "OCO_Id", setting.OCO_Id);
                        setting.OCO_Id = 0;
                        break;
                }
            }
        }

        [MethodAccessAttribute(Tables.AOB_AccessObject.OrderCheckColumnControlSetting, Tables.ACL_AccessLevel.Write)]
        [MethodAccessAttribute(Tables.AOB_AccessObject.ColumnControl, Tables.ACL_AccessLevel.Read)]
        public int SaveColumnOld(int OFF_Id, int OCO_Id, int OCO_OCC_Id, int OCO_OCS_Id, int OCO_Order, int OCO_Width)
        {
            // Uses the same column procedure as Save, but always sends OCO_AlternateGrid false and
            // takes no SaveAction. It needs Write on the column-control object and Read on
            // ColumnControl, and it returns the id through CheckForNullInteger rather than a
            // direct cast.
            return _databaseAccess.ExecuteScalar("k2_ocs_save_column",
                "OFF_Id", OFF_Id,
                "OCO_Id", OCO_Id,
                "OCO_OCC_Id", OCO_OCC_Id,
                "OCO_OCS_Id", OCO_OCS_Id,
                "OCO_Order", OCO_Order,
                "OCO_Width", OCO_Width,
                "OCO_AlternateGrid", false).CheckForNullInteger();
        }
    }
}
