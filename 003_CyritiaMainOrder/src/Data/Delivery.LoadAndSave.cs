/*
 * Loads a delivery order and the data around it, picks the earliest matching invoice, supplier
 * bill, salary or receipt row from lists already held in memory, and saves the order through a set
 * of convenience overloads. Every loader passes the record it gets from the order data source into
 * LoadWithExtraTasks, so all of them share one path. Every Save overload fills in default user,
 * change source and flags, and then forwards to a single full Save overload. The invoice-status
 * refresh and GetValidationQuestions change cached state in place: the first-invoice flag, the
 * receipt information and the worker-timer suspension.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Runtime.CompilerServices;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Logic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Microsoft.Extensions.DependencyInjection;
using Delivery = Cyritia.Main.Model.Order.Delivery;
using Tables = Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
    {

        #region Query replies

        /// <summary>
        /// Collects query replies from the consignment child orders so the parent can show them.
        /// Each child reply is changed in place: it is flagged as belonging to a sub order and
        /// re-pointed at its child's DEL_Id. The parent's own list is not changed here; the caller
        /// decides what to do with the returned list.
        /// </summary>
        private List<QueryReply> LoadQueryRepliesFromConsignmentChildren()
        {
            var childQueryReplies = new List<QueryReply>();
            //mark query replies of the subOrders as belonging to subOrders
            foreach (var childOrder in ConsignmentChildOrders)
            {
                // Called on each child before its QueryReplies are read.
                childOrder.DEL_QUS_Id_Action(true);
                foreach (var queryReply in childOrder.QueryReplies)
                {
                    queryReply.BelongsToSubOrder = true;
                    queryReply.QUR_DEL_Id = childOrder.DEL_Id;
                    // Skips a child reply when the parent already holds an unsaved sub-order reply
                    // for the same question. The check needs both replies unsaved (QUR_Id 0), so
                    // saved replies are always returned even if the question matches.
                    var alreadyAdded = QueryReplies.FirstOrDefault(q => (q.QUR_QUE_Id == queryReply.QUR_QUE_Id) && q.BelongsToSubOrder && (q.QUR_Id == 0) && (queryReply.QUR_Id == 0));
                    if (alreadyAdded == null)
                    {
                        childQueryReplies.Add(queryReply);
                    }
                }
            }
            return childQueryReplies;
        }

        #endregion Query replies

        #region First invoice

        /// <summary>
        /// Finds the earliest invoice (by INH_InvoiceDate) that matches the first non-zero id
        /// given. The ids are tried in this order: DCO, PAS, PEX, DEX, PIT. When every id is null,
        /// only invoices of the Delivery type match. If none match, null is returned. Example: two
        /// invoices share PAS_Id 7 and are dated the 5th and the 3rd; the one dated the 3rd is
        /// returned.
        /// </summary>
        public DeliveryInvoiceInformation GetFirstInvoiceInformation(int? PAS_Id, int? PEX_Id, int? DEX_Id, int? DCO_Id, int? PIT_Id)
        {
            DeliveryInvoiceInformation firstInvoice = null;
            foreach (var invoice in _invoices)
            {
                // The matched invoice for this iteration; it stays null when no branch below
                // applies.
                DeliveryInvoiceInformation collection = null;
                {
                    if (DCO_Id != null && DCO_Id != 0 && DCO_Id == invoice.INR_DCO_Id)
                    {
                        collection = invoice;
                    }
                    else if (PAS_Id != null && PAS_Id != 0 && PAS_Id == invoice.INR_PAS_Id)
                    {
                        collection = invoice;
                    }
                    else if (PEX_Id != 0 && PEX_Id == invoice.INR_PEX_Id)
                    {
                        collection = invoice;
                    }
                    else if (DEX_Id != null && DEX_Id != 0 && DEX_Id == invoice.INR_DEX_Id)
                    {
                        collection = invoice;
                    }
                    else if (PIT_Id != null && PIT_Id != 0 && PIT_Id == invoice.INR_PIT_Id)
                    {
                        collection = invoice;
                    }
                    else if (
                        PIT_Id == null &&
                        DCO_Id == null &&
                        PAS_Id == null &&
                        PEX_Id == null &&
                        DEX_Id == null &&
                        (invoice.Type == DeliveryInvoiceInformation.InvoiceInformationTypes.Delivery)
                    )
                    {
                        collection = invoice;
                    }
                }
                if (collection != null)
                {
                    if (firstInvoice == null)
                    {
                        firstInvoice = collection;
                    }
                    else if (collection.INH_InvoiceDate < firstInvoice.INH_InvoiceDate)
                    {
                        firstInvoice = collection;
                    }
                }
            }
            return firstInvoice;
        }

        #endregion First invoice

        #region First supplier bill

        /// <summary>
        /// Returns the supplier bill with the earliest SBI_BillDate for the given RCU_Id. A null
        /// RCU_Id matches every bill, and 0 returns null at once. For example, with RCU_Id 4, only
        /// bills whose RCU_Id is 4 are compared.
        /// </summary>
        public DeliverySupplierBillInformation GetFirstSupplierbillInformation(int? RCU_Id)
        {
            DeliverySupplierBillInformation firstSupplierbill = null;
            if (RCU_Id == 0) return null;
            foreach (var supplierbill in _supplierBills)
            {
                DeliverySupplierBillInformation collection = null;
                {
                    if (RCU_Id != 0 && RCU_Id == supplierbill.RCU_Id)
                    {
                        collection = supplierbill;
                    }
                    else if (RCU_Id == null)
                    {
                        collection = supplierbill;
                    }
                }
                if (collection != null)
                {

                    if (firstSupplierbill == null)
                    {
                        firstSupplierbill = collection;
                    }
                    else if (collection.SBI_BillDate < firstSupplierbill.SBI_BillDate)
                    {
                        firstSupplierbill = collection;
                    }
                }
            }
            return firstSupplierbill;
        }

        #endregion First supplier bill

        #region First salary

        /// <summary>
        /// Returns the salary row with the lowest SPI_Id for the given RCU_Id. It compares ids, not
        /// dates. A null or 0 RCU_Id returns null before the loop runs. Example: matching rows with
        /// SPI_Id 12 and 9 give the row with 9.
        /// </summary>
        public DeliverySalaryInformation GetFirstSalaryInformation(int? RCU_Id)
        {
            DeliverySalaryInformation firstSalary = null;
            if ((RCU_Id ?? 0) == 0) return null;
            foreach (var salary in _salaries)
            {
                DeliverySalaryInformation collection = null;
                {
                    if (RCU_Id != 0 && RCU_Id == salary.RCU_Id)
                    {
                        collection = salary;
                    }
                    else if (RCU_Id == null)
                    {
                        collection = salary;
                    }
                }
                if (collection != null)
                {
                    if (firstSalary == null)
                    {
                        firstSalary = collection;
                    }
                    else if (collection.SPI_Id < firstSalary.SPI_Id)
                    {
                        firstSalary = collection;
                    }
                }
            }
            return firstSalary;
        }

        #endregion First salary

        #region First receipt

        /// <summary>
        /// Returns the earliest receipt by REC_CreateDate that matches the first id in the order
        /// PAS, PEX, DEX, PIT. When all four ids are null, every receipt counts as a match. Ties
        /// keep the receipt found first.
        /// </summary>
        public DeliveryReceiptInformation GetFirstReceiptInformation(int? PAS_Id, int? PEX_Id, int? DEX_Id, int? PIT_Id)
        {
            DeliveryReceiptInformation firstReceipt = null;
            foreach (var receipt in _receipts)
            {
                DeliveryReceiptInformation collection = null;
                {
                    if (PAS_Id != 0 && PAS_Id == receipt.RRO_PAS_Id)
                    {
                        collection = receipt;
                    }
                    else if (PEX_Id != 0 && PEX_Id == receipt.RRO_PEX_Id)
                    {
                        collection = receipt;
                    }
                    else if (DEX_Id != 0 && DEX_Id == receipt.RRO_DEX_Id)
                    {
                        collection = receipt;
                    }
                    else if (PIT_Id != 0 && PIT_Id == receipt.RRO_PIT_Id)
                    {
                        collection = receipt;
                    }
                    else if (PAS_Id == null && PEX_Id == null && DEX_Id == null && PIT_Id == null)
                    {
                        collection = receipt;
                    }
                }
                if (collection != null)
                {
                    if (firstReceipt == null)
                    {
                        firstReceipt = collection;
                    }
                    else if (collection.REC_CreateDate < firstReceipt.REC_CreateDate)
                    {
                        firstReceipt = collection;
                    }
                }
            }
            return firstReceipt;
        }

        #endregion First receipt

        #region Load delivery
        /// <summary>
        /// Loads the order by office and delivery id and runs the shared post-load steps.
        /// performPendingTasks is passed through to LoadWithExtraTasks; the other load overloads
        /// leave it at that method's default.
        /// </summary>
        public bool Load(int OFF_Id, int DEL_Id, bool includeExtraData = false, bool performPendingTasks = true)
        {

            return LoadWithExtraTasks(_orderDataStructureDataSource.Load(OFF_Id, DEL_Id), performPendingTasks);

        }

        #region Load OrderDataStructure for consolidation
        /// <summary>
        /// Fills SubOrdersConsolidation with the sub orders of a combination order. The loaded flag
        /// is set before anything else, so it stays true even when the method returns false.
        /// </summary>
        public bool LoadSubOrdersConsolidation()
        {
            _subOrdersConsolidationLoaded = true;
            // A delivery that is not a combination order has no sub orders to consolidate, so the
            // list is emptied and the load counts as done.
            if (!DEL_CombinationOrder)
            {
                _subOrdersConsolidation.Clear();
                return true;
            }
            // The property pattern only matches a non-null result, so a null reply from the data
            // source falls through and returns false.
            if (_orderDataStructureDataSource.GetSubOrdersConsolidation(OFF_Id, DEL_Id) is
                { } deliverySubOrders)
            {
                var subOrders = _deliveryHelper.LoadMultiple(deliverySubOrders);
                // Updates the existing SubOrdersConsolidation list in place instead of swapping in
                // a new list.
                DataItem.UpdateList(subOrders, SubOrdersConsolidation);
                return true;
            }
            return false;

        }
        #endregion Load OrderDataStructure for consolidation
        #region Load from shipment
        /// <summary>
        /// Finds the order that owns the shipment and loads it through the same post-load path as
        /// Load.
        /// </summary>
        public bool LoadByShipmentId(int OFF_Id, int SHI_Id)
        {
            return LoadWithExtraTasks(_orderDataStructureDataSource.GetOrderByShipmentId(OFF_Id, SHI_Id));
        }
        #endregion Load from shipment

        #region Load from external id
        /// <summary>
        /// Looks up the order by the external ids for the given EDT_Id and customer GUID. The
        /// duplicate-window and trashed-order limits are passed through unchanged. The lookup's
        /// sixth argument is always passed as null here.
        /// </summary>
        public bool LoadByExternalId(int OFF_Id, int EDT_Id, string DEL_ExternalId, string DEL_ExternalSubId,
            string CUS_Guid, int? EDT_DuplicateUpdateDays = null, int? EDT_AllowUpdateOfTrashedOrderSec = null)
        {
            return LoadWithExtraTasks(_orderDataStructureDataSource.GetOrderByExternalId(OFF_Id, EDT_Id, DEL_ExternalId, DEL_ExternalSubId, CUS_Guid, null, EDT_DuplicateUpdateDays, EDT_AllowUpdateOfTrashedOrderSec));
        }
        #endregion Load from external id

        #region Load from shipment id
        /// <summary>
        /// Loads the order that owns the shipment with this external shipment id.
        /// </summary>
        public bool LoadByShipmentExternalId(int OFF_Id, string SHI_ExternalId)
        {
            return LoadWithExtraTasks(_orderDataStructureDataSource.GetOrderByShipmentExternalId(OFF_Id, SHI_ExternalId));
        }
        #endregion Load from shipment id

        #region Load from freightbill
        /// <summary>
        /// Loads the customer's order by its freight bill number. The optional day window is passed
        /// through to the lookup.
        /// </summary>
        public bool LoadByFreightBill(int OFF_Id, int CUS_Id, string DEL_FreightBill, int? EDT_DuplicateUpdateDays = null)
        {
            return LoadWithExtraTasks(_orderDataStructureDataSource.GetOrderByFreightBill(OFF_Id, CUS_Id, DEL_FreightBill, EDT_DuplicateUpdateDays));
        }
        #endregion Load from freightbill

        #region Load from package Id
        /// <summary>
        /// Loads the order that contains the given package id. The optional day window is passed
        /// through to the lookup.
        /// </summary>
        public bool LoadByPackageId(int OFF_Id, string PAC_PackageId, int? EDT_DuplicateUpdateDays = null)
        {
            return LoadWithExtraTasks(_orderDataStructureDataSource.GetOrderByPackageId(OFF_Id, PAC_PackageId, EDT_DuplicateUpdateDays));
        }
        #endregion Load from package Id
        #endregion Load delivery

        #region Reports
        /// <summary>
        /// Sets the report id fields for the freight bill, internet freight bill, checklist and
        /// package label from the reports found for this office, customer, DEL_CRE_Id and
        /// DEL_PST_Id.
        /// </summary>
        private void LoadReports()
        {
            // All four ids are reset to 0 first, so a report type with no row, or an empty
            // dataset, ends at 0 and not at a value from an earlier load.
            _REP_Id_FreightBill = 0;
            _REP_Id_FreightBillInternet = 0;
            _REP_Id_FreightBillChecklist = 0;
            _REP_Id_PackageLabel = 0;

            var reports = _orderDataStructureDataSource.GetReports(OFF_Id, DEL_CUS_Id, DEL_CRE_Id, DEL_PST_Id);
            if (!Util.DataSetNothing(reports))
            {
                //DataTables are in order created (no filters)
                foreach (DataTable table in reports.Tables)
                {
                    // When several rows across the tables share a message type, each assignment
                    // overwrites the one before, so the last row read wins. Rows of other message
                    // types are ignored.
                    foreach (DataRow row in table.Rows)
                    {
                        switch ((Tables.MET_MessageType)row["MET_Id"])
                        {
                            //Normal/condensed
                            case Tables.MET_MessageType.FreightBill:
                                _REP_Id_FreightBill = (int)row["REP_Id"];
                                break;
                            //Internet
                            case Tables.MET_MessageType.FreightBillInternet:
                                _REP_Id_FreightBillInternet = (int)row["REP_Id"];
                                break;
                            //Checklist
                            case Tables.MET_MessageType.Freightbill_text_checklist:
                                _REP_Id_FreightBillChecklist = (int)row["REP_Id"];
                                break;
                            //Package text report
                            case Tables.MET_MessageType.PackageLabel:
                                _REP_Id_PackageLabel = (int)row["REP_Id"];
                                break;
                        }
                    }
                }
            }
        }
        #endregion Reports

        #region Save delivery

        #region Save without price items

        #region Save with SystemUserType
        /// <summary>
        /// Resolves the given system user type to a user id for this office, then saves with the
        /// Application change source and the default flags.
        /// </summary>
        public bool Save(SystemUser.SystemUserType systemUser, bool savePrices, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0,
            [CallerMemberName] string callerMemberName = "")
        {
            var USR_Id = _systemUser.GetSystemUser(OFF_Id, systemUser);
            // The caller's file, line and member are joined with spaces into one string, for
            // example "Delivery.cs 42 Run", so the full Save receives where it was called from.
            return Save(USR_Id, savePrices, null, 0, (int)ExternalChangeSource.Application, false, false, false, "", null,
                callerFilePath + " " + callerLineNumber + " " + callerMemberName);

        }
        /// <summary>
        /// Same as the overload above, except that the caller chooses the change source.
        /// </summary>
        public bool Save(SystemUser.SystemUserType systemUser, bool savePrices, ExternalChangeSource source, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0,
            [CallerMemberName] string callerMemberName = "")
        {
            var USR_Id = _systemUser.GetSystemUser(OFF_Id, systemUser);
            return Save(USR_Id, savePrices, null, 0, (int)source, false, false, false, "", null, callerFilePath + " " + callerLineNumber + " " + callerMemberName);

        }
        #endregion Save with SystemUserType

        #region Save with specific user (no reply or message type)
        /// <summary>
        /// Saves as a specific user with the caller's validation choice and change source; the EDT
        /// id stays 0 and reply is off.
        /// </summary>
        public bool Save(int USR_Id, bool savePrices, bool? validate, ExternalChangeSource source, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0,
            [CallerMemberName] string callerMemberName = "")
        {
            return Save(USR_Id, savePrices, validate, 0, (int)source, false, false, false, "", null, callerFilePath + " " + callerLineNumber + " " + callerMemberName);

        }
        /// <summary>
        /// Saves the order without writing its price rows.
        /// </summary>
        public bool Save(int USR_Id, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0,
             [CallerMemberName] string callerMemberName = "")
        {
            // Passes savePrices as false and validate as null; the Application source and the
            // other defaults are the same as in the overloads above.
            return Save(USR_Id, false, null, 0, (int)ExternalChangeSource.Application, false, false, false, "", null, callerFilePath + " " + callerLineNumber + " " + callerMemberName);
        }
        /// <summary>
        /// Same defaults as the overload above, except that the caller decides whether price rows
        /// are saved.
        /// </summary>
        public bool Save(int USR_Id, bool savePrices, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0,
             [CallerMemberName] string callerMemberName = "")
        {
            return Save(USR_Id, savePrices, null, 0, (int)ExternalChangeSource.Application, false, false, false, "", null, callerFilePath + " " + callerLineNumber + " " + callerMemberName);

        }



        /// <summary>
        /// Passes clearValidation and noConsignmentUpdate through to the full Save; every other
        /// argument keeps its default.
        /// </summary>
        public bool Save(int USR_Id, bool savePrices, bool clearValidation, bool noConsignmentUpdate = false, int? callerHashcode = null, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0,
             [CallerMemberName] string callerMemberName = "")
        {
            return Save(USR_Id, savePrices, null, 0, (int)ExternalChangeSource.Application, clearValidation, noConsignmentUpdate, false, "", null, callerFilePath + " " + callerLineNumber + " " + callerMemberName);
        }
        #endregion Save with specific user (no reply or message type)
        #endregion Save without price items

        #region Save with reply, message type but without price items and validation state
        /// <summary>
        /// Save entry point for EDI transfers. It records the EDT id, the reply flag, the message
        /// type and the partner GUID, and always uses the EdiTransfer change source.
        /// </summary>
        public bool Save(int? USR_Id, bool savePrices, bool? validate, int EDT_Id, bool reply, string messagetype,
            Guid? PartnerGuid_EdiImport, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0,
            [CallerMemberName] string callerMemberName = "")
        {
            // A missing user (null or 0) is replaced by the office's ExternalMessaging system
            // user, so USR_Id.Value below always has a value.
            if (USR_Id == 0 || USR_Id == null)
            {
                USR_Id = _systemUser.GetSystemUser(OFF_Id, SystemUser.SystemUserType.ExternalMessaging);
            }
            return Save(USR_Id.Value, savePrices, validate, EDT_Id, (int)ExternalChangeSource.EdiTransfer, false, false, reply, messagetype,
                PartnerGuid_EdiImport,
                callerFilePath + " " + callerLineNumber + " " + callerMemberName);
        }
        #endregion Save with reply, message type but without price items and validation state

        #region Save with external user info but no clearValidation
        /// <summary>
        /// Lets the caller set validate and noConsignmentUpdate while clearValidation stays false.
        /// </summary>
        public bool Save(int USR_Id, bool savePrices, bool? validate, bool noConsignmentUpdate, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0,
             [CallerMemberName] string callerMemberName = "")
        {
            return Save(USR_Id, savePrices, validate, 0, (int)ExternalChangeSource.Application, false, noConsignmentUpdate, false, "", null, callerFilePath + " " + callerLineNumber + " " + callerMemberName);
        }

        #endregion Save with external user info but no clearValidation
        #endregion Save delivery

        #region Resource share total (should be 100)

        /// <summary>
        /// Adds up the sharing factors of all shipments and terminal addresses. The callers expect
        /// a total of 100. Example: shipments with 30 and 50 and an address with 20 give 100; an
        /// address with a null factor counts as 0.
        /// </summary>
        private decimal GetResourceShareTotal()
        {
            // The list is typed as object so that both Shipment and Address items can be tested by
            // type. Items of any other type add nothing.
            var shipmentsAndAddresses = new List<object>(ShipmentsAndTerminals);
            decimal resourceShareTotal = 0;
            foreach (var item in shipmentsAndAddresses)
            {
                if (item is Shipment shipment)
                {
                    resourceShareTotal += shipment.SHI_SharingFactor;
                }
                if (item is Address address)
                {
                    resourceShareTotal += address.ADR_SharingFactor ?? 0;
                }
            }
            return resourceShareTotal;
        }
        #endregion Resource share total (should be 100)

        #region Validation questions and suggested changes
        /// <summary>
        /// Applies the change that the first radio button stands for, and only for questions where
        /// that button was chosen. Question types that are not listed below make no change.
        /// </summary>
        public void ApplyChangesSuggestedByUserQuestions(List<UserQuestion> questions)
        {
            foreach (var question in questions)
            {
                if (question.FirstRadioButtonSelected)
                {
                    switch (question.QuestionType)
                    {
                        case Main.Model.UserQuestion.QuestionTypes.LockedBillingPriceItem:
                        case Main.Model.UserQuestion.QuestionTypes.LockedCostPriceItem:
                            //do nothing
                            break;

                        case Main.Model.UserQuestion.QuestionTypes.MissingMandatoryPriceItem:
                            DEL_ReadyForInvoicing = true;
                            break;

                        case Main.Model.UserQuestion.QuestionTypes.MandatoryAlreadyEnteredButNotSelected:
                        case Main.Model.UserQuestion.QuestionTypes.MandatoryNotSelected:
                        case Main.Model.UserQuestion.QuestionTypes.ConfirmDayPurchases:
                            DEL_ReadyForInvoicing = false;
                            break;

                        case Main.Model.UserQuestion.QuestionTypes.MissingWaybill:
                            DEL_NotToBeInvoiced = true;
                            break;
                        case Main.Model.UserQuestion.QuestionTypes.ZeroTariffPriceItemOnTariffBasedCustomer:
                            // Active price items that are not Cost items and have a zero standard
                            // price are set not to be invoiced.
                            var willBecomeHandCosted = PriceItems.ActiveItems.Where(p => p.PIT_PIY_Id != Tables.PIY_PriceItemType.Cost &&
                            p.PIT_Price_Standard == 0);
                            foreach (var item in willBecomeHandCosted)
                            {
                                item.PIT_Invoice = false;
                            }
                            break;

                        case Main.Model.UserQuestion.QuestionTypes.DamagedNotSaved:
                            // Damages that are new or changed are marked unchanged and not to be
                            // saved, so the save that follows skips them.
                            foreach (var damage in Damages)
                            {
                                if (damage.DAM_Id == 0 || damage.DataChanged)
                                {
                                    damage.DataChanged = false;
                                    damage.SaveToDatabase = false;
                                }
                            }
                            break;
                        case Main.Model.UserQuestion.QuestionTypes.DamagedNotSent:
                            // The same is done for delivery corrections: new or changed ones are
                            // excluded from the next save.
                            foreach (var deliveryCorrection in DeliveryCorrections)
                            {
                                if (deliveryCorrection.DCO_Id == 0 || deliveryCorrection.DataChanged)
                                {
                                    deliveryCorrection.DataChanged = false;
                                    deliveryCorrection.SaveToDatabase = false;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This method is public and will reload price items. It will not set the parent order to
        /// invoiceclosed.
        /// </summary>
        /// <returns></returns>
        public List<UserQuestion> GetValidationQuestions()
        {
            // The worker timer is suspended while the pending tasks run once with the global user,
            // so the questions are built from price items that are already up to date. The finally
            // block resumes the timer even if building the questions throws.
            try
            {
                //It is safe to not let worker timer tasks run, not all price items are present anyway, 
                //which can cause 'bad' user questions to come up, when user switches to e.g. shipments and has a hand-costed
                SuspendWorkerTimerTasks(true);
                PerformWorkerTimerTasks(_globalData.USR_Id);
                return InnerGetValidationQuestions();
            }
            finally
            {
                ResumeWorkerTimerTasks();
            }
        }

        #endregion Validation questions and suggested changes

        #region Invoice status etc.
        /// <summary>
        /// Brings the invoice status up to date from the data source. An unsaved order (DEL_Id 0)
        /// has no stored status to read, so the method returns at once.
        /// </summary>
        public void LoadMostRecentDeliveryInvoiceStatus()
        {
            if (DEL_Id == 0)
                return;

            var orderClosed = _orderDataStructureDataSource.GetDeliveryInvoiceClosed(OFF_Id, DEL_Id);
            //Check if parent order has received an update on the lastst invoice- and/or closed status
            if (orderClosed.DEL_DIS_Id == (int)Tables.DIS_DeliveryInvoiceStatus.Closed && DEL_DIS_Id != Tables.DIS_DeliveryInvoiceStatus.Closed)
            {
                DEL_DIS_Id = (Tables.DIS_DeliveryInvoiceStatus)orderClosed.DEL_DIS_Id;
                _deliveryHelper.UpdateList(orderClosed.DeliveryInvoiceInformations, Invoices, this);
                // Clearing the flag makes the first-invoice data be worked out again from the
                // refreshed invoice list; the receipt information is then reset for the same
                // reason.
                _firstInvoiceLoaded = false;
                _deliveryHelper.UpdateList(orderClosed.DeliveryReceiptInformations, Receipts, this);
                ResetReceiptInformation();
            }
        }

        #endregion Invoice status etc.
    }
}
