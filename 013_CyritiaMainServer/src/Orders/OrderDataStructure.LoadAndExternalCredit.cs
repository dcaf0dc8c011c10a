/*
 * Builds in-memory delivery object graphs from the data sets that the order stored procedures
 * return, and wraps the database calls for external credit data, order lookup by external credit
 * keys, change dates and consignment emission data. LoadDeliveries is the core: it groups tagged
 * rows by office and delivery id, hands each non-root row to LoadDeliveryChildData, then links
 * addresses, notification selections and damage children inside each delivery. LoadFirstDelivery,
 * LoadDelivery and Load all go through LoadDeliveries and return a single delivery. The external
 * credit methods send the same parameter set to one save procedure, either inside a caller's
 * transaction or on their own.
 */
using NodaTime;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Model;
using System;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Order;
using System.Linq;
using Cyritia.Main.Model.Specialized;
using Microsoft.Data.SqlClient;

namespace Cyritia.Main.Server.Orders
{
    public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Load one ore more deliveries from a dataset
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        internal static List<Delivery> LoadDeliveries(DataSet ds)
        {
            // Keyed by the composite of office id and delivery id, so rows for the same delivery
            // from any table in the set are gathered onto one Delivery object.
            var deliveries = new Dictionary<string, Delivery>();

            // A set that Util.DataSetNothing rejects yields null rather than an empty list, so
            // callers must check for both.
            if(Util.DataSetNothing(ds)) { return null; }

            // Each row is tagged by its DATA column with the kind of record it holds; tables
            // without that column take no part in loading.
            foreach (DataTable dataTable in ds.Tables)
            {
                if (dataTable.Columns.Contains("DATA") == false) { continue; }
                foreach (DataRow dr in dataTable.Rows)
                {   
                    // Sits inside the row loop but only looks at the table's columns, so a table
                    // without both id columns has every one of its rows skipped.
                    if (dataTable.Columns.Contains("OFF_Id") == false || dataTable.Columns.Contains("DEL_Id") == false) { continue; }

                    var offId = (int)dr["OFF_Id"];
                    var delId = (int)dr["DEL_Id"];
                    // Rows with the same office and delivery id produce the same key, e.g. office
                    // 3 with delivery 17 in two different tables lands on one delivery.
                    var key = Util.GetKeyFromId(offId, delId);

                    string data = (string)dr["Data"];
                    Delivery del;
                    // A DELIVERY row starts a new root object; a second DELIVERY row with the same
                    // key puts a fresh object in place of the first, and children already attached
                    // to the earlier one are no longer reachable from the result.
                    if (data == "DELIVERY")
                    {
                        del = new Delivery();
                        del.Load(dr);
                        deliveries[key] = del;
                    }
                    else if (deliveries.TryGetValue(key, out Delivery? value))
                    {
                        // Child rows are attached only when their DELIVERY row has already been
                        // read, since tables and rows are walked in order; a child row whose key
                        // has not been seen yet is dropped without error.
                        del = value;
                        LoadDeliveryChildData(dr, del);
                    }
                }
            }

            // Linking runs only after every table has been read, because an address or damage row
            // may appear after the rows that refer to it.
            var result = new List<Delivery>(deliveries.Values);

            foreach (var deliveryModel in result)
            {
                // The ADR_Id != 0 guard keeps an unset reference of 0 from matching an address
                // that has no id yet; e.g. DEL_ADR_Id_Start 0 leaves StartAddress null even if a
                // 0-id address is present. When no address matches, the property is set to null.
                deliveryModel.StartAddress = deliveryModel.Addresses.FirstOrDefault(a => a.ADR_Id != 0 && a.ADR_Id == deliveryModel.DEL_ADR_Id_Start);
                deliveryModel.EndAddress = deliveryModel.Addresses.FirstOrDefault(a => a.ADR_Id != 0 && a.ADR_Id == deliveryModel.DEL_ADR_Id_End);
                deliveryModel.ConsignorAddress = deliveryModel.Addresses.FirstOrDefault(a => a.ADR_Id != 0 && a.ADR_Id == deliveryModel.DEL_ADR_Id_Consignor);
                deliveryModel.ConsigneeAddress = deliveryModel.Addresses.FirstOrDefault(a => a.ADR_Id != 0 && a.ADR_Id == deliveryModel.DEL_ADR_Id_Consignee);
                // The two consignment address types are removed only after the four delivery-level
                // addresses are resolved, so those properties can still point at them, but
                // shipment addresses looked up below can no longer match these types.
                deliveryModel.Addresses.RemoveAll(a => a.ADR_ADT_Id == (int)ADT_AddressType.ConsignmentHome || a.ADR_ADT_Id == (int)ADT_AddressType.ConsignmentCustomer);

                foreach (var shipmentModel in deliveryModel.Shipments)
                {
                    // Shipments are matched against the list after the consignment addresses were
                    // removed, so From and To resolve only to the remaining addresses.
                    shipmentModel.AddressFrom = deliveryModel.Addresses.FirstOrDefault(a => a.ADR_Id != 0 && a.ADR_Id == shipmentModel.SHI_ADR_Id_From);
                    shipmentModel.AddressTo = deliveryModel.Addresses.FirstOrDefault(a => a.ADR_Id != 0 && a.ADR_Id == shipmentModel.SHI_ADR_Id_To);
                }

                foreach (var nrs in deliveryModel.NotificationRequestSelections)
                {
                    // Each selection is added to its matching request's Selections; a selection
                    // whose request is missing is skipped but stays in the delivery's flat
                    // NotificationRequestSelections list.
                    var nr = deliveryModel.NotificationRequests.FirstOrDefault(n => n.NOR_Id != 0 && n.NOR_Id == nrs.NRS_NOR_Id);
                    nr?.Selections.Add(nrs);
                }

                foreach (var damagePackage in deliveryModel.DamagePackages)
                {
                    // Packages and attachments are nested under their damage by DAM_Id while also
                    // remaining in the delivery's flat lists, so the same objects are reachable
                    // both ways.
                    var damage = deliveryModel.Damages.FirstOrDefault(d => d.DAM_Id != 0 && d.DAM_Id == damagePackage.DAP_DAM_Id);
                    damage?.DamagePackages.Add(damagePackage);
                }

                foreach (var damageAttachment in deliveryModel.DamageAttachments)
                {
                    var damage = deliveryModel.Damages.FirstOrDefault(d => d.DAM_Id != 0 && d.DAM_Id == damageAttachment.DAA_DAM_Id);
                    damage?.DamageAttachments.Add(damageAttachment);
                }                
            }

            // Holds one delivery per distinct key that had a DELIVERY row; it is empty when no
            // table had such a row.
            return result;
        }   

