/*
 * Manages order combination types and their auto-consolidation column layouts through named stored
 * procedures on one shared IDatabaseAccess. GetNew builds an unsaved type with preset flags and a
 * fixed default column list. GetSingle loads a stored type together with its columns. Save writes
 * the type first, hands the returned id to each column, and then saves or deletes each column by
 * its SaveAction. Search, SetDefault and the ordering calls work directly on the stored list.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using OrderCombinationTypeModel = Cyritia.Main.Model.OrderCombinationType;

namespace Cyritia.Main.Server.Settings
{
    public class OrderCombinationType : IEditorDataAccess, IOrderCombinationType, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once by the constructor and shared by every method that calls the database.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public OrderCombinationType(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Makes no database call. The model is built in memory, and it is stored only if Save is
        /// later called with it.
        /// </summary>
        [MethodAccessAttribute(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Read)]
        public OrderCombinationTypeModel GetNew(int OFF_Id)
        {
            var mod = new OrderCombinationTypeModel { OFF_Id = OFF_Id };

            // These three flags start as true on a new type; every other flag keeps the model's
            // default.
            mod.OCT_CopyPackages = true;
            mod.OCT_TrashSubOrders = true;
            mod.OCT_SummarizeDimensions = true;

            // The local function captures this counter and post-increments it, so the first column
            // gets OCA_Order 1 and the counter moves to 2.
            int OCC_Order = 1;
            void addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl column)
            {
                // Default columns: width 60 and visible. They have no OCA_Id yet, and Save writes
                // them only if their SaveAction is Save.
                mod.OrderCheckAutoConsolidationColumnControlSettingsIncluded.Add(new OrderCheckAutoConsolidationColumnControlSetting()
                {
                    OCA_OCC_Id = (int)column,
                    OCA_Width = 60,
                    OCA_Visible = true,
                    OCA_Order = OCC_Order++
                });
            }

            // The order of these calls sets OCA_Order: CSTV_CustomerOrderNumber gets 1 and
            // CSTAD_CustomerDeliveryContact, the eleventh call, gets 11. Reordering or adding
            // calls shifts every later column.
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTV_CustomerOrderNumber);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.TXTV_OrderId);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTAD_CustomerPickupLocationName);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTAD_CustomerPickupAddress);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTAD_CustomerPickupPostalAndCityCode);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTAD_CustomerPickupContact);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTV_CustomerReference);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTAD_CustomerDeliveryLocationName);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTAD_CustomerDeliveryAddress);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTAD_CustomerDeliveryPostalAndCityCode);
            addAutoConsolidationColumn(Tables.OCC_OrderCheckColumnControl.CSTAD_CustomerDeliveryContact);

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Read)]
        public List<OrderCombinationTypeModel> SetDefault(int OFF_Id, int OCT_Id)
        {
            // The types the procedure returns are loaded into the list that is returned.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_oct_set_default", "OFF_Id", OFF_Id, "OCT_Id", OCT_Id);

            // Uses the same first-table mapping as Search, so the result holds search-result
            // models, not fully loaded ones.
            return FillModelList(ds);
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Write)]
        public bool SetActive(int OFF_Id, int OCT_Id, bool OCT_Active)
        {
            // Returns the ExecuteNonQuery bool unchanged.
            return _databaseAccess.ExecuteNonQuery("k2_oct_set_active", "OFF_Id", OFF_Id, "OCT_Id", OCT_Id, "OCT_Active", OCT_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Admin)]
        public bool CheckDelete(int OFF_Id, int OCT_Id)
        {
            // True only when the scalar, after CheckForNullInteger, is 0; any other value, such as
            // 1, gives false.
            return _databaseAccess.ExecuteScalar("k2_oct_check_delete", "OFF_Id", OFF_Id, "OCT_Id", OCT_Id).CheckForNullInteger() == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Admin)]
        public bool Delete(int OFF_Id, int OCT_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_oct_delete", "OFF_Id", OFF_Id, "OCT_Id", OCT_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Write)]
        public bool ChangeOrder(int OFF_Id, int OCT_Id, bool Up)
        {
            // The procedure moves the type. This method only forwards the id and the Up flag.
            return _databaseAccess.ExecuteNonQuery("k2_oct_change_order", "OFF_Id", OFF_Id, "OCT_Id", OCT_Id, "Up", Up);
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Write)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // The flag is sent under the parameter name "Falling". The whole list for OFF_Id is
            // reordered in the database, not a single type.
            return _databaseAccess.ExecuteNonQuery("k2_oct_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
        }

        /// <summary>
        /// Carries a second attribute for OrderConsolidationDialog at Read level, besides the
        /// type's own access object.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Read)]
        [MethodAccess(Tables.AOB_AccessObject.OrderConsolidationDialog, Tables.ACL_AccessLevel.Read)]
        public List<OrderCombinationTypeModel> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_oct_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        /// <summary>
        /// Maps only table 0, one LoadAsSearchResult model per row. An empty table yields an empty
        /// list.
        /// </summary>
        private static List<OrderCombinationTypeModel> FillModelList(DataSet ds)
        {
            List<OrderCombinationTypeModel> AuList = new List<OrderCombinationTypeModel>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                OrderCombinationTypeModel mod = new OrderCombinationTypeModel();
                mod.LoadAsSearchResult(dr);
                AuList.Add(mod);
            }
            return AuList;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Read)]
        [MethodAccess(Tables.AOB_AccessObject.OrderConsolidationDialog, Tables.ACL_AccessLevel.Read)]
        public OrderCombinationTypeModel GetSingle(int OFF_Id, int OCT_Id)
        {
            // Table 0 holds the type row and table 1 its column rows, so both tables must be
            // present.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_oct_get_single", "OFF_Id", OFF_Id, "OCT_Id", OCT_Id);

            OrderCombinationTypeModel mod = new OrderCombinationTypeModel();

            // Id 0 skips table 0, so only OFF_Id is set. For other ids Rows[0] must exist, or the
            // indexer throws.
            if (OCT_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);


            // Unlike order check settings, every column row goes to one list; there is no split by
            // grid.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                OrderCheckAutoConsolidationColumnControlSetting ocs = new OrderCheckAutoConsolidationColumnControlSetting();
                ocs.Load(dr);
                mod.OrderCheckAutoConsolidationColumnControlSettingsIncluded.Add(ocs);
            }

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.OrderCombinationType, Tables.ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(OrderCombinationTypeModel mod)
        {
            // The type is saved before its columns so that a new type (OCT_Id 0) gets its id
            // written back into mod first. OCT_PCA_Id_FreightBill is the only value wrapped in
            // NullIfZeroOrEmpty; all the others are sent as they are.
            mod.OCT_Id = (int)_databaseAccess.ExecuteScalar("k2_oct_save",
                "OFF_Id", mod.OFF_Id,
                "OCT_Id", mod.OCT_Id,
                "OCT_PCA_Id_FreightBill", _databaseAccess.NullIfZeroOrEmpty(mod.OCT_PCA_Id_FreightBill),
                "OCT_AutoConsolidateLogDeliveryTimeMinutes", mod.OCT_AutoConsolidateLogDeliveryTimeMinutes,
                "OCT_Name", mod.OCT_Name,
                "OCT_CombinationOrderFreightBill", mod.OCT_CombinationOrderFreightBill,
                "OCT_PODNameToIgnore", mod.OCT_PODNameToIgnore,
                "OCT_ManualPriceSubOrders", mod.OCT_ManualPriceSubOrders,
                "OCT_ManualShipmentPriceSubOrders", mod.OCT_ManualShipmentPriceSubOrders,
                "OCT_NotToBeInvoicedMainOrder", mod.OCT_NotToBeInvoicedMainOrder,
                "OCT_NotToBeCreditedMainOrder", mod.OCT_NotToBeCreditedMainOrder,
                "OCT_NotToBeInvoicedSubOrders", mod.OCT_NotToBeInvoicedSubOrders,
                "OCT_NotToBeCreditedSubOrders", mod.OCT_NotToBeCreditedSubOrders,
                "OCT_TrashSubOrders", mod.OCT_TrashSubOrders,
                "OCT_SummarizeDimensions", mod.OCT_SummarizeDimensions,
                "OCT_CopyPackages", mod.OCT_CopyPackages,
                "OCT_CopyPods", mod.OCT_CopyPods,
                "OCT_CopyAddServices", mod.OCT_CopyAddServices,
                "OCT_CopyOptions", mod.OCT_CopyOptions,
                "OCT_CopyPriceItems", mod.OCT_CopyPriceItems,
                "OCT_CopyNotifications", mod.OCT_CopyNotifications,
                "OCT_CopyFreightBillNumber", mod.OCT_CopyFreightBillNumber,
                "OCT_CopyProducts", mod.OCT_CopyProducts,
                "OCT_AllowCreateMainOrder", mod.OCT_AllowCreateMainOrder,
                "OCT_ValidOrder", mod.OCT_ValidOrder,
                "OCT_ValidOrderSubOrders", mod.OCT_ValidOrderSubOrders,
                "OCT_ReadyForInvoicingMainOrder", mod.OCT_ReadyForInvoicingMainOrder,
                "OCT_ReadyForInvoicingSubOrders", mod.OCT_ReadyForInvoicingSubOrders,
                "OCT_DoNotCreateNotificationsMainOrder", mod.OCT_DoNotCreateNotificationsMainOrder,
                "OCT_HideUntilScanned", mod.OCT_HideUntilScanned,
                "OCT_CopyOrdernumberToPackageId", mod.OCT_CopyOrdernumberToPackageId,
                "OCT_NoAutomaticAutoDispatch", mod.OCT_NoAutomaticAutoDispatch);

            // Save writes new and existing columns (OCA_Id 0 or set), Delete removes them; a
            // column marked Nothing is left unchanged in the database.
            foreach (OrderCheckAutoConsolidationColumnControlSetting setting in mod.OrderCheckAutoConsolidationColumnControlSettingsIncluded)
            {
                // Each column gets the parent id whatever its SaveAction, including the defaults
                // from GetNew, which start without it.
                setting.OCA_OCT_Id = mod.OCT_Id;
                switch (setting.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The returned id replaces OCA_Id, so default columns from GetNew, which
                        // have no OCA_Id yet, get their stored ids here.
                        setting.OCA_Id = (int)_databaseAccess.ExecuteScalar("k2_oct_save_column",
                            "OFF_Id", mod.OFF_Id,
                            "OCA_Id", setting.OCA_Id,
                            "OCA_OCC_Id", setting.OCA_OCC_Id,
                            "OCA_OCT_Id", setting.OCA_OCT_Id,
                            "OCA_Width", setting.OCA_Width,
                            "OCA_Visible", setting.OCA_Visible,
                            "OCA_Order", setting.OCA_Order);
                        break;

                    case ModelBase.SaveActions.Delete:
                        // The delete call uses the column's own OFF_Id, while the save call uses
                        // the parent's mod.OFF_Id.
                        _databaseAccess.ExecuteNonQuery("k2_oct_delete_column",
                            "OFF_Id", setting.OFF_Id,
                            "OCA_Id", setting.OCA_Id);
                        // Setting the id to 0 after the delete leaves the model with no stored row
                        // id.
                        setting.OCA_Id = 0;
                        break;
                }
            }
        }
    }
}
