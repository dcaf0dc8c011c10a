/*
 * Reads and writes shipment and delivery data in the database by calling stored procedures through
 * `_databaseAccess`, one call per method. Most methods send the office id `OFF_Id` with every
 * call. The read methods turn the returned DataSet into model objects, and both of these methods
 * walk every row of every result set: `GetDeliveryInvoiceClosed` and `GetDeliveryLogs`. The two
 * private save helpers take a caller-owned SqlTransaction, write the new id back onto the model
 * and then mark it as needing no further save.
 */
namespace Cyritia.Main.Server.Orders
{
    using Microsoft.Data.SqlClient;
    using Model;
    using Model.Order;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Model.NewtosoftJson.Converters;
    using Cyritia.Main.Model.Orders;
    using Cyritia.Main.Utility;
    using Server.Interfaces.Orders;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Model.Tables;

    public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
    {
        /* K2 OPTIMERING SHIPMENT SIBLINGS */

        /// <summary>
        /// Hämta payload siblings för shipment
        /// </summary>
        [MethodAccess(AOB_AccessObject.otAccessRole, ACL_AccessLevel.Read)]
        public List<ConsignmentSibling> GetConsignmentSiblingsData
        (
            int OFF_Id,
            int SHI_DEL_Id_Consignment,
            int SHI_DEL_Id
        )
        {
            // `SHI_DEL_Id` is sent as `DEL_Id_Exclude`, so the delivery being viewed is passed to
            // the procedure as the one to leave out of the siblings.
            var ds = _databaseAccess.ExecuteDataSet(
                    "k2_del_get_consignment_siblings_data",
                    [
                      "OFF_Id", OFF_Id,
                      "DEL_Id_Consignment", SHI_DEL_Id_Consignment,
                      "DEL_Id_Exclude", SHI_DEL_Id,
                    ]);

            // The list keeps a fixed shape: index 0 is always the consignment base entry, and the
            // rows of the second result set follow in their returned order.
            List<ConsignmentSibling> consignmentSiblings = [];

            // The first result set must hold at least one row, and its `CNT_Id`, `Income` and
            // `Cost` must not be DBNull. An empty table or a null value throws here instead of
            // giving an empty list.
            DataRow row1 = ds.Tables[0].Rows[0];
            // The base entry is marked with `Id` 0 and carries `CNT_Id`. It sets no
            // `SiblingValue`, while the sibling entries below set `SiblingValue` and leave
            // `CNT_Id` unset.
            ConsignmentSibling consignmentSiblingBase = new ConsignmentSibling
            {
                Id = 0,
                CNT_Id = (int)row1["CNT_Id"],
                Income = (decimal)row1["Income"],
                Cost = (decimal)row1["Cost"]
            };

            consignmentSiblings.Add(consignmentSiblingBase);

            // A second result set is optional. With only one table the method returns just the
            // base entry, for example a list of one item with `Id` 0.
            if (ds.Tables.Count > 1)
            {
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    ConsignmentSibling consignmentSibling = new ConsignmentSibling
                    {
                        Id = (int)row["SHI_Id"],
                        SiblingValue = (decimal)row["SiblingValue"],
                        Income = (decimal)row["Income"],
                        Cost = (decimal)row["Cost"]
                    };

                    consignmentSiblings.Add(consignmentSibling);
                }
            }

            return consignmentSiblings;
        }

        [MethodAccess(AOB_AccessObject.otShippingOrderEdit, ACL_AccessLevel.Write)]
        public DataSet GetEditedOldTask(int OFF_Id, int EDT_Id, List<int> DEL_Ids)
        {
            // The id list is turned into a table by `GetIdDataTable` and sent as a single
            // table-typed parameter, so any number of delivery ids goes in one call.
            return _databaseAccess.ExecuteDataSet(
                    "k2_ods_get_edited_old_task",
                    [
                        "OFF_Id", OFF_Id,
                        "EDT_Id", EDT_Id,
                        "DEL_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DEL_Ids)
                    ]);
        }

        [MethodAccess(AOB_AccessObject.otAccessRole, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.otShippingOrderEdit, ACL_AccessLevel.Write)]
        public bool SetTISState
        (
            int OFF_Id,
            int DEL_Id,
            string DEL_TISState
        )
        {
            // The procedure's result is passed straight back as the bool, and the state string is
            // sent unchanged.
            return _databaseAccess.ExecuteNonQuery(
                    "k2_ods_set_tis_state",
                    [
                        "OFF_Id", OFF_Id,
                        "DEL_Id", DEL_Id,
                        "DEL_TISState", DEL_TISState
                    ]);
        }

