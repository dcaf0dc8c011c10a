/*
 * Handles a shipment's change detection, its resource crediting units, its membership in a
 * consignment, and the sharing of consignment income, cost and emission among the shipments in
 * that consignment. Adding the shipment to a dispatching consignment, or releasing it, sets
 * SHI_DEL_Id_Consignment, moves crediting statuses between open and waiting-for-consignment, and
 * refreshes the owning Delivery's header and invoice status. CalculateIndirectIncomeAndCost loads
 * sibling data once per consignment id and gets each member's split value from
 * GetConsignmentSplitValue. It then shares the amounts through ShareAmounts, rounds them with
 * RoundShares so the parts add up to the rounded total, and takes this shipment's part with
 * GetShare. DistributeIndirectIncomeAndCostToResourceCreditingUnits then passes that part on to
 * the crediting units. CalculateIndirectEmission uses the same split values to give this shipment
 * its fraction of the consignment's emission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.ResourceCrediting;
using Cyritia.Main.Utility;
using ConsignmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentType;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Delivery and consignment common shipment
    /// </summary>
    public partial class Shipment : OrderDataItem<Model.Order.Shipment>, IComparable, IComparable<Shipment>
    {
        /// <summary>
        /// Reports whether this shipment, its two addresses or its extra resources have pending
        /// model changes. The result's Shipment flag is set when any of the listed properties
        /// changed. Properties outside the list, such as SHI_STY_Id or SHI_TRA_Id, don't set it by
        /// themselves.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            SyncChanges res = new SyncChanges();
            List<ModelDataChange> changes = _model.GetChanges<Model.Order.Shipment>();

            foreach (ModelDataChange mdc in changes)
            {
                switch (mdc.Name)
                {
                    case nameof(SHI_ADR_Id_From):
                    case nameof(SHI_NoFuelExtra):
                    case nameof(SHI_OdometerEnd):
                    case nameof(SHI_TimeMinutes):
                    case nameof(SHI_ADR_Id_To):
                    case nameof(SHI_AreaWeight):
                    case nameof(SHI_DistanceKM):
                    case nameof(SHI_ValidOrder):
                    case nameof(SHI_CalculatedCustomerDistanceKM):
                    case nameof(SHI_CalculatedCustomerTimeMinutes):
                    case nameof(SHI_CalculatedDistanceKM):
                    case nameof(SHI_EarliestDeliveryDateTime):
                    case nameof(SHI_CalculatedTimeMinutes):
                    case nameof(SHI_ExtraDimension1Weight):
                    case nameof(SHI_ExtraDimension2Weight):
                    case nameof(SHI_ExtraDimension3Weight):
                    case nameof(SHI_ExtraDimension4Weight):
                    case nameof(SHI_ExtraDimension5Weight):
                    case nameof(SHI_CustomerDistanceKM):
                    case nameof(SHI_EarliestPickupDateTime):
                    case nameof(SHI_LatestDeliveryDateTime):
                    case nameof(SHI_DEL_Id_Consignment):
                    case nameof(SHI_CustomerTimeMinutes):
                    case nameof(SHI_EMP_Id):
                    case nameof(SHI_SCO_Id):
                    case nameof(SHI_VHC_Id):
                    case nameof(SHI_WSE_Id):
                    case nameof(SHI_FuelUsageEnd):
                    case nameof(SHI_ShipmentDate):
                    case nameof(SHI_VolumeWeight):
                    case nameof(SHI_FuelUsageStart):
                    case nameof(SHI_VHC_Id_Trailer):
                    case nameof(SHI_NotToBeCredited):
                    case nameof(SHI_LoadMeterWeight):
                    case nameof(SHI_NoCurrencyExtra):
                    case nameof(SHI_OFF_Id_Resource):
                    case nameof(SHI_LatestPickupDateTime):
                    case nameof(SHI_OdometerStart):
                    case nameof(SHI_Order):
                    case nameof(SHI_TripCost):
                    case nameof(SHI_Trashed):
                        res.Shipment = true;
                        break;
                }
            }

            // Addresses are only merged when they have been loaded; a null address contributes
            // nothing.
            if (_addressFrom != null)
            {
                res.Include(_addressFrom.CheckChanges());
            }

            if (_addressTo != null)
            {
                res.Include(_addressTo.CheckChanges());
            }

            // Each extra resource reports its own changes, and Include merges them into the same
            // result.
            foreach (ShipmentExtraResource extraRes in _extraResources)
            {
                res.Include(extraRes.CheckChanges());
            }

            return res;
        }

        /// <summary>
        /// Copies the shipment's current office, employee, vehicle, subcontractor and SHI_WSE_Id
        /// values onto its crediting units. It skips units whose resource was edited by hand, units
        /// marked for deletion, locked units, and any unit that isn't of internal resource type.
        /// </summary>
        public void PropagateResourceToCreditUnits()
        {
            foreach (ResourceCreditingUnit resCreditUnit in _resourceCreditingUnits)
            {
                if (!resCreditUnit.RCU_ManualEditResource && !resCreditUnit.Delete && !resCreditUnit.Locked &&
                    resCreditUnit.RCU_RCT_Id == (int)RCT_ResourceCreditingUnitType.InternalResource)
                {
                    resCreditUnit.SetResource(SHI_OFF_Id_Resource, SHI_EMP_Id, SHI_VHC_Id, SHI_SCO_Id, SHI_WSE_Id);
                }
            }
        }

        /// <summary>
        /// Unlike PropagateResourceToCreditUnits, this clears the resource on every crediting unit,
        /// including locked or manually edited ones.
        /// </summary>
        public void ClearResourceCreditingUnitResources()
        {
            foreach (ResourceCreditingUnit resCreditUnit in _resourceCreditingUnits)
            {
                resCreditUnit.ClearResource();
            }
        }

        public void UpdateResourceCreditingUnits(bool preventEvents = false)
        {
            // A new manager is created for each call. When it reports failure, the update is
            // treated as a save error and no property change is raised.
            var manager = _resourceCreditingUnitManagerFactory.Create();
            if (!manager.UpdateResourceCreditingUnits(this))
            {
                throw new ErrorSavingException(false, "UpdateResourceCreditingUnits");
            }
            OnPropertyChanged(nameof(ResourceCreditingUnits));
        }

        /// <summary>
        /// A shipment whose crediting has reached CreditedOpen or CreditedClosed counts as not
        /// deletable; StoreManualInputToCache also uses this to skip credited shipments.
        /// </summary>
        public bool CanBeDeleted => ProgressStatus != ProgressStatuses.CreditedOpen &&
                                    ProgressStatus != ProgressStatuses.CreditedClosed;

        /// <summary>
        /// Restores manual sharing and price input from the owning delivery's ManualInputCache;
        /// without a delivery or a cache entry nothing changes.
        /// </summary>
        public void GetManualInputFromCache()
        {
            ManualInputCache.ShipmentData itemShipmentCache = null;
            if (Delivery != null)
            {
                itemShipmentCache = Delivery.ManualInputCache.GetShipmentSharing(this);
            }
            if (itemShipmentCache != null)
            {
                // The cached sharing factor is only applied when it was a manual edit, while the
                // manual-edit flag and the manual price are copied from any entry found.
                if (itemShipmentCache.ManualEdit)
                {
                    SHI_SharingFactor = itemShipmentCache.SharingFactor;
                }
                SHI_SharingFactorManualEdit = itemShipmentCache.ManualEdit;
                SHI_ManualPrice = itemShipmentCache.ManualPrice;
            }
        }

        /// <summary>
        /// Stores this shipment's sharing, status and resources in the delivery's manual input
        /// cache, the counterpart of GetManualInputFromCache.
        /// </summary>
        public void StoreManualInputToCache()
        {
            // Trashed or credited shipments are left out of the cache.
            if (SHI_Trashed || !CanBeDeleted)
            {
                return;
            }

            if (Delivery == null)
            {
                return;
            }

            Delivery.ManualInputCache.StoreShipmentSharing(this);
            Delivery.ManualInputCache.StoreStatusSharingAndResources(this);
        }

        public void SetShipmentTypeBasedOnAddresses()
        {
            SHI_STY_Id = GetShipmentTypeBasedOnAddresses();
        }

        /// <summary>
        /// Derives the type from the hub ids of the two addresses, where 0 means the address has no
        /// hub. Trashed shipments or missing addresses give PointToPoint.
        /// </summary>
        public STY_ShipmentType GetShipmentTypeBasedOnAddresses()
        {
            if (SHI_Trashed || _addressFrom == null || _addressTo == null)
            {
                return STY_ShipmentType.PointToPoint;
            }

            switch (_addressFrom.ADR_HUB_Id)
            {
                // No hub at the start and a hub at the end is a pickup into the hub; no hub at
                // either end is point to point.
                case 0 when _addressTo.ADR_HUB_Id != 0:
                    return STY_ShipmentType.Pickup;
                case 0 when _addressTo.ADR_HUB_Id == 0:
                    return STY_ShipmentType.PointToPoint;
                default:
                    {
                        // A start hub gives Delivery when the end has no hub, and LineHaul when
                        // both ends are hubs.
                        if (_addressFrom.ADR_HUB_Id != 0)
                        {
                            switch (_addressTo.ADR_HUB_Id)
                            {
                                case 0:
                                    return STY_ShipmentType.Delivery;
                                default:
                                    return STY_ShipmentType.LineHaul;
                            }
                        }
                    }
                    break;
            }

            return STY_ShipmentType.Undefined;
        }

        /// <summary>
        /// Compares the calculated times with the current ones, treating null as 0, so null against
        /// 0 counts as equal. A difference queues a duration-time change on the delivery before the
        /// calculated values are updated.
        /// </summary>
        internal void CalculateTimes()
        {
            if (Delivery != null)
            {
                // This check must run before the copy below, because afterwards the calculated and
                // current values are always equal.
                if (SHI_CalculatedCustomerTimeMinutes.GetValueOrDefault() !=
                    SHI_CustomerTimeMinutes.GetValueOrDefault() ||
                    SHI_CalculatedTimeMinutes.GetValueOrDefault() != SHI_TimeMinutes.GetValueOrDefault())
                {
                    Delivery.AddPendingWorkerTimerTaskTypesChange(Delivery.PendingWorkerTimerTaskTypes.DurationTime);
                }
            }

            //Non-model logic.
            SHI_CalculatedCustomerTimeMinutes = SHI_CustomerTimeMinutes;
            SHI_CalculatedTimeMinutes = SHI_TimeMinutes;
        }

        /// <summary>
        /// Moves the set dates of the four time windows by days when the order date moved, if the
        /// office copies the order date to the addresses; the time types are kept.
        /// </summary>
        internal void AdjustTimes(int days, bool copyOrderDateToAddresses)
        {
            // Nothing moves when addresses don't follow the order date or the shift is zero days.
            if (!copyOrderDateToAddresses || days == 0)
                return;
            var mode = ApplyTimeTypeMode;
            // The previous mode is saved and restored so the caller's setting survives the four
            // assignments.
            ApplyTimeTypeMode = ApplyTimeTypeModes.KeepPrevious;
            // A null date stays null; only set dates are shifted.
            EarliestPickupDate = EarliestPickupDate?.PlusDays(days);
            LatestPickupDate = LatestPickupDate?.PlusDays(days);
            EarliestDeliveryDate = EarliestDeliveryDate?.PlusDays(days);
            LatestDeliveryDate = LatestDeliveryDate?.PlusDays(days);
            ApplyTimeTypeMode = mode;
        }

        /// <summary>
        /// Sets the leg's trail from its two stops, as the delivery does for the whole order.
        /// </summary>
        public void AutoUpdateTrail()
        {
            // The trail is left unchanged when the shipment has no delivery or lacks either stop.
            if (Delivery == null || AddressFrom == null || AddressTo == null)
                return;
            SHI_TRA_Id = Delivery.GetAutoTrail(AddressFrom, AddressTo);
        }

        /// <summary>
        /// Joins this shipment to a saved consignment, returning false without changes when the
        /// owning delivery has DEL_CNT_Id set. Otherwise it records the consignment and updates the
        /// cached consignment information. For credit consignments, it also holds crediting until
        /// the consignment is credited.
        /// </summary>
        public bool AddToConsignment(Delivery consignment)
        {
            // Open, statistics and absence statuses, plus status 8, become
            // waiting-for-consignment; all other statuses are kept.
            int CalculateConsignmentRCS_Id(int RCS_Id)
            {
                switch (RCS_Id)
                {
                    case (int)RCS_ResourceCreditingStatus.ResourceCreditingOpen:
                    case (int)RCS_ResourceCreditingStatus.ResourceCreditingStatistics:
                    case (int)RCS_ResourceCreditingStatus.ResourceCreditingAbsence:
                    case 8:
                        return (int)RCS_ResourceCreditingStatus.ResourceCreditingWaitingForConsignment;

                    default:
                        return RCS_Id;
                }
            }

            // The consignment's DEL_Id is stored on the shipment, so an unsaved consignment with
            // id 0 is rejected.
            if (consignment.DEL_Id == 0)
            {
                throw new ArgumentException("Consignment must be saved before adding shipments to it.");
            }

            if (Delivery.DEL_CNT_Id != 0)
            {
                return false;
            }

            SHI_DEL_Id_Consignment = consignment.DEL_Id;

            // The delivery keeps one information entry per consignment id; an existing entry is
            // refreshed instead of being added again.
            if (Delivery.ConsignmentInformations.TryGetValue(consignment.DEL_Id, out var consignmentInfo))
            {
                consignmentInfo.UpdateInformation(consignment);
            }
            else
            {
                Delivery.ConsignmentInformations.TryAdd(consignment.DEL_Id, _consignmentInformationFactory.Create(consignment));
            }

            if (consignment.DEL_CreditConsignment)
            {
                foreach (ResourceCreditingUnit resourceCreditingUnit in ResourceCreditingUnits)
                {
                    resourceCreditingUnit.RCU_RCS_Id = CalculateConsignmentRCS_Id(resourceCreditingUnit.RCU_RCS_Id);
                }

                // Toll price items of this shipment get their credit status recalculated only when
                // the price service type summarises toll distance by rule.
                if (Delivery.PriceServiceType?.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.Rule)
                {
                    foreach (PriceItem priceItem in (Delivery.PriceItems.Where(p => p.TollArticle && p.Shipment == this)))
                    {
                        priceItem.SetCreditStatus();
                    }
                }
            }

            // Update consignment mode from "Empty/Internet order"/"General order" to "Consignment" when shipments are added 
            // to consignment
            Delivery.RefreshHeaderText();
            Delivery.UpdateInvoiceStatus();
            // The consignment's emission estimate is recalculated because its set of shipments
            // changed.
            consignment.CalculateEmissionEstimate();

            return true;
        }

        /// <summary>
        /// Resolved lazily and cached in _consignmentType. It is looked up first in the delivery's
        /// consignment information, otherwise by loading the consignment delivery and finding its
        /// type by DEL_CNT_Id.
        /// </summary>
        public ConsignmentType DispatchingConsignmentType
        {
            get
            {
                if (IsDispatchingConsigned && _consignmentType == null)
                {
                    if (Delivery.ConsignmentInformations.TryGetValue(SHI_DEL_Id_Consignment, out var consignment))
                    {
                        _consignmentType = consignment.ConsignmentType;
                    }
                    else
                    {
                        // The loaded delivery is disposed after the type lookup; only the type is
                        // kept.
                        using (var delivery = _dataOrderDeliveryFactory.Create())
                        {
                            delivery.Load(OFF_Id, SHI_DEL_Id_Consignment, false, true);
                            _consignmentType = _cache.ConsignmentTypes.GetSingle(OFF_Id, delivery.DEL_CNT_Id, true);
                        }
                    }
                }

                // Stays null when the shipment isn't dispatching-consigned, and is looked up again
                // on the next read while it remains null.
                return _consignmentType;
            }
        }

        /// <summary>
        /// Returns false when the owning delivery has DEL_CNT_Id set. Otherwise it sets only the
        /// statistics consignment id; unlike AddToConsignment, crediting statuses and price items
        /// are untouched.
        /// </summary>
        public bool AddToStatisicsConsignment(Delivery consignment)
        {
            if (Delivery.DEL_CNT_Id != 0)
            {
                return false;
            }

            SHI_DEL_Id_StatisticsConsignment = consignment.DEL_Id;
            Delivery.RefreshHeaderText();

            return true;
        }

        /// <summary>
        /// Detaches the shipment from its dispatching consignment and undoes the crediting changes
        /// made by AddToConsignment.
        /// </summary>
        public void ReleaseShipmentFromDispatchingConsignment()
        {
            // When the parent's consignment type asks for it, resources are cleared and the status
            // goes back to the start status of the delivery life cycle.
            // ResetStatusAndResourceDueToUnconsign records that this happened.
            if (Delivery.ChildConsignmentParent.ConsignmentType.CNT_ResetStatusOnUnconsign)
            {
                SetResource(0, 0, 0, 0, 0, UpdateAddServiceResourceModes.IfNotManuallyChanged);

                SHI_STS_Id = Delivery.PriceServiceType.DeliveryLifeCycle.DLC_STS_Id_Start;
                ResetStatusAndResourceDueToUnconsign = true;
            }
            
            SHI_DEL_Id_Consignment = 0;

            // Units held as waiting-for-consignment become open again; other statuses are kept.
            foreach (ResourceCreditingUnit resourceCreditingUnit in ResourceCreditingUnits)
            {
                if (resourceCreditingUnit.RCU_RCS_Id == (int)RCS_ResourceCreditingStatus.ResourceCreditingWaitingForConsignment)
                {
                    resourceCreditingUnit.RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.ResourceCreditingOpen;
                }
            }

            foreach (PriceItem priceItem in Delivery.PriceItems.Where(p => p.TollArticle && p.Shipment == this))
            {
                // A toll price item's crediting unit is only reopened when neither its resource
                // nor the fixed price was edited by hand, and the price item itself is waiting for
                // consignment.
                if (priceItem.ResourceCreditingUnit != null &&
                    !priceItem.ResourceCreditingUnit.RCU_ManualEditResource && !priceItem.PIT_ManualEditFixedPrice &&
                    priceItem.PIT_RCS_Id == (int)RCS_ResourceCreditingStatus.ResourceCreditingWaitingForConsignment)
                {
                    priceItem.ResourceCreditingUnit.RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.ResourceCreditingOpen;
                }
            }

            Delivery.UpdateInvoiceStatus();
            Delivery.RefreshHeaderText();
            // Clears the cached type so DispatchingConsignmentType resolves it again.
            _consignmentType = null;
        }

        public void ReleaseShipmentFromStatisticsConsignment()
        {
            SHI_DEL_Id_StatisticsConsignment = 0;
            Delivery.RefreshHeaderText();
        }

        public bool UpdateShipmentAssignResourceHint // Prompt user with question when "ResourcesMatchingOrderedTimespan"
        {
            get
            {
                // True when a vehicle or employee is set and differs from the loaded value. It is
                // also true when resources are set on a valid order that is under internet order
                // validation without update, or that has just become valid.
                if ((SHI_VHC_Id != 0 && _origSHI_VHC_Id != SHI_VHC_Id) ||
                    (SHI_EMP_Id != 0 && _origSHI_EMP_Id != SHI_EMP_Id) ||
                   ((SHI_EMP_Id != 0 || SHI_VHC_Id != 0) && Delivery.DEL_ValidOrder &&
                    Delivery.ValidateInternetOrder && !Delivery.ValidateInternetOrderUpdate) ||
                   ((SHI_EMP_Id != 0 || SHI_VHC_Id != 0) && Delivery.DEL_ValidOrder && 
                    !Delivery._origDEL_ValidOrder))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Compares only SHI_SCO_Id with its loaded value.
        /// </summary>
        public bool SyncResourceChanged => _origSHI_SCO_Id != SHI_SCO_Id;

        /// <summary>
        /// Sends one revoke message for the loaded resources that were replaced. When both employee
        /// and vehicle changed away from a nonzero value, they are revoked together; otherwise only
        /// the one that changed is sent, with 0 for the other.
        /// </summary>
        public void RevokeOldResources()
        {
            if (_origSHI_VHC_Id != 0 && _origSHI_VHC_Id != SHI_VHC_Id &&
                _origSHI_EMP_Id != 0 && _origSHI_EMP_Id != SHI_EMP_Id)
            {
                // The loaded resource office is passed, since the revoke concerns the previous
                // assignment.
                _driverMessageAction.RevokeShipment(OFF_Id, SHI_Id, _origSHI_OFF_Id_Resource, _origSHI_EMP_Id,
                    _origSHI_VHC_Id);
            }
            else if (_origSHI_VHC_Id != 0 && _origSHI_VHC_Id != SHI_VHC_Id)
            {
                _driverMessageAction.RevokeShipment(OFF_Id, SHI_Id, _origSHI_OFF_Id_Resource, 0, _origSHI_VHC_Id);
            }
            else if (_origSHI_EMP_Id != 0 && _origSHI_EMP_Id != SHI_EMP_Id)
            {
                _driverMessageAction.RevokeShipment(OFF_Id, SHI_Id, _origSHI_OFF_Id_Resource, _origSHI_EMP_Id, 0);
            }
        }

        /// <summary>
        /// Run through the child summaries and add results to shipment before returning.
        /// </summary>
        public void CalculateIncomeAndCost()
        {
            // Clear all summarisings:
            foreach (ResourceCreditingUnit rcu in Delivery.ActiveResourceCreditingUnits)
            {
                // Also the fixed price income is from the shipment:
                if (rcu.Shipment == this || rcu.PriceItem != null || rcu.AddService != null
                    && (rcu.AddService.PAS_SHI_Id != 0 && rcu.AddService.PAS_SHI_Id == SHI_Id
                        || rcu.AddService.Shipment != null && rcu.AddService.Shipment == this))
                {
                    // Because && binds tighter than ||, a unit reaches here in three cases: it
                    // belongs to this shipment, it has any price item, or its add service refers
                    // to this shipment by id or by reference.
                    rcu.ClearSummaries();
                }
            }

            //First income and then cost:
            CalculateIncomeRCU();
            CalculateCostRCU();

            //Summarize
            SummarizeIncomeAndCostFromRCU();

            // Observability: ResourcePriceObjects for bindings
            OnPropertyChanged(nameof(ResourcePriceObjects));
        }

        /// <summary>
        /// Resets all crediting unit summaries of this shipment. It also zeroes the shipment's
        /// direct, indirect, internal and resource value totals and the cost extras.
        /// </summary>
        internal void ClearIncomeAndCost()
        {
            // Clear all summarisings:
            foreach (ResourceCreditingUnit rcu in ResourceCreditingUnits)
            {
                rcu.ClearSummaries();
            }
            SHI_Income = 0;
            SHI_IndirectIncome = 0;
            SHI_InternalIndirectIncome = 0;
            SHI_Cost = 0;
            SHI_IndirectCost = 0;
            CostFuelExtra = 0;
            CostExtras = 0;
            CostExtrasFuelExtra = 0;
            SHI_InternalIndirectCost = 0;

            SHI_ResourceValue = 0;
            SHI_InternalIndirectResourceValue = 0;
        }

        /// <summary>
        /// Computes this shipment's share of its dispatching consignment's income and cost and
        /// passes it to the crediting units. A shipment on a consignment order itself returns at
        /// once, keeping its current indirect values and skipping the distribution.
        /// </summary>
        internal void CalculateIndirectIncomeAndCost()
        {

            if (Delivery.IsConsignment)
            {
                return;
            }

            int consignmentId = SHI_DEL_Id_Consignment;

            if (consignmentId != 0)
            {
                // either invoke consignment data from database or repopulate the income and cost information for the
                // new consignment (removing existing ones)

                if (_consignmentDataFromDEL_Id != consignmentId)
                {
                    // Sibling data is loaded only when the consignment id differs from the one
                    // last loaded. The first entry is read as the consignment's own type, income
                    // and cost and then removed. The list therefore expects at least one entry,
                    // and afterwards holds only the other shipments.
                    _consignmentSiblings.Clear();
                    _consignmentSiblings.AddRange(_orderDataStructureDataSource.GetConsignmentSiblingsData(OFF_Id, consignmentId, SHI_DEL_Id));
                    _consignmentCNT_Id = _consignmentSiblings[0].CNT_Id;
                    _consignmentIncomes = _consignmentSiblings[0].Income;
                    _consignmentCosts = _consignmentSiblings[0].Cost;
                    _consignmentSiblings.RemoveAt(0);
                    _consignmentDataFromDEL_Id = consignmentId;
                }

                var consignmentType = _cache.ConsignmentTypes.GetSingle(OFF_Id, _consignmentCNT_Id, true);
                // The consignment type's split rule decides which measure of this shipment is
                // compared with the siblings; a missing type throws.
                decimal mySplitValue = GetConsignmentSplitValue(consignmentType?.CNT_CCS_Id ?? throw new InvalidOperationException());
                decimal siblingsSplitValue = _consignmentSiblings.Sum(c => c.SiblingValue);
                decimal totalSplitValue = siblingsSplitValue + mySplitValue;

                decimal minimumCost = consignmentType.CNT_MinimumCost.GetValueOrDefault();

                // The members list holds every sibling plus this shipment under SHI_Id, each with
                // its split value.
                List<(int, decimal)> siblings =
                    new List<(int, decimal)>(_consignmentSiblings.Select(sibling => (sibling.Id, sibling.SiblingValue)))
                    {
                        (SHI_Id, mySplitValue)
                    };

                int numberOfShipments = siblings.Count;
                List<(int, decimal)> sharingFactors = siblings;
                decimal totalSharingFactor = totalSplitValue;
                // When a positive minimum cost times the member count covers the consignment cost,
                // income is shared evenly instead of by split value. For example, 3 shipments with
                // a minimum of 100 and a cost of 250 give 300 >= 250, so an income of 90 becomes
                // 30 each.
                if (minimumCost > 0 && numberOfShipments * minimumCost >= _consignmentCosts)
                {
                    sharingFactors = new List<(int, decimal)>(siblings.Select(member => (member.Item1, 1M)));
                    totalSharingFactor = numberOfShipments;
                }

                int numberOfDecimals = Delivery.CurrencyNumberOfDecimals;

                var sharedIncomes = new List<(int, decimal)>();
                foreach (var member in sharingFactors)
                {
                    var share = 0M;
                    // A zero total factor, such as when all split values are zero, gives every
                    // member a share of 0 rather than dividing by zero.
                    if (totalSharingFactor != 0)
                    {
                        share = _consignmentIncomes * member.Item2 / totalSharingFactor;
                    }
                    sharedIncomes.Add((member.Item1, share));
                }

                SHI_IndirectIncome = GetShare( RoundShares( sharedIncomes, numberOfDecimals), SHI_Id);
                // Cost is shared through ShareAmounts by the original split values together with
                // the minimum cost, not by the even factors chosen above for income.
                SHI_IndirectCost = GetShare(RoundShares(ShareAmounts(_consignmentCosts, siblings, minimumCost), numberOfDecimals), SHI_Id);
            }
            else
            {
                // Without a consignment, indirect values are reset so stale shares don't remain.
                SHI_IndirectIncome = 0;
                SHI_IndirectCost = 0;
            }

            // Now run through the Resource credit units and get indirect information:

            DistributeIndirectIncomeAndCostToResourceCreditingUnits();
        }

        /// <summary>
        /// Each internal resource unit gets the shipment's indirect income and cost scaled by its
        /// credit part. With indirect income 200 and a credit part of 0.25, the unit gets 50. Other
        /// unit types are left as they are.
        /// </summary>
        internal void DistributeIndirectIncomeAndCostToResourceCreditingUnits()
        {

            // ToArray takes a snapshot of the units before values are assigned.
            foreach (var credit in ResourceCreditingUnits.ToArray())
            {
                if (credit.RCU_RCT_Id == (int)RCT_ResourceCreditingUnitType.InternalResource)
                {
                    credit.RCU_IndirectIncome = SHI_IndirectIncome * credit.RCU_CreditPart;
                    credit.RCU_IndirectCost = SHI_IndirectCost * credit.RCU_CreditPart;
                }
            }
        }

        /// <summary>
        /// Returns this shipment's part of its consignment's emission in grams, rounded to 2
        /// decimals, and fills components with the figures shown to explain it. Null means no part
        /// applies.
        /// </summary>
        internal decimal? CalculateIndirectEmission(bool load, out List<Delivery.EmissionCalculationComponent> components)
        {
            components = new List<Delivery.EmissionCalculationComponent>();
            // No emission share is computed while loading, and components is then left empty.
            if (load)
            {
                return null;
            }

            if (Delivery.IsConsignment)
            {
                return null;
            }

            int consignmentId = SHI_DEL_Id_Consignment;

            // The gate uses the dispatching consignment type's emission split, while the split
            // value below uses the split id from the loaded emission data.
            if (consignmentId == 0 || DispatchingConsignmentType.CNT_CCS_Id_Emission == (int)CCS_ConsignmentCostSplit.Nothing)
            {
                return null;
            }

            // Emission data is fetched once per consignment id and reused until the shipment moves
            // to another consignment.
            if (_consignmentEmissionFromDEL_Id != consignmentId)
            {
                _consignmentEmission = _orderDataStructureDataSource.GetConsignmentEmissionData(OFF_Id, consignmentId);
                _consignmentEmissionFromDEL_Id = consignmentId;
            }

            if (_consignmentEmission == null)
            {
                return null;
            }

            string calcMethod = string.Empty;
            string unit = string.Empty;

            decimal mySplitValue = GetConsignmentSplitValue(_consignmentEmission.CCS_Id_Emission);

            switch (_consignmentEmission.CCS_Id_Emission)
            {
                case (int)CCS_ConsignmentCostSplit.ByPricingWeight:
                    calcMethod = TerminologyProvider.GetTerminology("ORD_TTT_ConsignmentEmission_ByPricingWeight");
                    unit = "kg";
                    break;

                case (int)CCS_ConsignmentCostSplit.PricingWeightDistanceGross:
                    calcMethod = TerminologyProvider.GetTerminology("ORD_TTT_ConsignmentEmission_ByPricingWeightAndDistance");
                    unit = "km * kg";
                    break;

                case (int)CCS_ConsignmentCostSplit.Distance:
                    calcMethod = TerminologyProvider.GetTerminology("ORD_TTT_ConsignmentEmission_ByDistance");
                    unit = "km";
                    break;

                case (int)CCS_ConsignmentCostSplit.Income:
                    calcMethod = TerminologyProvider.GetTerminology("ORD_TTT_ConsignmentEmission_ByTotalOrderIncome");
                    unit = Delivery.PriceListCurrencyCode;
                    break;

                case (int)CCS_ConsignmentCostSplit.NumberOfItems:
                    calcMethod = TerminologyProvider.GetTerminology("ORD_TTT_ConsignmentEmission_EvenlyForAllShipmentsInConsignment");
                    break;
            }

            // The fraction is the own split value over the total split value. For example, 125 kg
            // of 500 kg gives 0.25, so 1000 g of consignment emission yields 250.00 g and a 25.00
            // % component. A zero total gives 0.
            decimal sum = _consignmentEmission.SiblingsValue != 0M ? ((mySplitValue) / _consignmentEmission.SiblingsValue) : 0M;

            components.Add(new(TerminologyProvider.GetTerminology("ORD_TTT_ConsignmentEmission"), Math.Round(_consignmentEmission.EmissionsValue, 0, MidpointRounding.ToEven), "g"));
            // The total and own values are only listed when the split has a unit; splitting by
            // number of items has none.
            if (!string.IsNullOrEmpty(unit))
            {
                components.Add(new(TerminologyProvider.GetTerminology("ORD_TTT_ConsignmentEmission_Total"), Math.Round(_consignmentEmission.SiblingsValue, 2, MidpointRounding.ToEven), unit));
                components.Add(new(TerminologyProvider.GetTerminology("ORD_TTT_ConsignmentEmission_Shipment"), Math.Round(mySplitValue, 2, MidpointRounding.ToEven), unit));
            }
            components.Add(new(calcMethod, Math.Round(sum * 100, 2, MidpointRounding.ToEven), "%"));

            return Math.Round(_consignmentEmission.EmissionsValue * sum, 2);
        }

        /// <summary>
        /// Returns this shipment's measure for the given split rule: pricing weight, pricing weight
        /// times calculated distance, distance, income, or 1 per shipment. Unknown rules give 0.
        /// </summary>
        public decimal GetConsignmentSplitValue(int CSS_Id)
        {
            switch (CSS_Id)
            {
                case (int)CCS_ConsignmentCostSplit.ByPricingWeight:
                    return Delivery.DEL_PricingWeight ?? 0M;

                case (int)CCS_ConsignmentCostSplit.PricingWeightDistanceGross:
                    // The product is lifted over nullables, so a missing weight or calculated
                    // distance gives 0.
                    return Delivery.DEL_PricingWeight * SHI_CalculatedDistanceKM ?? 0M;

                case (int)CCS_ConsignmentCostSplit.Distance:
                    // An entered distance takes precedence over the calculated one.
                    return SHI_DistanceKM ?? SHI_CalculatedDistanceKM ?? 0M;

                case (int)CCS_ConsignmentCostSplit.Income:
                    return SHI_Income;

                case (int)CCS_ConsignmentCostSplit.NumberOfItems:
                    return 1M;
            }

            return 0M;

        }

        /// <summary>
        /// Shares an amount between this sharing value and the siblings' values and returns only
        /// this one's part. This value is tagged with id 1 and all siblings with -1, so it can be
        /// picked out afterwards.
        /// </summary>
        internal static decimal ShareAmount(decimal amountToShare, IEnumerable<decimal> siblingSharingValues, decimal minimumSharedAmount, decimal mySharingValue)
        {
            var mySharingValues = new List<WorkingSetMember>()
            {
                new WorkingSetMember {id = 1, sharingValue = mySharingValue, sharedAmount = 0M}
            };

            // workingSet is the same list as mySharingValues, so siblings are appended after the
            // own entry.
            var workingSet = mySharingValues;

            foreach (var sibS in siblingSharingValues)
            {
                workingSet.Add(new WorkingSetMember { id = -1, sharingValue = sibS, sharedAmount = 0M });
            }

            ShareAmountAmongWorkingSet(amountToShare, minimumSharedAmount, workingSet);

            var me = workingSet.Find(x => x.id == 1);

            return me.sharedAmount;
        }

        /// <summary>
        /// Shares an amount among the given members, keyed by their ids, and returns each id with
        /// its unrounded part in input order.
        /// </summary>
        internal static List<(int, decimal)> ShareAmounts(decimal amountToShare, IEnumerable<(int, decimal)> members, decimal minimumSharedAmount)
        {
            var workingSet = new List<WorkingSetMember>();
            foreach (var member in members)
            {
                workingSet.Add(new WorkingSetMember { id = member.Item1, sharingValue = member.Item2, sharedAmount = 0M });
            }

            ShareAmountAmongWorkingSet(amountToShare, minimumSharedAmount, workingSet);

            return workingSet.Select(x => (x.id, x.sharedAmount)).ToList();
        }

        /// <summary>
        /// Rounds each share to the given decimals while keeping their sum equal to the rounded
        /// total. It floors every share and hands the missing units to the shares with the largest
        /// remainders.
        /// </summary>
        internal static List<(int, decimal)> RoundShares(IEnumerable<(int, decimal)> shares, int numberOfDecimals)
        {
            // Decimals are limited to the range 0 to 6.
            if (numberOfDecimals < 0 || numberOfDecimals > 6)
            {
                throw new ArgumentOutOfRangeException(nameof(numberOfDecimals), "Must be between 0 and 6");
            }

            var sharesArray = new List<(int, decimal)>(shares);

            if (sharesArray.Count == 0)
            {
                return sharesArray;
            }

            // Shares are scaled so one unit in the last kept decimal equals 1; for 2 decimals the
            // factor is 100.
            decimal numberOfDecimalsFactorCalcValue = (decimal)Math.Pow(10, numberOfDecimals);
            decimal[] roundedSharesArray = new decimal[sharesArray.Count];


            List<(int, decimal, int)> decimalFractionParts = new List<(int, decimal, int)>();

            decimal roundedDownSum = 0M;
            decimal sharesSum = 0M;

            for (int i = 0; i < sharesArray.Count; i++)
            {
                decimal origumValue = sharesArray[i].Item2 * numberOfDecimalsFactorCalcValue;
                roundedSharesArray[i] = Math.Floor(origumValue);
                decimalFractionParts.Add((i, origumValue - roundedSharesArray[i], sharesArray[i].Item1));

                roundedDownSum += roundedSharesArray[i];
                sharesSum += sharesArray[i].Item2;
            }

            // The target is the scaled sum of the unrounded shares, rounded half away from zero.
            // uAdd is how many units the floored shares fall short of it.
            decimal sharesSumRoundedToDb = Math.Round(sharesSum * numberOfDecimalsFactorCalcValue, 0, MidpointRounding.AwayFromZero);
            decimal uAdd = sharesSumRoundedToDb - roundedDownSum;


            // Largest remainder comes first, with ties going to the lower id. For example, three
            // shares of 10/3 with 2 decimals floor to 333 each, a sum of 999 against a target of
            // 1000, so the lowest id gets 3.34 and the others 3.33.
            List<(int, decimal, int)> decimalFhList = decimalFractionParts.OrderByDescending(x => x.Item2).ThenBy(x => x.Item3).ToList();
            for (int i = 0; i < decimalFhList.Count && uAdd > 0; i++)
            {
                roundedSharesArray[decimalFhList[i].Item1] = roundedSharesArray[decimalFhList[i].Item1] + 1;
                uAdd -= 1;
            }

            // Any difference the loop couldn't hand out, such as a negative one, goes to the share
            // with the largest remainder.
            if (uAdd != 0)
            {
                roundedSharesArray[decimalFhList[0].Item1] += uAdd;
            }

            for (int i = 0; i < sharesArray.Count; i++)
            {
                sharesArray[i] = (sharesArray[i].Item1, roundedSharesArray[i] / numberOfDecimalsFactorCalcValue);
            }

            return sharesArray;
         }


         /// <summary>
         /// Returns the share stored for id. List.Find gives the default tuple when the id is
         /// absent, so a missing id yields 0.
         /// </summary>
         internal static decimal GetShare(List<(int, decimal)> shares, int id)
         {
             return shares.Find(x => x.Item1 == id).Item2;
         }
     }
}
