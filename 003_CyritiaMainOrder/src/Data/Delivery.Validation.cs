/*
 * Builds the questions and warnings a user sees before a delivery is saved, and runs the save
 * itself. InnerGetValidationQuestions works in two phases: it first collects problems that block
 * saving and returns them alone if there are any, then collects confirmations about price,
 * customer, resources, capacity, unsaved child records and freight bills. Vehicle capacity is
 * checked per vehicle by adding this delivery's measures to totals read from the server and
 * comparing them with vehicle or vehicle-type limits. SaveOrUpdateWithUserQuestions suspends
 * worker tasks, runs pending ones, refreshes invoice status, asks the questions, then updates,
 * saves or cancels, and resumes the worker tasks on every path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data {
    public partial class Delivery : OrderDataItem<Cyritia.Main.Model.Order.Delivery>, IDisposable {

        /// <summary>
        /// Returns the questions to put to the user before saving. Questions with BlocksSave set
        /// are returned on their own. Confirmations are only gathered when nothing blocks, so a
        /// user never sees warnings for an order that cannot be saved anyway.
        /// </summary>
        private List<UserQuestion> InnerGetValidationQuestions() {
            var errors = new List<UserQuestion>();

            // Blocks saving a closed invoice only for users below ReadWrite on this access object.
            // Users with that access pass here and get a non-blocking notice in the second phase
            // instead.
            if (InvoiceClosed && _cache.AccessRights.GetAccess(OFF_Id, AOB_AccessObject.ModifyInvoicedAndClosedOrders) < ACL_AccessLevel.ReadWrite) { // Ordern er afsluttet og brugeren har ikke rettigheder til at åbne sende ordrer og fakturaer
                errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.InvoiceClosedBecauseStatus, BlocksSave = true });
            }

            // Resource rules are enforced only when the setting makes resources mandatory, and
            // never for trashed deliveries or closed invoices.
            if (_settings.ResourceMandatory) {
                if (ResourceMissingShipments && !DEL_Trashed && !InvoiceClosed) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ValidationResourceMandatory, BlocksSave = true });
                }

                if (IsResourceMandatoryFromPriceItems && !DEL_Trashed && !InvoiceClosed) {
                    // Lists every active price item that has no resource but requires one, as
                    // "Code-Name" joined by ", ", for example "A1-Crane, B2-Lift". The list is
                    // appended to the terminology text.
                    var priceItemNotes = string.Join(", ", PriceItems.ActiveItems.ToList().Where(x => x.NoResource && x.PCC_ResourceMandatory).Select(x => $"{x.PCC_Code}-{x.PCC_Name}"));
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ValidationResourceMandatory, BlocksSave = true, Extra = TerminologyProvider.GetTerminology("ORD_TXT_MandatoryPriceItems") + priceItemNotes });
                }
            }

            // Unlike the checks above, this one does not depend on the mandatory-resource setting.
            if (ResourceMissingPriceItems) {
                errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ResourceMissing, BlocksSave = true });
            }

            if (IsPackageWithPodToBeRemoved) {
                errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.PackageWithPodToBeRemoved, BlocksSave = true });
            }

            // Terminology and type are applied before the early return, so blocking questions
            // reach the caller fully prepared.
            foreach (var userQuestion in errors) {
                ApplyUserQuestionTerminologyAndType(userQuestion);
            }

            // Any blocking question ends validation here; the confirmations below are skipped.
            if (errors.Count > 0) {
                return errors;
            }

            // Reaching this branch with a closed invoice means the user has the access right
            // checked above. They get only a non-blocking notice, and every later check is
            // skipped.
            if (InvoiceClosed) {
                errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.InvoiceClosedBecauseStatus });
            }
            else {

                if (ConsignmentInvoicedCredited)
                {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveConsignmentInvoicedCredited });
                }

                // Prices are checked only when the saved price is not used, or when item pricing
                // is on. SaveOrUpdateWithUserQuestions computes the same flag for Save.
                var checkPrice = !UseSavedPrice || DEL_ItemPricing;

                if (checkPrice) {
                    // True when no price has a type other than AutomaticZeroPrice. This includes
                    // an empty price list.
                    bool priceIsZeroAndItemHasNoPrice = !DeliveryPrice.Prices.Any(p => p.PRI_PPT_Id != PPT_PricePriceType.AutomaticZeroPrice);
                    bool hasDeliveryPrice = DEL_ManualPrice != null;
                    // True when at least one active item is not an ItemPriceItem. The check below
                    // negates it, so that branch needs every active item to be an ItemPriceItem,
                    // or no active items at all.
                    bool allItemsAreItemPriceItem = PriceItems.ActiveItems.Any(p => p.PIT_PIY_Id != PIY_PriceItemType.ItemPriceItem);
                    // Only invoiced, non-item-price items with a standard price of 0 count here.
                    // This query and the one below are deferred, so they run again when the text
                    // listing the items is built.
                    var activePriceItemsWithZeroSinglePrice = PriceItems.ActiveItems.Where(p => p.PIT_PIY_Id != PIY_PriceItemType.ItemPriceItem && p.PIT_Invoice && p.PIT_Price_Standard == 0);
                    var priceItemsWithZeroSinglePrice = activePriceItemsWithZeroSinglePrice.Any();
                    var activePriceItemsWithoutDeliveryPrice = PriceItems.ActiveItems.Where(p => p.PIT_PIY_Id != PIY_PriceItemType.ItemPriceItem && !p.HasDeliveryPrice);
                    var priceItemsWithoutSingelPrice = activePriceItemsWithoutDeliveryPrice.Any();
                    bool isNotItempricing = DeliveryPrice.DeliveryPrice_Customer == 0;
                    bool saverkliner = DeliveryPrice.Price_Customer == 0;

                    // The branches below are exclusive, so at most one price question is added. A
                    // missing price wins over all others.
                    if (priceIsZeroAndItemHasNoPrice) {
                        errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveNoPrice });
                    }
                    else if (DEL_ReadyForInvoicing && !DEL_NotToBeInvoiced) {
                        // Within ready-for-invoicing, each condition is tried in order and only
                        // the first match adds a question. A zero customer price with
                        // ForceNotToBeInvoicedIfZeroPrice set therefore hides the price-item
                        // suggestions.
                        if (saverkliner && this.Settings.ForceNotToBeInvoicedIfZeroPrice) {
                            errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveZeroPrice });
                        }
                        else if (priceItemsWithoutSingelPrice && this.Settings.SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice) {
                            // Wraps the affected items in parentheses, for example "(X, Y)", so
                            // the question can name them.
                            string str = "(" + string.Join(", ", activePriceItemsWithoutDeliveryPrice.Select(p => p.PCC_CodeAndName)) + ")";
                            errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSavePriceItemsNullPricePriceUnCheckReadyForInvoicing, Extra = str});
                        }
                        else if (priceItemsWithZeroSinglePrice && this.Settings.SuggestUncheckInvoiceOnPriceItemWithZeroPrice) {
                            string str = "(" + string.Join(", ", activePriceItemsWithZeroSinglePrice.Select(p => p.PCC_CodeAndName)) + ")";
                            errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSavePriceItemsZeroPriceUncheckInvoiceOnPriceItems, Extra = str });
                        }
                        else if (isNotItempricing && !allItemsAreItemPriceItem && !hasDeliveryPrice) {
                            // Fires when DeliveryPrice_Customer is 0, no manual price is set, and
                            // every active item is an ItemPriceItem or there are none.
                            errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.OrderZeroPriceNotCopletedOrReady });
                        }
                    }
                    else if (DEL_Id != 0 && !isNotItempricing && LoadedDeliveryPrice == 0 && !DEL_ReadyForInvoicing && GetReadyForInvoicingValue() && !DEL_NotToBeInvoiced) {
                        // Applies only to an already stored delivery (DEL_Id not 0) that has a
                        // customer price now but had 0 when loaded. It must not yet be marked
                        // ready, while GetReadyForInvoicingValue() says it could be, and it must
                        // not be flagged not-to-be-invoiced.
                        errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.CanBePostToday });
                    }
                }

                // An inactive customer is only questioned for new deliveries; existing ones keep
                // saving without this warning.
                if (!Customer.CUS_Active && DEL_Id == 0) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerInactive });
                }

                if (!Customer.CUS_RealCustomer) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerOnlyAddress });
                }

                if (!Customer.CUS_OrderAllowed) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerNotAllowedToOrder });
                }

                // Warns only when the office checks credit and CreditWorthy is explicitly false. A
                // null value adds no question.
                if (Office.OFF_CheckCreditForPayers) {
                    if (this.CreditWorthy != null && this.CreditWorthy == false)
                    {
                        errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerNotCreditWorthy });
                    }
                }

                // The two resource warnings exclude each other. The ready-for-invoicing case is
                // tried first, and the assignment-status case runs only when the delivery's life
                // cycle defines an assignment status.
                if (_settings.WarningMissingResource && ResourceMissing && !DEL_Trashed && DEL_ReadyForInvoicing && !InvoiceClosed) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveNoResource });
                }
                else if (_settings.WarningWhenAssignedIsMissingResource && ResourceMissing && !DEL_Trashed && PriceServiceType?.DeliveryLifeCycle?.STS_Id_Assignment != null) {
                        var assignedStatus = _cache.Statuses.GetSingle(OFF_Id, PriceServiceType.DeliveryLifeCycle.STS_Id_Assignment.Value);
                        var currentStatus = _cache.Statuses.GetSingle(OFF_Id, DEL_STS_Id);
                        // Warns once the current status has reached or passed the assignment
                        // status in STS_Order. For example, with assignment at order 3, a current
                        // status at order 3 or 5 warns and one at order 2 does not. An unknown
                        // current status adds nothing.
                        if (currentStatus != null && currentStatus.STS_Order >= assignedStatus.STS_Order) {
                            string extra = TerminologyProvider.GetTerminology("STS_Status") + @": " + currentStatus.Name;
                            errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveNoResource, Extra = extra });
                        }
                }

                // The shares of the shipments' resources must total exactly 100 percent, otherwise
                // the user must confirm.
                bool exactly100Percent = CheckIfShipmentsAddUpToHundredPercent();
                if (!exactly100Percent) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveResourceShareTotalIsNot100 }); 
                }

                bool containerBusy = CheckContainerBusyService();

                if (containerBusy) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveContainerBusy });
                }

                // Runs only when the customer defines a pattern. Regex.IsMatch succeeds if the
                // pattern matches anywhere in CPR_Name, unless the pattern itself is anchored.
                if (!string.IsNullOrEmpty(Customer.CUS_CustomerProjectRegexpValidation) &&
                    !Regex.IsMatch(CPR_Name, Customer.CUS_CustomerProjectRegexpValidation)) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerProjectFormatNotValid });
                }

                if (_settings.WarningVehicleExceedsCapacity) {
                    var vehicleExceedsCapacityReport = CheckIfVehiclesExceedCapacities();
                    if (vehicleExceedsCapacityReport.Count > 0) {
                        // Each report line names a vehicle and the exceeded dimension, one per
                        // line.
                        errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmVehicleCapacityExceeded, Extra = string.Join("\n", vehicleExceedsCapacityReport)});
                    }
                }

                // A route capacity object from the auto-dispatch factory gives the load counts per
                // (date, route) for the routes used by active shipments. Shipments without a route
                // (SHI_ROU_Id 0 or less) are left out.
                if (_settings.WarningRouteExceedsCapacity) {
                    var autoDispatch = _autoDispatchFactory.Create();
                    var routeCapacities = autoDispatch.CreateRouteCapacities();

                    var routeExceedsCapacityReport = new List<string>();

                    var shipments = Shipments.ActiveItems.Where(shi => shi.SHI_ROU_Id > 0);
                    var routeIds = shipments.Select(s => s.SHI_ROU_Id).ToList();
                    var result = routeCapacities.GetRoutesCapacities(OFF_Id, 14, DEL_OrderDate, routeIds);

                    foreach (var shi in shipments) {
                        var maxCapacity = _cache.Routes.GetSingle(OFF_Id, shi.SHI_ROU_Id).ROU_MaxCapacity;
                        var sdate = shi.SHI_ShipmentDate ?? DEL_OrderDate;
                        // A shipment without its own date uses the order date. A route is reported
                        // when its count reaches the maximum, not only when it exceeds it. A
                        // maximum of 0 or less never reports, and a (date, route) pair missing
                        // from the result is skipped. For example, count 10 with maximum 10 gives
                        // "Route 1 date: 10/10".
                        if (result.TryGetValue((sdate.ToDateTime(), shi.SHI_ROU_Id), out int val) && val >= maxCapacity && maxCapacity > 0) {
                            routeExceedsCapacityReport.Add($"{_cache.Routes.GetName(OFF_Id, shi.SHI_ROU_Id)} {sdate.ToShortDateString()}: {val}/{maxCapacity}");
                        }
                    }

                    if (routeExceedsCapacityReport.Count > 0) {
                        errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.WarningRouteExceedsCapacity, Extra = string.Join("\n", routeExceedsCapacityReport) });
                    }
                }

                // Damages that changed in memory and are not marked for deletion are not saved by
                // this save, so the user is asked. The first radio button starts unselected.
                if (Damages.Any(d => d.DataChanged && !d.Delete)) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveUnsavedChangesForDamages, FirstRadioButtonSelected = false });
                }

                // New corrections (DCO_Id 0) count as unsaved even when unchanged, as do changed
                // ones not marked for deletion.
                if (DeliveryCorrections.Any(d => d.DCO_Id == 0 || (d.DataChanged && !d.Delete))) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmSaveUnsavedChangesForCorrections, FirstRadioButtonSelected = false });
                }

                // The freight bill is checked against this customer, with this delivery's id
                // passed along, only when the duplicate warning setting is on.
                if (_settings.WarningDuplicateFreightBill && CheckFreightBillExists(DEL_CUS_Id, DEL_Id, DEL_FreightBill, 0, true)) {
                    errors.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.DuplicateFreightBillNumber, FirstRadioButtonSelected = false });
                }
            }

            // Only questions added in the second phase are in the list here, because blocking
            // questions return earlier. Each question therefore gets terminology and type once.
            foreach (var userQuestion in errors) {
                ApplyUserQuestionTerminologyAndType(userQuestion);
            }

            return errors;
        }

        /// <summary>
        /// Returns one line per vehicle and exceeded dimension across the active shipments.
        /// Shipments without a vehicle are skipped.
        /// </summary>
        private List<string> CheckIfVehiclesExceedCapacities()
        {
            var vehicleExceedsCapacityReport = new List<string>();

            var vehicleIdsWithCapacity = new HashSet<int>();
            foreach (var shipment in this.Shipments.ActiveItems)
            {
                var vehicle = shipment.Vehicle;
                // A vehicle on several shipments is checked once only, using the date of its first
                // active shipment.
                if (vehicle == null || vehicleIdsWithCapacity.Contains(vehicle.Id))
                {
                    continue;
                }

                vehicleIdsWithCapacity.Add(vehicle.Id);

                var vehicleType = _cache.VehicleTypes.GetSingle(this.OFF_Id, vehicle.VHC_VHT_Id);
                // The vehicle's own limit wins when set; otherwise its vehicle type's limit is
                // used. Each dimension falls back on its own.
                var weightMax = vehicle.VHC_Weight ?? vehicleType.VHT_Weight;
                var volumeMax = vehicle.VHC_Volume ?? vehicleType.VHT_Volume;
                var areaMax = vehicle.VHC_Area ?? vehicleType.VHT_Area;
                var loadMeterMax = vehicle.VHC_LoadMeter ?? vehicleType.VHT_LoadMeter;
                var extraDimension1Max = vehicle.VHC_ExtraDimension1 ?? vehicleType.VHT_ExtraDimension1;
                var extraDimension2Max = vehicle.VHC_ExtraDimension2 ?? vehicleType.VHT_ExtraDimension2;
                var extraDimension3Max = vehicle.VHC_ExtraDimension3 ?? vehicleType.VHT_ExtraDimension3;
                var extraDimension4Max = vehicle.VHC_ExtraDimension4 ?? vehicleType.VHT_ExtraDimension4;
                var extraDimension5Max = vehicle.VHC_ExtraDimension5 ?? vehicleType.VHT_ExtraDimension5;

                // Server totals are fetched only when at least one dimension has a limit.
                if (loadMeterMax != null || volumeMax != null || weightMax != null || areaMax != null
                    || extraDimension1Max != null || extraDimension2Max != null || extraDimension3Max != null
                    || extraDimension4Max != null || extraDimension5Max != null)
                {
                    var fromServer = this._vehicleDataSource.GetDimensionSummary(vehicle.OFF_Id, vehicle.Id,
                        shipment.SHI_ShipmentDate ?? this.DEL_OrderDate,
                        this.DEL_Id);
                    // Only the first row of the first table is read, so the dimension summary
                    // arrives as one row of totals.
                    if (!Util.DataSetEmpty(fromServer))
                    {
                        var row = fromServer.Tables[0].Rows[0];
                        // Each total is the server figure plus this delivery's in-memory
                        // calculated value. For example, 800 from the server plus 300 here gives
                        // 1100, which exceeds a weight limit of 1000.
                        var weight = Util.CheckForNullDecimal(row["DEL_CalculatedWeight"]) + this.DEL_CalculatedWeight;
                        var volume = Util.CheckForNullDecimal(row["DEL_CalculatedVolume"]) + this.DEL_CalculatedVolume;
                        var area = Util.CheckForNullDecimal(row["DEL_CalculatedArea"]) + this.DEL_CalculatedArea;
                        var loadMeter = Util.CheckForNullDecimal(row["DEL_CalculatedLoadMeter"]) +
                                        this.DEL_CalculatedLoadMeter;
                        var extraDimension1 = Util.CheckForNullDecimal(row["DEL_CalculatedExtraDimension1"]) +
                                              this.DEL_CalculatedExtraDimension1;
                        var extraDimension2 = Util.CheckForNullDecimal(row["DEL_CalculatedExtraDimension2"]) +
                                              this.DEL_CalculatedExtraDimension2;
                        var extraDimension3 = Util.CheckForNullDecimal(row["DEL_CalculatedExtraDimension3"]) +
                                              this.DEL_CalculatedExtraDimension3;
                        var extraDimension4 = Util.CheckForNullDecimal(row["DEL_CalculatedExtraDimension4"]) +
                                              this.DEL_CalculatedExtraDimension4;
                        var extraDimension5 = Util.CheckForNullDecimal(row["DEL_CalculatedExtraDimension5"]) +
                                              this.DEL_CalculatedExtraDimension5;

                        vehicleExceedsCapacityReport.AddRange(CompareDimensionsForVehicle(weight,
                            volume, area, loadMeter,
                            extraDimension1, extraDimension2, extraDimension3, extraDimension4, extraDimension5, weightMax, volumeMax, areaMax,
                            loadMeterMax, extraDimension1Max, extraDimension2Max, extraDimension3Max, extraDimension4Max, extraDimension5Max, vehicle.CodeAndName));
                    }
                }
            }

            return vehicleExceedsCapacityReport;
        }

        /// <summary>
        /// Compares each total with its limit and adds "vehicle - dimension" for every one
        /// exceeded. Because the values are nullable decimals, a null total or a null limit makes
        /// the comparison false, so a dimension without a limit is never reported.
        /// </summary>
        private List<string> CompareDimensionsForVehicle(decimal? weight, decimal? volume, decimal? area,
            decimal? loadMeter, decimal? extraDimension1, decimal? extraDimension2, decimal? extraDimension3,
            decimal? extraDimension4, decimal? extraDimension5, decimal? weightMax,
            decimal? volumeMax, decimal? areaMax, decimal? loadMeterMax, decimal? extraDimension1Max,
            decimal? extraDimension2Max, decimal? extraDimension3Max, decimal? extraDimension4Max, 
            decimal? extraDimension5Max, string vehicleName)
        {
            var result = new List<string>();

            // The office supplies the display names of the five extra dimensions, since these have
            // no fixed terminology keys.
            var office = _cache.Offices.GetSingle(OFF_Id);

            // Equal values pass; only a strictly greater total is reported. For example, 1000
            // against a limit of 1000 adds nothing.
            if (weight > weightMax)
            {
                result.Add(vehicleName + " - " + TerminologyProvider.GetTerminology("COMMON_Weight"));
            }

            if (volume > volumeMax)
            {
                result.Add(vehicleName + " - " + TerminologyProvider.GetTerminology("COMMON_Volume"));
            }

            if (area > areaMax)
            {
                result.Add(vehicleName + " - " + TerminologyProvider.GetTerminology("COMMON_Area"));
            }

            if (loadMeter > loadMeterMax)
            {
                result.Add(vehicleName + " - " + TerminologyProvider.GetTerminology("COMMON_LoadMeter"));
            }

            if (extraDimension1 > extraDimension1Max)
            {
                result.Add(vehicleName + " - " + office.OFF_ExtraDimension1Name);
            }
            if (extraDimension2 > extraDimension2Max)
            {
                result.Add(vehicleName + " - " + office.OFF_ExtraDimension2Name);
            }
            if (extraDimension3 > extraDimension3Max)
            {
                result.Add(vehicleName + " - " + office.OFF_ExtraDimension3Name);
            }
            if (extraDimension4 > extraDimension4Max)
            {
                result.Add(vehicleName + " - " + office.OFF_ExtraDimension4Name);
            }
            if (extraDimension5 > extraDimension5Max)
            {
                result.Add(vehicleName + " - " + office.OFF_ExtraDimension5Name);
            }
            
            return result;
        }

        /// <summary>
        /// Asks the validation questions if requested, then saves. Returns Canceled when the user
        /// declines or lacks rights on a closed invoice, Success or Failure from the update or
        /// save, and always resumes worker tasks afterwards.
        /// </summary>
        public SaveStatus SaveOrUpdateWithUserQuestions(int USR_Id, bool validateAndAskQuestions,
            int? callerHashCode = null, bool noConsignmentUpdate = false) {
            try {
                // Worker tasks are suspended so they cannot run during validation and save, and
                // the finally block resumes them.
                SuspendWorkerTimerTasks(true);
                AdjustTimesInProgress = false;

                // Pending worker tasks run now, so their results are in place before validation
                // reads the order.
                PerformWorkerTimerTasks(_globalData.USR_Id); // Run the user asynch tasks immediately

                // The invoice status changes for searched objects when saving it a lot. So just pick it from the database instead of cache
                LoadMostRecentDeliveryInvoiceStatus(); 

                // With validation off, no questions are asked and the order goes straight to the
                // closed-invoice check and save.
                if (validateAndAskQuestions) {
                    var errors = InnerGetValidationQuestions();
                    // OnUserQuestion returns false when the user declines, and the save is then
                    // canceled without changes. On true, the suggestions tied to the answered
                    // questions are applied before saving.
                    bool res = OnUserQuestion(errors);
                    if (res) {
                        ApplyChangesSuggestedByUserQuestions(errors);
                    }
                    else {
                        return SaveStatus.Canceled;
                    }
                }

                // A closed invoice is never written through Save. Users with ReadWrite go through
                // UpdateOrder with the current user id; others get the closed notice and the save
                // is canceled.
                if (InvoiceClosed) {
                    if (this._cache.AccessRights.GetAccess(OFF_Id, AOB_AccessObject.ModifyInvoicedAndClosedOrders) >= ACL_AccessLevel.ReadWrite) {

                        if (UpdateOrder(_globalData.USR_Id, callerHashCode)) {
                            return SaveStatus.Success;
                        }
                        return SaveStatus.Failure;
                    }
                    OnUserQuestion(Main.Model.UserQuestion.QuestionTypes.InvoiceClosedBecauseStatus, "");
                    return SaveStatus.Canceled;
                }

                // Same price-check rule as in validation, computed again because the answers to
                // the questions may have changed the order.
                bool checkPrice = !UseSavedPrice || DEL_ItemPricing;

                // The caller's user id is passed to Save here, while the closed-invoice path above
                // uses the id from _globalData.
                if (Save(USR_Id, checkPrice, true, noConsignmentUpdate, callerHashCode)) {
                    return SaveStatus.Success;
                }
                return SaveStatus.Failure;
            } finally {
                ResumeWorkerTimerTasks();
            }
        }
    }
}