        [MethodAccess(AOB_AccessObject.otAccessRole, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.otShippingOrderEdit, ACL_AccessLevel.Write)]
        public bool UpdateExternalField
        (
            int OFF_Id,
            int DEF_Id,
            string DEF_Value
        )
        {
            return _databaseAccess.ExecuteNonQuery(
                    "k2_ods_update_external_field",
                    [
                        "OFF_Id", OFF_Id,
                        "DEF_Id", DEF_Id,
                        "DEF_Value", DEF_Value
                    ]);
        }

        /* K2  Trailer */
        [MethodAccess(AOB_AccessObject.otShippingOrderReview, ACL_AccessLevel.Read)]
        public List<TrailerLastShipmentsShipment> GetTrailerLastShipments
        (
            int OFF_Id,
            int VHC_Id_Trailer
        )
        {
            // The rows come back already mapped by `ExecuteModels` into
            // `TrailerLastShipmentsShipment` objects, with no further filtering here.
            return _databaseAccess.ExecuteModels<TrailerLastShipmentsShipment>(
                    "k2_ods_get_trailer_last_shipments",
                    [
                        "OFF_Id", OFF_Id,
                        "VHC_Id_Trailer", VHC_Id_Trailer
                    ]);
        }

        private void InnerSaveHomeDeliveryInformationLogs(HomeDeliveryInformation homeDeliveryInformationLog, SqlTransaction transaction)
        {
            // The call runs inside the caller's transaction, so the insert commits or rolls back
            // together with the rest of that save. The scalar result must be a non-null int, or
            // the cast throws.
            homeDeliveryInformationLog.HDI_Id = (int)_databaseAccess.ExecuteScalar(
                new() { Transaction = transaction },
                "k2_ods_save_home_delivery_information",
                [
                    "OFF_Id", homeDeliveryInformationLog.OFF_Id,
                    "HDI_DEL_Id", homeDeliveryInformationLog.HDI_DEL_Id,
                    "HDI_HDS_Id", homeDeliveryInformationLog.HDI_HDS_Id,
                    "HDI_USR_Id", homeDeliveryInformationLog.HDI_USR_Id

                ]);
            // The model is reset only after the id has been stored. If the call throws,
            // `SaveAction` keeps its old value and the log still counts as pending.
            homeDeliveryInformationLog.SaveAction = ModelBase.SaveActions.Nothing;
        }

        private void InnerSaveDeliveryCustomsInformation(DeliveryCustomsInformation customsInfo, SqlTransaction transaction)
        {
            // Unlike the home delivery log, the current `DCI_Id` is sent as well. The id the
            // procedure returns then replaces it on the model, which also covers a new record
            // starting without an id.
            customsInfo.DCI_Id = (int)_databaseAccess.ExecuteScalar(
                new() { Transaction = transaction },
                "k2_ods_save_delivery_customs_information",
                [
                    "OFF_Id", customsInfo.OFF_Id,
                    "DCI_Id", customsInfo.DCI_Id,
                    "DCI_DEL_Id", customsInfo.DCI_DEL_Id,
                    "DCI_Agent", customsInfo.DCI_Agent,
                    "DCI_Passage", customsInfo.DCI_Passage,
                    "DCI_EORI", customsInfo.DCI_EORI,
                    "DCI_Transporter", customsInfo.DCI_Transporter,
                    "DCI_City", customsInfo.DCI_City,
                    "DCI_CustomsNumber", customsInfo.DCI_CustomsNumber,
                    "DCI_Terms", customsInfo.DCI_Terms,
                    "DCI_RegNo", customsInfo.DCI_RegNo,
                    "DCI_Phone", customsInfo.DCI_Phone,
                    "DCI_Nationality", customsInfo.DCI_Nationality,
                    "DCI_DriverName", customsInfo.DCI_DriverName,
                ]);
            // The save action is cleared so the same customs record is not saved again within this
            // pass.
            customsInfo.SaveAction = ModelBase.SaveActions.Nothing;
        }

        [MethodAccess(AOB_AccessObject.otAccessRole, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.otAccessRole, ACL_AccessLevel.Write)]
        public bool RefreshShipmentLocked
        (
            int OFF_Id,
            int DEL_Id
        )
        {
            // Push messages and shipment-change notifications are always switched off for this
            // refresh, so callers of this method cannot turn them on.
            return _databaseAccess.ExecuteNonQuery(
                    "k2_sw_shi_refresh_locked",
                    [
                      "OFF_Id", OFF_Id,
                      "DEL_Id", DEL_Id,
                      "SendPushMessage", false,
                      "NotifyShipmentChanges", false
                    ]);
        }

