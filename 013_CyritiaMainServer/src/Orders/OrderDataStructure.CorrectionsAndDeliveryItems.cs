/*
 * Saves delivery-related records (corrections, damages, goods items, options, shipment extra
 * resources, capacities, external ids and fields, products, loose item balances and resource
 * crediting units) by calling stored procedures through _databaseAccess. Most record types have
 * two paths. A public method carries a MethodAccess attribute and passes plain arguments straight
 * to the procedure, returning its DataSet. A private Inner method takes a model object and the
 * caller's SqlTransaction, then writes the id the procedure returns back onto that object.
 * SaveDeliveryCorrection is the method that chains several Inner methods inside one transaction it
 * opens itself, committing only after every step succeeds.
 */
#nullable enable

using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Accounting;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Orders;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Server.Orders
{
    public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Runs the correction procedure inside the caller's transaction and reads DCO_Id and
        /// DCO_CreateTime from the first row of the first result table. If the procedure returns no
        /// table or row, the indexing throws, and SaveDeliveryCorrection then rolls back. Optional
        /// ids go through NullIfZeroOrEmpty. DCO_CTY_Id, DCO_DEL_Id and DCO_DIS_Id are sent
        /// unchanged.
        /// </summary>
        private void InnerSaveDeliveryCorrection(DeliveryCorrection correction, SqlTransaction transaction)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_delivery_correction",
                "OFF_Id", correction.OFF_Id,
                "DCO_Id", correction.DCO_Id,
                "DCO_CTY_Id", correction.DCO_CTY_Id,
                "DCO_DEL_Id", correction.DCO_DEL_Id,
                "DCO_INR_Id", _databaseAccess.NullIfZeroOrEmpty(correction.DCO_INR_Id),
                "DCO_DIS_Id", correction.DCO_DIS_Id,
                "DCO_USR_Id", _databaseAccess.NullIfZeroOrEmpty(correction.DCO_USR_Id),
                "DCO_CRE_Id", _databaseAccess.NullIfZeroOrEmpty(correction.DCO_CRE_Id),
                "DCO_CCT_Id", _databaseAccess.NullIfZeroOrEmpty(correction.DCO_CCT_Id),
                "DCO_TAX_Id", _databaseAccess.NullIfZeroOrEmpty(correction.DCO_TAX_Id),
                "DCO_CUR_Id", _databaseAccess.NullIfZeroOrEmpty(correction.DCO_CUR_Id),
                "DCO_PriceFactor", correction.DCO_PriceFactor,
                "DCO_ManualPrice", correction.DCO_ManualPrice,
                "DCO_Comment", correction.DCO_Comment,
                "DCO_Pending", correction.DCO_Pending,
                "DCO_PunishResource", correction.DCO_PunishResource,
                "DCO_NoFuelExtra", correction.DCO_NoFuelExtra,
                "DCO_NoCurrencyExtra", correction.DCO_NoCurrencyExtra
            )!;
            // Writing the id back is what lets SaveDeliveryCorrection link crediting units and
            // prices to the correction. For a new correction, DCO_Id changes here from 0 to the id
            // the procedure returns.
            correction.DCO_Id = (int)ds.Tables[0].Rows[0]["DCO_Id"];
            correction.DCO_CreateTime = (DateTime)ds.Tables[0].Rows[0]["DCO_CreateTime"];
        }

        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Edit)]
        public DeliveryCorrection? SaveDeliveryCorrection(DeliveryCorrection dco)
        {
            // Every id and status written back below lands on the object returned by
            // CopyDeliveryCorrectionForSave, and that object is what a successful call returns.
            DeliveryCorrection copy = CopyDeliveryCorrectionForSave(dco);
            SqlTransaction transaction = _databaseAccess.OpenNewConnectionAndBeginTransaction();
            try
            {
                // Must be read before InnerSaveDeliveryCorrection, because that call overwrites
                // DCO_Id with the stored id. After it, a new correction could no longer be told
                // apart from an existing one.
                bool savedAsNew = copy.DCO_Id == 0;

                InnerSaveDeliveryCorrection(copy, transaction);

                foreach (CorrectionCreditingUnit ccu in copy.CorrectionCreditingUnits)
                {
                    ResourceCreditingUnit rcu = ccu.ResourceCreditingUnit;

                    // Only Save and Delete act on the resource crediting unit; any other
                    // SaveAction leaves it and its RCU_Id as they are.
                    switch (rcu.SaveAction)
                    {
                        case ModelBase.SaveActions.Save:
                            InnerSaveResourceCreditingUnit(rcu, transaction);
                            break;
                        case ModelBase.SaveActions.Delete:
                            if (rcu.RCU_Id == 0
                                    || InnerDeleteResourceCreditingUnit(rcu.OFF_Id, rcu.RCU_Id, transaction))
                            {
                                rcu.RCU_Id = 0;
                            }
                            break;
                    }

                    // These links are set after the resource crediting unit is handled, so a newly
                    // saved unit's id, or the 0 left by a delete, is what the correction crediting
                    // unit stores. Moving this above the switch would store the old id.
                    ccu.CCU_DCO_Id = copy.DCO_Id;
                    ccu.CCU_RCU_Id = ccu.ResourceCreditingUnit.RCU_Id;
                    // The original unit is never saved or deleted in this loop; only its current
                    // RCU_Id is recorded on the correction crediting unit.
                    ccu.CCU_RCU_Id_Original = ccu.OriginalResourceCreditingUnit.RCU_Id;
                    switch (ccu.SaveAction)
                    {
                        case ModelBase.SaveActions.Save:
                            InnerSaveCorrectionCreditingUnit(ccu, transaction);
                            break;
                        case ModelBase.SaveActions.Delete:
                            // Same rule as for resource crediting units: an unsaved row (CCU_Id 0)
                            // needs no delete, and CCU_Id is cleared only when nothing was stored
                            // or the delete reported success.
                            if (ccu.CCU_Id == 0
                                    || InnerDeleteCorrectionCreditingUnit(ccu.OFF_Id, ccu.CCU_Id, transaction))
                            {
                                ccu.CCU_Id = 0;
                            }
                            break;
                    }

                    // Runs for every correction crediting unit, whatever its SaveAction. Example:
                    // an original unit with RCU_RCS_Id 7 is rewritten with status 2, keeping its
                    // resource, employee, subcontractor, vehicle, RCU_WSE_Id and credit-part
                    // values. The model is then set to 2 so it matches the database. Any other
                    // status is left alone.
                    ResourceCreditingUnit origRcu = ccu.OriginalResourceCreditingUnit;
                    if (origRcu.RCU_RCS_Id == 7)
                    {
                        InnerUpdateResourceCreditingUnit(
                            origRcu.OFF_Id,
                            origRcu.RCU_Id,
                            2,
                            origRcu.RCU_OFF_Id_Resource,
                            origRcu.RCU_EMP_Id,
                            origRcu.RCU_SCO_Id,
                            origRcu.RCU_VHC_Id,
                            origRcu.RCU_WSE_Id,
                            origRcu.RCU_CreditPart,
                            origRcu.RCU_ManualEditResource,
                            origRcu.RCU_ManualEditCreditPart,
                            transaction);
                        origRcu.RCU_RCS_Id = 2;
                    }
                }

                // Prices are saved only when the correction was inserted by this call; saving an
                // existing correction never writes its Prices.
                if (savedAsNew)
                {
                    foreach (Price price in copy.Prices)
                    {
                        price.PRI_DCO_Id = copy.DCO_Id;
                        // A price without a resource crediting unit is linked with 0. A price
                        // whose unit was just saved in the loop above picks up that unit's new
                        // RCU_Id.
                        price.PRI_RCU_Id = price.ResourceCreditingUnit?.RCU_Id ?? 0;

                        InnerSavePrice(price, transaction);
                    }
                }

                // Commit comes only after the correction, all crediting units and any prices are
                // written. Any exception from an Inner call skips it and goes to the catch block.
                _databaseAccess.CommitTransactionAndCloseConnection(transaction);

                return copy;
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message, the whole transaction is rolled back,
                // and null is returned instead of the copy. Ids already written onto the copy's
                // objects are not reset, but the copy is not handed back.
                _cyritiaLogger.LogError(ex, "");
                _databaseAccess.RollbackTransactionAndCloseConnection(transaction);
                return null;
            }
        }

        /// <summary>
        /// Stores one damage within the caller's transaction. USR_Id is sent as its own parameter
        /// and is then recorded on the model as creator or modifier. Null-capable ids go through
        /// NullIfZeroOrEmpty, except DAM_DAT_Id, DAM_DAE_Id, DAM_DAR_Id and the two resource office
        /// ids.
        /// </summary>
        private void InnerSaveDamage(Damage damage, int USR_Id, SqlTransaction transaction)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_damage",
                "OFF_Id", damage.OFF_Id,
                "DAM_Id", damage.DAM_Id,
                "DAM_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(damage.DAM_DEL_Id),
                "DAM_SHI_Id", _databaseAccess.NullIfZeroOrEmpty(damage.DAM_SHI_Id),
                "DAM_DAT_Id", damage.DAM_DAT_Id,
                "DAM_DAE_Id", damage.DAM_DAE_Id,
                "DAM_DAR_Id", damage.DAM_DAR_Id,
                "USR_Id", USR_Id,
                "DAM_OFF_Id_Resource", damage.DAM_OFF_Id_Resource,
                "DAM_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(damage.DAM_EMP_Id),
                "DAM_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(damage.DAM_VHC_Id),
                "DAM_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(damage.DAM_SCO_Id),
                "DAM_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(damage.DAM_HUB_Id),
                "DAM_OFF_Id_Resource_Created", damage.DAM_OFF_Id_Resource_Created,
                "DAM_EMP_Id_Created", _databaseAccess.NullIfZeroOrEmpty(damage.DAM_EMP_Id_Created),
                "DAM_VHC_Id_Created", _databaseAccess.NullIfZeroOrEmpty(damage.DAM_VHC_Id_Created),
                "DAM_Comment", damage.DAM_Comment,
                "DAM_Measure", damage.DAM_Measure,
                "DAM_EvaluationEffect", damage.DAM_EvaluationEffect,
                "DAM_Value", damage.DAM_Value,
                "DAM_PayedAmount", damage.DAM_PayedAmount,
                "DAM_Completed", damage.DAM_Completed,
                "DAM_Latitude", damage.DAM_Latitude,
                "DAM_Longitude", damage.DAM_Longitude
            )!;
            DataRow row = ds.Tables[0].Rows[0];

            // This test must run before DAM_Id is overwritten below. Example: DAM_Id 0 sets
            // DAM_USR_Id, while DAM_Id 42 sets DAM_USR_Id_Modified.
            if (damage.DAM_Id == 0)
            {
                damage.DAM_USR_Id = USR_Id;
            }
            else
            {
                damage.DAM_USR_Id_Modified = USR_Id;
            }

            damage.DAM_Id = (int)row["DAM_Id"];
            damage.DAM_CreateDate = (DateTime)row["DAM_CreateDate"];
            // Marks the damage as saved, so a caller that checks SaveAction will not write it
            // again.
            damage.SaveAction = ModelBase.SaveActions.Nothing;
        }

        /// <summary>
        /// Calls the same procedure as InnerSaveDamage, but with no caller transaction, and returns
        /// the procedure's DataSet unchanged. Only DAM_DEL_Id and DAM_SHI_Id go through
        /// NullIfZeroOrEmpty here; the other ids are passed as given.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Edit)]
        public DataSet? SaveDamage(
            int OFF_Id,
            int DAM_Id,
            int DAM_DEL_Id,
            int DAM_SHI_Id,
            int DAM_DAT_Id,
            int DAM_DAE_Id,
            int DAM_DAR_Id,
            int USR_Id,
            int DAM_OFF_Id_Resource,
            int DAM_EMP_Id,
            int DAM_VHC_Id,
            int DAM_SCO_Id,
            int DAM_HUB_Id,
            int DAM_OFF_Id_Resource_Created,
            int DAM_EMP_Id_Created,
            int DAM_VHC_Id_Created,
            string DAM_Comment,
            string DAM_Measure,
            string DAM_EvaluationEffect,
            decimal DAM_Value,
            decimal DAM_PayedAmount,
            bool DAM_Completed,
            decimal DAM_Latitude,
            decimal DAM_Longitude)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_ods_save_damage",
                "OFF_Id", OFF_Id,
                "DAM_Id", DAM_Id,
                "DAM_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DAM_DEL_Id),
                "DAM_SHI_Id", _databaseAccess.NullIfZeroOrEmpty(DAM_SHI_Id),
                "DAM_DAT_Id", DAM_DAT_Id,
                "DAM_DAE_Id", DAM_DAE_Id,
                "DAM_DAR_Id", DAM_DAR_Id,
                "USR_Id", USR_Id,
                "DAM_OFF_Id_Resource", DAM_OFF_Id_Resource,
                "DAM_EMP_Id", DAM_EMP_Id,
                "DAM_VHC_Id", DAM_VHC_Id,
                "DAM_SCO_Id", DAM_SCO_Id,
                "DAM_HUB_Id", DAM_HUB_Id,
                "DAM_OFF_Id_Resource_Created", DAM_OFF_Id_Resource_Created,
                "DAM_EMP_Id_Created", DAM_EMP_Id_Created,
                "DAM_VHC_Id_Created", DAM_VHC_Id_Created,
                "DAM_Comment", DAM_Comment,
                "DAM_Measure", DAM_Measure,
                "DAM_EvaluationEffect", DAM_EvaluationEffect,
                "DAM_Value", DAM_Value,
                "DAM_PayedAmount", DAM_PayedAmount,
                "DAM_Completed", DAM_Completed,
                "DAM_Latitude", DAM_Latitude,
                "DAM_Longitude", DAM_Longitude
            );
        }

        /// <summary>
        /// Stores one goods item within the caller's transaction. Null strings are sent as "" and
        /// the delivery and package ids go through NullIfZeroOrEmpty. The returned GOI_Id is then
        /// written back and SaveAction is reset to Nothing.
        /// </summary>
        private void InnerSaveGoodsItem(GoodsItem goodsItem, SqlTransaction transaction)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_goods_item",
                "OFF_Id", goodsItem.OFF_Id,
                "GOI_Id", goodsItem.GOI_Id,
                "GOI_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(goodsItem.GOI_DEL_Id),
                "GOI_PAC_Id", _databaseAccess.NullIfZeroOrEmpty(goodsItem.GOI_PAC_Id),
                "GOI_CommodityCode", goodsItem.GOI_CommodityCode ?? "",
                "GOI_Description", goodsItem.GOI_Description ?? "",
                "GOI_NetWeight", goodsItem.GOI_NetWeight,
                "GOI_GrossWeight", goodsItem.GOI_GrossWeight,
                "GOI_Marking", goodsItem.GOI_Marking ?? "",
                "GOI_Amount", goodsItem.GOI_Amount,
                "GOI_Currency", goodsItem.GOI_Currency ?? "",
                "GOI_CountryOfOrigin", goodsItem.GOI_CountryOfOrigin ?? "",
                "GOI_Quantity", goodsItem.GOI_Quantity
            )!;
            DataRow row = ds.Tables[0].Rows[0];

            goodsItem.GOI_Id = (int)row["GOI_Id"];
            goodsItem.SaveAction = ModelBase.SaveActions.Nothing;
        }

        /// <summary>
        /// Calls the goods item procedure with plain arguments and returns its DataSet. Unlike
        /// InnerSaveGoodsItem, string arguments are passed as they are, with no replacement of null
        /// by "".
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Edit)]
        public DataSet? SaveGoodsItem(
            int OFF_Id,
            int GOI_Id,
            int GOI_DEL_Id,
            int GOI_PAC_Id,
            string GOI_CommodityCode,
            string GOI_Description,
            decimal GOI_NetWeight,
            decimal GOI_GrossWeight,
            string GOI_Marking,
            decimal GOI_Amount,
            string GOI_Currency,
            string GOI_CountryOfOrigin,
            int GOI_Quantity)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_ods_save_goods_item",
                "OFF_Id", OFF_Id,
                "GOI_Id", GOI_Id,
                "GOI_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(GOI_DEL_Id),
                "GOI_PAC_Id", _databaseAccess.NullIfZeroOrEmpty(GOI_PAC_Id),
                "GOI_CommodityCode", GOI_CommodityCode,
                "GOI_Description", GOI_Description,
                "GOI_NetWeight", GOI_NetWeight,
                "GOI_GrossWeight", GOI_GrossWeight,
                "GOI_Marking", GOI_Marking,
                "GOI_Amount", GOI_Amount,
                "GOI_Currency", GOI_Currency,
                "GOI_CountryOfOrigin", GOI_CountryOfOrigin,
                "GOI_Quantity", GOI_Quantity
            );
        }

        /// <summary>
        /// Needs only ReadOnly access on the deliveries section and returns the procedure's DataSet
        /// as it is.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.ReadOnly)]
        public DataSet? GetGoodsItem(int OFF_Id, int GOI_Id)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_ods_get_goods_item",
                "OFF_Id", OFF_Id,
                "GOI_Id", GOI_Id
            );
        }

        /// <summary>
        /// Requires the Remove access level and deletes outside any transaction by passing null to
        /// the shared delete method.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Remove)]
        public bool DeleteGoodsItem(int OFF_Id, int GOI_Id)
        {
            return InnerDeleteGoodsItem(OFF_Id, GOI_Id, null);
        }

        /// <summary>
        /// Shared by the public delete and any caller that owns a transaction; a null transaction
        /// runs the delete on its own. The bool comes straight from ExecuteNonQuery.
        /// </summary>
        private bool InnerDeleteGoodsItem(int OFF_Id, int GOI_Id, SqlTransaction? transaction)
        {
            return _databaseAccess.ExecuteNonQuery(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_delete_goods_item",
                "OFF_Id", OFF_Id,
                "GOI_Id", GOI_Id
            );
        }

        /// <summary>
        /// The scalar result is cast to int. A null or DBNull result makes the cast throw, which
        /// inside a caller's try block leads to its rollback. This method leaves SaveAction
        /// unchanged.
        /// </summary>
        private void InnerSaveDeliveryOption(DeliveryDeliveryOption deliveryOption, SqlTransaction transaction)
        {
            deliveryOption.DDO_Id = (int)_databaseAccess.ExecuteScalar(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_delivery_option",
                "OFF_Id", deliveryOption.OFF_Id,
                "DDO_Id", deliveryOption.DDO_Id,
                "DDO_DDO_Id_Combination", _databaseAccess.NullIfZeroOrEmpty(deliveryOption.DDO_DDO_Id_Combination),
                "DDO_DEL_Id", deliveryOption.DDO_DEL_Id,
                "DDO_DEO_Id", deliveryOption.DDO_DEO_Id,
                "DDO_Completed", deliveryOption.DDO_Completed
            );
        }

        /// <summary>
        /// Stores one extra resource on a shipment within the caller's transaction. The employee,
        /// vehicle, RCU_WSE_Id-style and subcontractor ids go through NullIfZeroOrEmpty. The
        /// returned id is written to SER_Id and the object is marked as saved.
        /// </summary>
        private void InnerSaveShipmentExtraResource(ShipmentExtraResource shipmentExtraResource, SqlTransaction transaction)
        {
            shipmentExtraResource.SER_Id = (int)_databaseAccess.ExecuteScalar(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_shipment_extra_resource",
                "OFF_Id", shipmentExtraResource.OFF_Id,
                "SER_Id", shipmentExtraResource.SER_Id,
                "SER_SHI_Id", shipmentExtraResource.SER_SHI_Id,
                "SER_OFF_Id_Resource", shipmentExtraResource.SER_OFF_Id_Resource,
                "SER_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(shipmentExtraResource.SER_EMP_Id),
                "SER_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(shipmentExtraResource.SER_VHC_Id),
                "SER_WSE_Id", _databaseAccess.NullIfZeroOrEmpty(shipmentExtraResource.SER_WSE_Id),
                "SER_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(shipmentExtraResource.SER_SCO_Id)
            );
            shipmentExtraResource.SaveAction = ModelBase.SaveActions.Nothing;
        }

        /// <summary>
        /// Public counterpart of InnerSaveShipmentExtraResource that returns the procedure's
        /// DataSet; here the optional ids are passed as given, not through NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Edit)]
        public DataSet? SaveShipmenExtraResource(int OFF_Id, int SER_Id, int SER_SHI_Id, int SER_OFF_Id_Resource,
            int SER_EMP_Id, int SER_VHC_Id, int SER_WSE_Id, int SER_SCO_Id)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_ods_save_shipment_extra_resource",
                "OFF_Id", OFF_Id,
                "SER_Id", SER_Id,
                "SER_SHI_Id", SER_SHI_Id,
                "SER_OFF_Id_Resource", SER_OFF_Id_Resource,
                "SER_EMP_Id", SER_EMP_Id,
                "SER_VHC_Id", SER_VHC_Id,
                "SER_WSE_Id", SER_WSE_Id,
                "SER_SCO_Id", SER_SCO_Id
            );
        }

        /// <summary>
        /// Unlike the other public save methods here, access is checked against MainAccessObjecId
        /// rather than DeliveriesLookupSection.
        /// </summary>
        [MethodAccess(AOB_AccessObject.MainAccessObjecId, ACL_AccessLevel.Edit)]
        public DataSet? SaveDeliveryCapacity(
            int OFF_Id,
            int DCA_Id,
            int DCA_DEL_ID,
            int DCA_CAT_Id,
            int DCA_Quantity)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_ods_save_delivery_capacity",
                "OFF_Id", OFF_Id,
                "DCA_Id", DCA_Id,
                "DCA_DEL_ID", DCA_DEL_ID,
                "DCA_CAT_Id", DCA_CAT_Id,
                "DCA_Quantity", DCA_Quantity
            );
        }

        /// <summary>
        /// Writes the returned scalar to DCA_Id so a new capacity row carries its stored id
        /// afterwards; SaveAction is not touched.
        /// </summary>
        private void InnerSaveDeliveryCapacity(DeliveryCapacity deliveryCapacity, SqlTransaction transaction)
        {
            deliveryCapacity.DCA_Id = (int)_databaseAccess.ExecuteScalar(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_delivery_capacity",
                "OFF_Id", deliveryCapacity.OFF_Id,
                "DCA_Id", deliveryCapacity.DCA_Id,
                "DCA_DEL_Id", deliveryCapacity.DCA_DEL_Id,
                "DCA_CAT_Id", deliveryCapacity.DCA_CAT_Id,
                "DCA_Quantity", deliveryCapacity.DCA_Quantity
            );
        }

        /// <summary>
        /// Saves one merged external id within the caller's transaction, storing the scalar the
        /// procedure returns on the object and marking it as saved.
        /// </summary>
        private void InnerSaveDeliveryMergedExternalId(DeliveryMergedExternalId mergedExternalId, SqlTransaction transaction)
        {
            mergedExternalId.DEI_DEL_Id = (int)_databaseAccess.ExecuteScalar(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_delivery_merged_externalid",
                "OFF_Id", mergedExternalId.OFF_Id,
                "DEI_Id", mergedExternalId.DEI_Id,
                "DEI_DEL_Id", mergedExternalId.DEI_DEL_Id,
                "DEI_ExternalId", mergedExternalId.DEI_ExternalId,
                "DEI_ExternalSubId", mergedExternalId.DEI_ExternalSubId
            );
            mergedExternalId.SaveAction = ModelBase.SaveActions.Nothing;
        }

        /// <summary>
        /// Stores one external field within the caller's transaction; every id is sent as given,
        /// none through NullIfZeroOrEmpty. The returned id is written back and the field is marked
        /// as saved.
        /// </summary>
        private void InnerSaveDeliveryExternalField(DeliveryExternalField externalField, SqlTransaction transaction)
        {
            externalField.DEF_Id = (int)_databaseAccess.ExecuteScalar(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_delivery_external_field",
                "OFF_Id", externalField.OFF_Id,
                "DEF_Id", externalField.DEF_Id,
                "DEF_DEL_Id", externalField.DEF_DEL_Id,
                "DEF_SHI_Id", externalField.DEF_SHI_Id,
                "DEF_PAC_Id", externalField.DEF_PAC_Id,
                "DEF_EDT_Id", externalField.DEF_EDT_Id,
                "DEF_Name", externalField.DEF_Name,
                "DEF_Value", externalField.DEF_Value
            );
            externalField.SaveAction = ModelBase.SaveActions.Nothing;
        }

        /// <summary>
        /// Public form of the merged external id save; it runs without a transaction and returns
        /// the procedure's DataSet.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Edit)]
        public DataSet? SaveDeliveryMergedExternalId(int OFF_Id, int DEI_Id, int DEI_DEL_Id, string DEI_ExternalId, string DEI_ExternalSubId)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_ods_save_delivery_merged_externalid",
                "OFF_Id", OFF_Id,
                "DEI_Id", DEI_Id,
                "DEI_DEL_Id", DEI_DEL_Id,
                "DEI_ExternalId", DEI_ExternalId,
                "DEI_ExternalSubId", DEI_ExternalSubId
            );
        }

        /// <summary>
        /// Public form of the external field save, with the same parameters as
        /// InnerSaveDeliveryExternalField but returning the procedure's DataSet.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Edit)]
        public DataSet? SaveDeliveryExternalField(int OFF_Id, int DEF_Id, int DEF_DEL_Id, int DEF_SHI_Id, int DEF_PAC_Id,
            int DEF_EDT_Id, string DEF_Name, string DEF_Value)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_ods_save_delivery_external_field",
                "OFF_Id", OFF_Id,
                "DEF_Id", DEF_Id,
                "DEF_DEL_Id", DEF_DEL_Id,
                "DEF_SHI_Id", DEF_SHI_Id,
                "DEF_PAC_Id", DEF_PAC_Id,
                "DEF_EDT_Id", DEF_EDT_Id,
                "DEF_Name", DEF_Name,
                "DEF_Value", DEF_Value
            );
        }

        /// <summary>
        /// Public form of the delivery product save; it runs without a transaction and returns the
        /// procedure's DataSet.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Edit)]
        public DataSet? SaveDeliveryProduct(int OFF_Id, int DPR_Id, int DPR_DEL_Id, int DPR_PRO_Id, int DPR_Quantity,
            bool DPR_QuantityManualEdit)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_ods_save_delivery_product",
                "OFF_Id", OFF_Id,
                "DPR_Id", DPR_Id,
                "DPR_DEL_Id", DPR_DEL_Id,
                "DPR_PRO_Id", DPR_PRO_Id,
                "DPR_Quantity", DPR_Quantity,
                "DPR_QuantityManualEdit", DPR_QuantityManualEdit
            );
        }

        /// <summary>
        /// Writes the returned scalar to DPR_Id; SaveAction is left as it is.
        /// </summary>
        private void InnerSaveDeliveryProduct(DeliveryDeliveryProduct deliveryProduct, SqlTransaction transaction)
        {
            deliveryProduct.DPR_Id = (int)_databaseAccess.ExecuteScalar(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_delivery_product",
                "OFF_Id", deliveryProduct.OFF_Id,
                "DPR_Id", deliveryProduct.DPR_Id,
                "DPR_DEL_Id", deliveryProduct.DPR_DEL_Id,
                "DPR_PRO_Id", deliveryProduct.DPR_PRO_Id,
                "DPR_Quantity", deliveryProduct.DPR_Quantity,
                "DPR_QuantityManualEdit", deliveryProduct.DPR_QuantityManualEdit
            );
        }

        /// <summary>
        /// Null quantities are sent as DBNull.Value, and a DLB_DEL_Id of 0 goes through
        /// NullIfZeroOrEmpty. Example: DLB_StartingQuantity 5 with DLB_EndingQuantity null sends 5
        /// and DBNull.Value.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Edit)]
        public DataSet? SaveDeliveryLooseItemBalance(int OFF_Id, int DLB_Id, int DLB_DEL_Id, int DLB_LIT_Id, int? DLB_StartingQuantity, int? DLB_EndingQuantity)
        {
            return _databaseAccess.ExecuteDataSet(
                "k2_ods_save_delivery_loose_item_balance",
                "OFF_Id", OFF_Id,
                "DLB_Id", DLB_Id,
                "DLB_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DLB_DEL_Id),
                "DLB_LIT_Id", DLB_LIT_Id,
                "DLB_StartingQuantity", DLB_StartingQuantity.HasValue ? DLB_StartingQuantity.Value : DBNull.Value,
                "DLB_EndingQuantity", DLB_EndingQuantity.HasValue ? DLB_EndingQuantity.Value : DBNull.Value
            );
        }

        /// <summary>
        /// Shares its name with the delivery product method; the compiler picks this overload by
        /// its DeliveryLooseItemBalance parameter. It calls the loose item balance procedure and
        /// writes the returned id to DLB_Id.
        /// </summary>
        private void InnerSaveDeliveryProduct(DeliveryLooseItemBalance looseItemBalance, SqlTransaction transaction)
        {
            looseItemBalance.DLB_Id = (int)_databaseAccess.ExecuteScalar(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_delivery_loose_item_balance",
                "OFF_Id", looseItemBalance.OFF_Id,
                "DLB_Id", looseItemBalance.DLB_Id,
                "DLB_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(looseItemBalance.DLB_DEL_Id),
                "DLB_LIT_Id", looseItemBalance.DLB_LIT_Id,
                "DLB_StartingQuantity", looseItemBalance.DLB_StartingQuantity,
                "DLB_EndingQuantity", looseItemBalance.DLB_EndingQuantity
            );
        }

        /// <summary>
        /// Sends every field of the resource crediting unit, ids and amounts alike, unchanged.
        /// SaveDeliveryCorrection relies on it to set RCU_Id before the correction crediting unit
        /// copies that id.
        /// </summary>
        private void InnerSaveResourceCreditingUnit(ResourceCreditingUnit resourceCreditingUnit, SqlTransaction transaction)
        {
            resourceCreditingUnit.RCU_Id = (int)_databaseAccess.ExecuteScalar(
                new ExecuteSettings
                {
                    Transaction = transaction,
                },
                "k2_ods_save_resource_crediting_unit",
                "OFF_Id", resourceCreditingUnit.OFF_Id,
                "RCU_Id", resourceCreditingUnit.RCU_Id,
                "RCU_RCU_Id_MainShipmentDeductionOriginal", resourceCreditingUnit.RCU_RCU_Id_MainShipmentDeductionOriginal,
                "RCU_RCT_Id", resourceCreditingUnit.RCU_RCT_Id,
                "RCU_RCS_Id", resourceCreditingUnit.RCU_RCS_Id,
                "RCU_STS_Id", resourceCreditingUnit.RCU_STS_Id,
                "RCU_DEL_Id", resourceCreditingUnit.RCU_DEL_Id,
                "RCU_SHI_Id", resourceCreditingUnit.RCU_SHI_Id,
                "RCU_PAS_Id", resourceCreditingUnit.RCU_PAS_Id,
                "RCU_PIT_Id", resourceCreditingUnit.RCU_PIT_Id,
                "RCU_ADR_Id", resourceCreditingUnit.RCU_ADR_Id,
                "RCU_OFF_Id_Resource", resourceCreditingUnit.RCU_OFF_Id_Resource,
                "RCU_EMP_Id", resourceCreditingUnit.RCU_EMP_Id,
                "RCU_VHC_Id", resourceCreditingUnit.RCU_VHC_Id,
                "RCU_SCO_Id", resourceCreditingUnit.RCU_SCO_Id,
                "RCU_WSE_Id", resourceCreditingUnit.RCU_WSE_Id,
                "RCU_CreditPart", resourceCreditingUnit.RCU_CreditPart,
                "RCU_ManualEditResource", resourceCreditingUnit.RCU_ManualEditResource,
                "RCU_ManualEditCreditPart", resourceCreditingUnit.RCU_ManualEditCreditPart,
                "RCU_Income", resourceCreditingUnit.RCU_Income,
                "RCU_IndirectIncome", resourceCreditingUnit.RCU_IndirectIncome,
                "RCU_Cost", resourceCreditingUnit.RCU_Cost,
                "RCU_IndirectCost", resourceCreditingUnit.RCU_IndirectCost,
                "RCU_CostFuelExtra", resourceCreditingUnit.RCU_CostFuelExtra,
                "RCU_CostCurrencyExtra", resourceCreditingUnit.RCU_CostCurrencyExtra,
                "RCU_ResourceValue", resourceCreditingUnit.RCU_ResourceValue,
                "RCU_ResourceValueFuelExtra", resourceCreditingUnit.RCU_ResourceValueFuelExtra,
                "RCU_ResourceValueCurrencyExtra", resourceCreditingUnit.RCU_ResourceValueCurrencyExtra,
                "RCU_HasValidPrice", resourceCreditingUnit.RCU_HasValidPrice,
                "RCU_Active", resourceCreditingUnit.RCU_Active
            )!;
            // Resets SaveAction after the id is written, so the unit counts as saved once the
            // procedure returns.
            resourceCreditingUnit.SaveAction = ModelBase.SaveActions.Nothing;
        }

        /// <summary>
        /// Public entry point that saves a resource crediting unit outside any transaction by
        /// passing null! as the transaction; the unit's own OFF_Id, not the OFF_Id argument, is
        /// what the procedure receives.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveriesLookupSection, ACL_AccessLevel.Edit)]
        [ReferenceIdValueAttribute]
        public void SaveResourceCreditingUnit(int OFF_Id, ResourceCreditingUnit resourceCreditingUnit)
        {
            InnerSaveResourceCreditingUnit(resourceCreditingUnit, null!);
        }
    }
}