        /// <summary>
        /// Returns the same value as LoadFirstDelivery, null included.
        /// </summary>
        static Delivery LoadDelivery(DataSet ds)
        {
            // Adds no checks of its own: both the null branch and the fall-through return what
            // LoadFirstDelivery gave.
            Delivery delivery = LoadFirstDelivery(ds);

            if (delivery == null)
            {
                return null;
            }
            
            return delivery;
        }

        /// <summary>
        /// Load a delivery from a dataset
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        internal static Delivery LoadFirstDelivery(DataSet ds)
        {
            var deliveries = LoadDeliveries(ds);
            // Covers both the null returned for a rejected data set and an empty list when no
            // DELIVERY row was found.
            if (deliveries == null || deliveries.Count == 0)
            {
                return null;
            }

            // Takes the first delivery in the order the dictionary yields its values; any further
            // deliveries in the set are ignored.
            return deliveries[0];
        }

        static void LoadDeliveryChildData(DataRow dr, Delivery del)
        {
            // Dispatches one child row on its DATA tag to the matching model type and adds it to
            // the delivery; tags not listed below are ignored without error.
            string data = (string)dr["Data"];

            switch (data)
            {
                case "SHIPMENT":
                    var shipmentModel = new Shipment();
                    shipmentModel.Load(dr);

                    del.Shipments.Add(shipmentModel);
                    break;
                case "ADDRESS":
                    var addressModel = new Address();
                    addressModel.Load(dr);
                    del.Addresses.Add(addressModel);
                    break;
                case "DELIVERYOPTION":
                    var deliveryOptionModel = new DeliveryDeliveryOption();
                    deliveryOptionModel.Load(dr);
                    del.DeliveryOptions.Add(deliveryOptionModel);
                    break;
                case "DELIVERYCAPACITY":
                    var deliveryCapacityModel = new DeliveryCapacity();
                    deliveryCapacityModel.Load(dr);
                    del.DeliveryCapacities.Add(deliveryCapacityModel);
                    break;
                case "DELIVERYCORRECTION":
                    var deliveryCorrectionModel = new DeliveryCorrection();
                    deliveryCorrectionModel.Load(dr);
                    del.DeliveryCorrections.Add(deliveryCorrectionModel);
                    break;
                case "DELIVERYPRODUCT":
                    var deliveryProductModel = new DeliveryDeliveryProduct();
                    deliveryProductModel.Load(dr);
                    del.DeliveryDeliveryProducts.Add(deliveryProductModel);
                    break;
                case "DELIVERYLOOSEITEMBALANCE":
                    var deliveryLooseItemBalanceModel = new DeliveryLooseItemBalance();
                    deliveryLooseItemBalanceModel.Load(dr);
                    del.DeliveryLooseItemBalances.Add(deliveryLooseItemBalanceModel);
                    break;
                case "PACKAGE":
                    var packageModel = new Package();
                    packageModel.Load(dr);
                    del.Packages.Add(packageModel);
                    break;
                case "POD":
                    var proofOfDeliveryModel = new ProofOfDelivery();
                    proofOfDeliveryModel.Load(dr);
                    del.ProofOfDeliveries.Add(proofOfDeliveryModel);
                    break;
                case "PODATTACHMENT":
                    var proofOfDeliveryAttachmentModel = new ProofOfDeliveryAttachment();
                    proofOfDeliveryAttachmentModel.Load(dr);
                    del.ProofOfDeliveryAttachments.Add(proofOfDeliveryAttachmentModel);
                    break;
                case "ADDSERVICE":
                    var priceAddServiceModel = new PriceAddService();
                    priceAddServiceModel.Load(dr);
                    del.PriceAddServices.Add(priceAddServiceModel);
                    break;
                case "EXPENSE":
                    var priceExpenseModel = new PriceExpense();
                    priceExpenseModel.Load(dr);
                    del.PriceExpenses.Add(priceExpenseModel);
                    break;
                case "DIRECTEXPENSE":
                    var directExpense = new DirectExpense();
                    directExpense.Load(dr);
                    del.DirectExpenses.Add(directExpense);
                    break;
                case "PRICEITEM":
                    var priceItem = new PriceItem();
                    priceItem.Load(dr);
                    del.PriceItems.Add(priceItem);
                    break;
                case "NOTIFICATIONREQUEST":
                    var notificationRequest = new NotificationRequest();
                    notificationRequest.Load(dr);
                    del.NotificationRequests.Add(notificationRequest);
                    break;
                case "NOTIFICATIONREQUESTSELECTION":
                    var notificationRequestSelection = new NotificationRequestSelection();
                    notificationRequestSelection.Load(dr);
                    del.NotificationRequestSelections.Add(notificationRequestSelection);
                    break;
                case "NOTIFICATIONLOG":
                    // Unlike the other cases, the log entry is filled by its constructor from the
                    // row rather than by a Load call.
                    var notificationLog = new NotificationLog(dr);
                    del.NotificationLog.Add(notificationLog);
                    break;
                case "DAMAGE":
                    var damage = new Damage();
                    damage.Load(dr);
                    del.Damages.Add(damage);
                    break;
                case "DAMAGEATTACHMENT":
                    var damageAttachment = new DamageAttachment();
                    damageAttachment.Load(dr);
                    del.DamageAttachments.Add(damageAttachment);
                    break;
                case "DAMAGEPACKAGE":
                    var damagePackage = new DamagePackage();
                    damagePackage.Load(dr);
                    del.DamagePackages.Add(damagePackage);
                    break;
                case "GOODSITEM":
                    var goodsItem = new GoodsItem();
                    goodsItem.Load(dr);
                    del.GoodsItems.Add(goodsItem);
                    break;
                case "ATTACHMENT":
                    var deliveryAttachment = new DeliveryAttachment();
                    deliveryAttachment.Load(dr);
                    del.DeliveryAttachments.Add(deliveryAttachment);
                    break;
                case "CORRECTIONCREDITINGUNIT":
                    var correctionCreditingUnit = new CorrectionCreditingUnit();
                    correctionCreditingUnit.Load(dr);
                    del.CorrectionCreditingUnits.Add(correctionCreditingUnit);
                    break;
                case "RESOURCECREDITINGUNIT":
                    var resourceCreditingUnit = new ResourceCreditingUnit();
                    resourceCreditingUnit.Load(dr);
                    del.ResourceCreditingUnits.Add(resourceCreditingUnit);
                    break;
                case "CONTAINERITEM":
                    var containerItem = new ContainerItem();
                    containerItem.Load(dr);
                    del.ContainerItems.Add(containerItem);
                    break;
                case "FREIGHTBILLSCAN":
                    var freightBillScan = new FreightBillScan();
                    freightBillScan.Load(dr);
                    del.FreightBillScans.Add(freightBillScan);
                    break;
                case "PACKAGESCAN":
                    var packageScan = new PackageScan();
                    packageScan.Load(dr);
                    del.PackageScans.Add(packageScan);
                    break;
                case "PACKAGEPOD":
                    var packageProofOfDelivery = new PackageProofOfDelivery();
                    packageProofOfDelivery.Load(dr);
                    del.PackageProofOfDeliveries.Add(packageProofOfDelivery);
                    break;
                case "SHIPMENTEXTRARESOURCE":
                    var shipmentExtraResource = new ShipmentExtraResource();
                    shipmentExtraResource.Load(dr);
                    del.ShipmentExtraResources.Add(shipmentExtraResource);
                    break; 
                case "CONSIGNMENTINFORMATION":
                    var consignmentInformation = new ConsignmentInformation();
                    consignmentInformation.Load(dr);
                    del.ConsignmentInformations.Add(consignmentInformation);
                    break; 
                case "CREDITINGCORRECTION":
                    var creditingCorrection = new Model.Order.CreditingCorrection();
                    creditingCorrection.Load(dr);
                    del.CreditingCorrections.Add(creditingCorrection);
                    break; 
                case "DELIVERYLOG":
                    var deliveryLog = new DeliveryLog();
                    deliveryLog.Load(dr);
                    del.DeliveryLogs.Add(deliveryLog);
                    break;
                case "EXTERNALDATALOG":
                    var externalDataLog = new ExternalDataLog();
                    externalDataLog.Load(dr);
                    del.ExternalDataLogs.Add(externalDataLog);
                    break;
                case "PRICE":
                    var price = new Price();
                    price.Load(dr);
                    del.Prices.Add(price);
                    break;
                case "INVOICEINFORMATION":
                    var deliveryInvoiceInformation = new DeliveryInvoiceInformation();
                    deliveryInvoiceInformation.Load(dr);
                    del.DeliveryInvoiceInformations.Add(deliveryInvoiceInformation);
                    break;
                case "HOMEDELIVERYINFORMATION":
                    var homeDeliveryInformation = new HomeDeliveryInformation();
                    homeDeliveryInformation.Load(dr);
                    del.HomeDeliveryInformations.Add(homeDeliveryInformation);
                    break;
                case "DELIVERYCUSTOMSINFORMATION":
                    var deliveryCustomsInformation = new DeliveryCustomsInformation();
                    deliveryCustomsInformation.Load(dr);
                    // Customs, scheduled template, internet order and schedule are single-valued
                    // properties, so if several such rows exist for a delivery the last one read
                    // wins.
                    del.DeliveryCustomsInformation = deliveryCustomsInformation;
                    break;
                case "SUPPLIERBILLINFORMATION":
                    var deliverySupplierBillInformation = new DeliverySupplierBillInformation();
                    deliverySupplierBillInformation.Load(dr);
                    del.DeliverySupplierBillInformations.Add(deliverySupplierBillInformation);
                    break;
                case "SALARYINFORMATION":
                    var deliverySalaryInformation = new DeliverySalaryInformation();
                    deliverySalaryInformation.Load(dr);
                    del.DeliverySalaryInformations.Add(deliverySalaryInformation);
                    break;
                case "RECEIPTINFORMATION":
                    var deliveryReceiptInformation = new DeliveryReceiptInformation();
                    deliveryReceiptInformation.Load(dr);
                    del.DeliveryReceiptInformations.Add(deliveryReceiptInformation);
                    break;
                case "SCHEDULEDTEMPLATEINFORMATION":
                    var deliveryScheduledTemplateInformation = new DeliveryScheduledTemplateInformation();
                    deliveryScheduledTemplateInformation.Load(dr);
                    del.DeliveryScheduledTemplateInformation = deliveryScheduledTemplateInformation;
                    break;
                case "INTERNETORDERINFORMATION":
                    var deliveryInternetOrderInformation = new DeliveryInternetOrderInformation();
                    deliveryInternetOrderInformation.Load(dr);
                    del.DeliveryInternetOrderInformation = deliveryInternetOrderInformation;
                    break;
                case "OBJECTSCHEDULE":
                    var objectSchedule = new Model.Order.ObjectSchedule();
                    objectSchedule.Load(dr);
                    // Breaks are attached to this object below, so replacing it with a later
                    // OBJECTSCHEDULE row leaves earlier breaks on the replaced schedule.
                    del.Schedule = objectSchedule;
                    break;
                case "OBJECTSCHEDULEBREAK":
                    var objectScheduleBreak = new ObjectScheduleBreak();
                    objectScheduleBreak.Load(dr);
                    // A break row is attached only if its delivery already has a schedule from an
                    // earlier OBJECTSCHEDULE row; otherwise the null-conditional call drops it.
                    del.Schedule?.Breaks.Add(objectScheduleBreak);
                    break;
                case "EXTERNALCREDITDATA":
                    var externalCreditData = new ExternalCreditData();
                    externalCreditData.Load(dr);
                    del.ExternalCreditDatas.Add(externalCreditData);
                    break;
                case "DELIVERYQUERY":
                    var deliveryQuery = new DeliveryQuery();
                    deliveryQuery.Load(dr);
                    del.DeliveryQueries.Add(deliveryQuery);
                    break;
                case "QUERYREPLY":
                    var queryReply = new QueryReply();
                    queryReply.Load(dr);
                    del.QueryReplies.Add(queryReply);
                    break;
                case "CONSIGNMENTADDRESS":
                    var consignmentAddress = new ConsignmentAddress();
                    consignmentAddress.Load(dr);
                    del.ConsignmentAddresses.Add(consignmentAddress);
                    break;
                case "CONSIGNMENTCHILDADDRESS":
                    var consignmentChildAddress = new ConsignmentChildAddress();
                    consignmentChildAddress.Load(dr);
                    del.ConsignmentChildAddresses.Add(consignmentChildAddress);
                    break;
                case "DANGEROUSGOODS":
                    var dangerousGood = new DangerousGoods();
                    dangerousGood.Load(dr);
                    del.DangerousGoods.Add(dangerousGood);
                    break;
                case "DANGEROUSGOODSPACKAGE":
                    var deliveryDangerousGoodsPackage = new DangerousGoodsPackage();
                    deliveryDangerousGoodsPackage.Load(dr);
                    del.DangerousGoodsPackages.Add(deliveryDangerousGoodsPackage);
                    break;
                case "DELIVERYDIMENSIONLOG":
                    var deliveryDimensionLog = new DeliveryDimensionLog();
                    deliveryDimensionLog.Load(dr);
                    del.DeliveryDimensionLogs.Add(deliveryDimensionLog);
                    break;
                case "DELIVERYROUTEOPTIMIZATIONLOG":
                    var deliveryRouteOptimizationLog = new DeliveryRouteOptimizationLog();
                    deliveryRouteOptimizationLog.Load(dr);
                    del.DeliveryRouteOptimizationLogs.Add(deliveryRouteOptimizationLog);
                    break;
                case "DELIVERYMERGEDEXTERNALID":
                    var deliveryMergedExternalId = new DeliveryMergedExternalId();
                    deliveryMergedExternalId.Load(dr);
                    del.DeliveryMergedExternalIds.Add(deliveryMergedExternalId);
                    break;
                case "LOCK":
                    var @lock = new Model.Order.Lock();
                    @lock.Load(dr);
                    del.Locks.Add(@lock);
                    break;
                case "UNHANDLEDSHIPMENTSYNCACTION":
                    var shipmentSyncAction = new Model.Order.ShipmentSyncAction();
                    shipmentSyncAction.Load(dr);
                    del.UnhandledShipmentSyncActions.Add(shipmentSyncAction);
                    break;
                case "FERRYBOOKING":
                    var ferryBooking = new FerryBooking();
                    ferryBooking.Load(dr);
                    del.FerryBookings.Add(ferryBooking);
                    break;
                case "EXTERNALFIELD":
                    var deliveryExternalField = new DeliveryExternalField();
                    deliveryExternalField.Load(dr);
                    del.DeliveryExternalFields.Add(deliveryExternalField);
                    break;
                case "LOADCARRIER":
                    var loadCarrier = new Model.Order.LoadCarrier();
                    loadCarrier.Load(dr);
                    del.LoadCarriers.Add(loadCarrier);
                    break;
            }
        }