        [MethodAccess(AOB_AccessObject.otAccessRole, ACL_AccessLevel.Read)]
        public int GetVehicleCommunicationType
        (
            int OFF_Id,
            int DEL_Id
        )
        {
            var ds = _databaseAccess.ExecuteDataSet(
                    "k2_ods_get_vehicle_communication_type",
                    [
                      "OFF_Id", OFF_Id,
                      "DEL_Id", DEL_Id
                    ]);

            // Returns 0 when the procedure gives no table or no rows. Otherwise it returns the
            // first column of the first row, which must be a non-null int.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return (int)ds.Tables[0].Rows[0][0];
            }

            return 0;
        }

        [MethodAccess(AOB_AccessObject.otAccessRole, ACL_AccessLevel.Read)]
        public Delivery GetDeliveryInvoiceClosed(int OFF_Id, int DEL_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet(
                    "k2_ods_get_order_delivery_invoiced_closed",
                    [
                      "OFF_Id", OFF_Id,
                      "DEL_Id", DEL_Id
                    ]);

            // One Delivery is filled from every row of every result set. An empty result gives a
            // bare Delivery with default values instead of null.
            var item = new Delivery();
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row must have a non-null string in `Data`. Rows tagged `DELIVERY` set
                    // only `DEL_DIS_Id`, and if several appear the last one wins. Every other row
                    // is handed to `LoadDeliveryChildData` together with the same item.
                    if ((string)dr["Data"] == "DELIVERY")
                    {
                        item.DEL_DIS_Id = (int)dr["DEL_DIS_Id"];
                    }
                    else
                    {
                        LoadDeliveryChildData(dr, item);
                    }
                }
            }

            return item;
        }

        [MethodAccess(AOB_AccessObject.otAccessRole, ACL_AccessLevel.Read)]
        public List<DeliveryLog> GetDeliveryLogs(int OFF_Id, int DEL_Id)
        {
            var result = new List<DeliveryLog>();
            var ds = _databaseAccess.ExecuteDataSet(
                    "k2_ods_get_order_delivery_logs",
                    [
                      "OFF_Id", OFF_Id,
                      "DEL_Id", DEL_Id
                    ]);

            // The logs of all result sets are flattened into one list, keeping the table order
            // first and then the row order within each table.
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    var item = new DeliveryLog();
                    item.Load(dr);
                    result.Add(item);
                }
            }

            return result;
        }

        [MethodAccess(AOB_AccessObject.otSettingsGeneral, ACL_AccessLevel.Write)]
        public Boolean UpdateShipmentEmissions(int OFF_Id, List<UpdateShipmentEmissionEstimateParameters> parameters)
        {
            // The column names, types and order must match what the procedure reads from the
            // `ShipmentEmission` table type, because rows are added by position.
            var shipmentsTable = new DataTable();
            shipmentsTable.Columns.Add("SHI_Id", typeof(int));
            shipmentsTable.Columns.Add("SHI_CalculatedEmissionEstimate", typeof(decimal));

            foreach (var parameter in parameters)
            {
                // Each parameter becomes one row. For example, `SHI_Id` 7 with an estimate of 1.5
                // adds the row (7, 1.5). An empty list sends an empty table.
                shipmentsTable.Rows.Add(
                    parameter.SHI_Id,
                    parameter.SHI_CalculatedEmissionEstimate
                );
            }
            return _databaseAccess.ExecuteNonQuery(
                    "k2_ods_update_shipment_emissions",
                    [
                      "OFF_Id", OFF_Id,
                      "Shipments=tabletype:ShipmentEmission", shipmentsTable
                    ]);
        }

        /* K2 Order lookup-prices */

        [MethodAccess(AOB_AccessObject.otAccessRole, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.otSettingsGeneral, ACL_AccessLevel.Write)]
        public void SetDeliveryLookupPriceRefreshNeeded
        (
                int OFF_Id,
                int DEL_Id
        )
        {
            // The procedure's result is discarded, so the caller learns nothing about whether any
            // row changed.
            _databaseAccess.ExecuteNonQuery(
                    "k2_ods_set_delivery_lookup_price_refresh_needed",
                    [
                      "OFF_Id", OFF_Id,
                      "DEL_Id", DEL_Id
                    ]);
        }

        /* End */
        private static readonly JsonConverter[] _converters =
        [
            new LocalTimeConverter(),
            new LocalDateConverter()
        ];

    }
}