        /// <summary>
        /// Load a delivery from db
        /// </summary>
        /// <param name="OFF_Id"></param>
        /// <param name="DEL_Id"></param>
        /// <returns>Delivery model on sucess and otherwice null</returns>
        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]        
        [MethodAccess(AOB_AccessObject.Ordering, ACL_AccessLevel.Read)]
        public Delivery Load(int OFF_Id, int DEL_Id)
        {
            var s = Environment.TickCount;
            // Fetches the tagged data set for one delivery; LoadDeliveries then builds the object
            // graph from it.
            var ds = GetOrder(OFF_Id, DEL_Id);
            
            // Returns null when Util.DataSetEmpty reports no data, before any grouping is
            // attempted.
            if(Util.DataSetEmpty(ds)) { return null; }

            var deliveries = LoadDeliveries(ds);
            var s2 = Environment.TickCount;
            // Returns the first delivery built from the set, which is expected to hold only the
            // requested office and delivery id.
            return deliveries[0];
        }
                
        private void InnerSaveExternalCreditData(ExternalCreditData externalCreditData, SqlTransaction transaction)
        {
            // Runs the save procedure inside the caller's transaction and writes the returned id
            // back onto the model, so a record saved for the first time gets its new ECD_Id. The
            // delivery id and external resource crediting unit id go through NullIfZeroOrEmpty,
            // unlike the other fields, which are passed as they are.
            externalCreditData.ECD_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction },
                "k2_ods_save_external_credit_data",
                "OFF_Id", externalCreditData.OFF_Id,
                "ECD_Id", externalCreditData.ECD_Id,
                "ECD_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(externalCreditData.ECD_DEL_Id),
                "ECD_ExternalId", externalCreditData.ECD_ExternalId,
                "ECD_ExternalSubId", externalCreditData.ECD_ExternalSubId,
                "ECD_ExternalResourceCreditingUnitId", _databaseAccess.NullIfZeroOrEmpty(externalCreditData.ECD_ExternalResourceCreditingUnitId),
                "ECD_ExternalOrderNumber", externalCreditData.ECD_ExternalOrderNumber,
                "ECD_FreightBill", externalCreditData.ECD_FreightBill,
                "ECD_Number", externalCreditData.ECD_Number,
                "ECD_Date", externalCreditData.ECD_Date,
                "ECD_Amount", externalCreditData.ECD_Amount);

            // Clears the pending action only after the save call returned, so if the procedure
            // throws the model keeps its earlier SaveAction.
            externalCreditData.SaveAction = ExternalCreditData.SaveActions.Nothing;
        }

        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Save)]
        public int SaveExternalCreditData(ExternalCreditData model)
        {
            // Same procedure and parameters as the transactional save, but runs without a
            // transaction and only returns the id; the model's ECD_Id and SaveAction are left
            // unchanged. It is guarded by Order save access, whereas delete uses
            // ExternalCreditData save access.
            return (int)_databaseAccess.ExecuteScalar("k2_ods_save_external_credit_data",
                "OFF_Id", model.OFF_Id,
                "ECD_Id", model.ECD_Id,
                "ECD_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(model.ECD_DEL_Id),
                "ECD_ExternalId", model.ECD_ExternalId,
                "ECD_ExternalSubId", model.ECD_ExternalSubId,
                "ECD_ExternalResourceCreditingUnitId", _databaseAccess.NullIfZeroOrEmpty(model.ECD_ExternalResourceCreditingUnitId),
                "ECD_ExternalOrderNumber", model.ECD_ExternalOrderNumber,
                "ECD_FreightBill", model.ECD_FreightBill,
                "ECD_Number", model.ECD_Number,
                "ECD_Date", model.ECD_Date,
                "ECD_Amount", model.ECD_Amount);
        }

        [MethodAccess(AOB_AccessObject.ExternalCreditData, ACL_AccessLevel.Save)]
        public bool DeleteExternalCreditData(int OFF_Id, int ECD_Id)
        {
            // Passes a null transaction, so the delete runs as its own call rather than inside a
            // caller's transaction.
            return InnerDeleteExternalCreditData(OFF_Id, ECD_Id, null);
        }

        private bool InnerDeleteExternalCreditData(int OFF_Id, int ECD_Id, SqlTransaction? transaction)
        {
            // Returns whatever bool ExecuteNonQuery yields for the delete procedure, keyed by
            // office id and external credit id.
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
                "k2_ods_delete_external_credit_data",
                "OFF_Id", OFF_Id,
                "ECD_Id", ECD_Id);
        }

        [MethodAccess(AOB_AccessObject.ExternalCreditData, ACL_AccessLevel.Read)]
        public OfficeIdAndId FindOrderForExternalCredit(
            int OFF_Id, int CUS_Id,
           string ExternalId,
           string ExternalSubId,
           int ExternalResourceCreditingUnitId,
           string ExternalOrderNumber,
           string FreightBill)
        {
            // Sends every external key to the lookup procedure as given, with no conversion of
            // zero or empty values to null.
            var ds = _databaseAccess.ExecuteDataSet("k2_ods_find_order_for_external_credit",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "ExternalId", ExternalId,
                "ExternalSubId", ExternalSubId,
                "ExternalResourceCreditingUnitId", ExternalResourceCreditingUnitId,
                "ExternalOrderNumber", ExternalOrderNumber,
                "FreightBill", FreightBill);

            // Null means the procedure returned no rows for these keys.
            if (Util.DataSetEmpty(ds)) { return null; }

            // Only the first row is read, so when several orders match, the one the procedure
            // returns first is used.
            return new OfficeIdAndId(
                (int)ds.Tables[0].Rows[0]["OFF_Id"],
                (int)ds.Tables[0].Rows[0]["DEL_Id"]);
        }

        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Read)]
        public DateTime GetChangeDate(int OFF_Id, int DEL_Id, DateTime? originalChangedDate)
        {
            // Passes the nullable original change date through unchanged and casts the scalar
            // result straight to DateTime.
            return (DateTime)_databaseAccess.ExecuteScalar("k2_ods_get_change_date",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id,
                "OriginalChangedDate", originalChangedDate);
        }
        
        private DateTime CheckAndSetChangeDate(int OFF_Id, int DEL_Id, DateTime? originalChangedDate)
        {
            // Same parameters as GetChangeDate but calls the check-and-set procedure; it is
            // private, so only code inside this class can reach it.
            return (DateTime)_databaseAccess.ExecuteScalar("k2_ods_check_and_set_change_date",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id,
                "OriginalChangedDate", originalChangedDate);
        }

        /// <summary>
        /// Get consignment data for emission price for main shipment
        /// </summary>
        /// <param name="OFF_Id"></param>
        /// <param name="SHI_DEL_Id_Consignment"></param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Read)]
        public ConsignmentEmission GetConsignmentEmissionData(int OFF_Id, int SHI_DEL_Id_Consignment)
        {
            // The consignment's delivery id is sent to the procedure under the name
            // DEL_Id_Consignment.
            var ds = _databaseAccess.ExecuteDataSet("k2_del_get_consignment_emission_data", 
                "OFF_Id", OFF_Id,
                "DEL_Id_Consignment", SHI_DEL_Id_Consignment);
                

            // Null means the procedure found no emission data for this consignment.
            if (Util.DataSetEmpty(ds))
                return null;

            // Only the first row of the first table is read.
            var r = ds.Tables[0].Rows[0];

            // CCS_Id goes through Util.CheckForNullInteger, while both values are unboxed directly
            // to decimal and so must be present in the row.
            return new ConsignmentEmission
            {
                CCS_Id_Emission = Util.CheckForNullInteger(r["CCS_Id"]),
                SiblingsValue = (decimal)r["SiblingsValue"],
                EmissionsValue = (decimal)r["EmissionsValue"]
            };
        }
    }    
}
