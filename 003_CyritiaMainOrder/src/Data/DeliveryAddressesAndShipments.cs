/*
 * Edits the chain of stops and legs of an order: each Address links to its arriving leg
 * (ShipmentTo) and its leaving leg (ShipmentFrom), each Shipment links to its AddressFrom and
 * AddressTo, and StartAddress and EndAddress mark the ends. Stops are added, moved and deleted by
 * splitting, merging, relinking and removing legs. DeleteIntermediateAddresses then drops stops
 * nothing uses, and UpdateAddressAndShipmentDataAfterChanges renumbers both lists and raises
 * recalculation flags. Saved rows are flagged for deletion, while unsaved ones leave their lists.
 * Auto dispatch runs behind a reentry flag, and saving notifies terminals about new legs.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.FileStorage;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using static Cyritia.Main.Model.UserQuestion;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery
    {

        /// <summary>
        /// Removes the stop adr and returns whether the chain changed. Every refusal returns false:
        /// a single leg, a stop tied to a consignment (after a warning), a ferry case with too few
        /// legs, or a declined question.
        /// </summary>
        public bool DeleteShipmentAddress(Address adr)
        {
            // With at most one leg, removing a stop would leave no leg, so the stop stays.
            if (_shipments.ActiveItems.Count <= 1)
            {
                return false;
            }

            // A leg on either side that belongs to a consignment blocks the delete, and the user
            // is warned first.
            if (adr.ShipmentFrom?.SHI_DEL_Id_Consignment > 0 || adr.ShipmentTo?.SHI_DEL_Id_Consignment > 0)
            {
                _globalData.MessageBox?.Show(
                    TerminologyProvider.GetTerminology("ADR_MSG_DeleteAddressConnectedToConsignment"),
                    TerminologyProvider.GetTerminology("COMMON_CAP_Warning"),
                    MyMessageBoxButton.OK,
                    MyMessageBoxImage.Warning);
                return false;
            }

            // Next to a ferry leg, the legs on both sides of it are merged into it and both of its
            // own stops are dropped.
            if ((adr.ShipmentFrom?.ConnectedToFerry ?? false) || (adr.ShipmentTo?.ConnectedToFerry ?? false))
            {
                // With two legs there is no leg on each side of the ferry leg to pull into it.
                if (_shipments.ActiveItems.Count <= 2)
                {
                    return false;
                }

                // When both sides are ferry legs, the question names the leaving one.
                var serWithFerry =
                    (adr.ShipmentFrom?.ConnectedToFerry ?? false)
                        ? adr.ShipmentFrom
                        : adr.ShipmentTo;

                //Want to add user-question - changes affect a booked ferry/departure
                if (!this.OnUserQuestion(QuestionTypes.ConfirmDeleteFerryAddress, "\n" + serWithFerry.FerryDepartureInformation))
                {
                    return false;
                }

                // s2 is the ferry leg, s1 the leg arriving at its start and s3 the leg leaving its
                // end; s1 or s3 is null at the start or end of the chain.
                Shipment s1;
                Shipment s2;
                Shipment s3;
                if (adr.ShipmentFrom?.ConnectedToFerry ?? false)
                {
                    s1 = adr.ShipmentTo;
                    s2 = adr.ShipmentFrom;
                    s3 = adr.ShipmentFrom.AddressTo.ShipmentFrom;
                }
                else if (adr.ShipmentTo?.ConnectedToFerry ?? false)
                {
                    s1 = adr.ShipmentTo.AddressFrom.ShipmentTo;
                    s2 = adr.ShipmentTo;
                    s3 = adr.ShipmentFrom;
                }
                else
                {
                    return false;
                }


                // Each merge keeps the ferry leg when its partner is not tied to a ferry, so in
                // the usual case the ferry leg ends up running from s1's start to s3's end.
                // Example: A to B, B to C by ferry, C to D becomes one ferry leg A to D.
                if (s1 == null)
                {
                    // With no leg before, only s3 is joined into the ferry leg, and the ferry
                    // leg's far stop is dropped.
                    MergeShipments(s2, s3);
                    DeleteShipment(s3, null);
                }
                else if (s3 == null)
                {
                    // With no leg after, only s1 is joined into the ferry leg, and the ferry leg's
                    // near stop is dropped.
                    MergeShipments(s1, s2);
                    DeleteShipment(s2, null);
                }
                else
                {
                    MergeShipments(s1, s2);
                    MergeShipments(s2, s3);
                }

                // True is returned whatever the merges reported.
                return true;
            }

            //No ferries, just pick one and merge
            if (adr.ShipmentTo == null) //adr is first address connected to an article
            {
                // Deleting the start's leaving leg makes the next stop the start. A stop with
                // neither leg passes null here and gets false.
                return DeleteShipment(adr.ShipmentFrom, null);
            }

            if (adr.ShipmentFrom == null) //adr is last address connected to an article
            {
                // Deleting the end's arriving leg makes the stop before it the end.
                return DeleteShipment(adr.ShipmentTo, null);
            }

            // For a middle stop, its two legs are merged by the default rule, which keeps the
            // arriving leg unless only the leaving one is tied to a ferry.
            return MergeShipments(adr.ShipmentTo, adr.ShipmentFrom);
        }

        /// <summary>
        /// Joins two neighbouring legs (s1 arriving where s2 leaves) into one and drops the stop
        /// between them. toNext true keeps s2 (its load moves on to the next leg), false keeps s1;
        /// without it the leg tied to a ferry is kept, else s1. The kept leg takes the other's
        /// far stop, its time window at that stop and its sharing factor.
        /// </summary>
        public bool MergeShipments(Shipment s1, Shipment s2, bool? toNext = null)
        {
            // Only adjacent legs can be joined: s1 must end at the very stop where s2 starts, and
            // a leg is not merged with itself.
            if (s1 == null || s2 == null || s1 == s2 || s1.AddressTo != s2.AddressFrom)
            {
                return false;
            }

            // Default: s2 is kept only when s2 alone is tied to a ferry; two ferry legs or none
            // keep s1.
            bool keepSecond = toNext ?? (!s1.ConnectedToFerry && s2.ConnectedToFerry);
            // The shared stop is captured before the links below change.
            var middle = s1.AddressTo;
            var kept = keepSecond ? s2 : s1;
            var removed = keepSecond ? s1 : s2;

            if (keepSecond)
            {
                // The kept later leg now starts where s1 started, that stop's leaving link points
                // to it, and s1's pickup window becomes its pickup window.
                s2.AddressFrom = s1.AddressFrom;
                s1.AddressFrom.ShipmentFrom = s2;
                CopyTimes(s2, TimeTypes.Pickup, s1, TimeTypes.Pickup, false);
            }
            else
            {
                // The kept earlier leg now ends where s2 ended, that stop's arriving link points
                // to it, and s2's delivery window becomes its delivery window.
                s1.AddressTo = s2.AddressTo;
                s2.AddressTo.ShipmentTo = s1;
                CopyTimes(s1, TimeTypes.Delivery, s2, TimeTypes.Delivery, false);
            }

            // Both links of the middle stop are cleared, so it belongs to no leg.
            middle.ShipmentFrom = null;
            middle.ShipmentTo = null;
            // Sharing factors add up: a leg split into 0.5 and 0.5 and merged back has 1.0 again.
            kept.SHI_SharingFactor += removed.SHI_SharingFactor;
            // The removed leg is flagged or taken out before DeleteIntermediateAddresses runs, so
            // it no longer marks the middle stop as used and that stop is dropped.
            RemoveShipment(removed);
            DeleteIntermediateAddresses();
            // Renumbering, type updates and default times run with the kept leg.
            UpdateAddressAndShipmentDataAfterChanges(kept);
            return true;
        }

        /// <summary>
        /// Deletes a leg. The first leg's next stop becomes the start, the last leg's previous stop
        /// the end, and a leg in the middle is merged into mergeInto when that is its next leg,
        /// otherwise into its previous leg. onlyShipment removes the leg alone, for callers that
        /// relinked the stops themselves. The only leg is not deleted; a leg no longer in the
        /// order counts as deleted.
        /// </summary>
        public bool DeleteShipment(Shipment shipment, Shipment mergeInto = null, bool onlyShipment = false)
        {
            // A null leg reports failure, while a leg already gone from the active list reports
            // success, so deleting the same leg twice returns true the second time.
            if (shipment == null)
            {
                return false;
            }

            if (!_shipments.ActiveItems.Contains(shipment))
            {
                return true;
            }

            if (!onlyShipment)
            {
                // The neighbours are found through the stops: previous arrives where this leg
                // starts, and next leaves where it ends.
                var previous = shipment.AddressFrom?.ShipmentTo;
                var next = shipment.AddressTo?.ShipmentFrom;

                if (previous != null && next != null)
                {
                    // A middle leg is never just removed but merged, with the surviving leg
                    // forced. Passing its next leg as mergeInto keeps the next leg; any other
                    // value keeps the previous leg.
                    return mergeInto == next ? MergeShipments(shipment, next, true) : MergeShipments(previous, shipment, false);
                }

                // The only leg has no neighbour to hand its stops to, so it is kept.
                if (previous == null && next == null)
                {
                    return false;
                }

                // For the first leg, its end stop becomes the start and drops its arriving link.
                // For the last leg, its start stop becomes the end and drops its leaving link.
                if (previous == null)
                {
                    StartAddress = shipment.AddressTo;
                    shipment.AddressTo.ShipmentTo = null;
                }
                else
                {
                    EndAddress = shipment.AddressFrom;
                    shipment.AddressFrom.ShipmentFrom = null;
                }
            }

            // The flag is up only while the leg and the unused stops are removed, and finally
            // clears it even when removal throws.
            _isDeletingShipment = true;
            try
            {
                RemoveShipment(shipment);
                DeleteIntermediateAddresses();
            }
            finally
            {
                _isDeletingShipment = false;
            }

            // No leg is passed, so only the general renumbering and flags run, not the
            // leg-specific time and crediting-unit updates.
            UpdateAddressAndShipmentDataAfterChanges();
            UpdateShipmentAndTerminalList();
            return true;
        }

        /// <summary>
        /// A saved leg is flagged for deletion, an unsaved one leaves the list; the automatic cost
        /// lines of its crediting units go with it.
        /// </summary>
        private void RemoveShipment(Shipment shipment)
        {
            // Cost lines of each active crediting unit are removed first, looping over a copy of
            // the collection.
            foreach (var rcu in shipment.ResourceCreditingUnits.ActiveItems.ToList())
            {
                CreateOrRemoveAutomaticCostPriceItem(rcu, 0, true);
            }

            // A leg with a nonzero SHI_Id stays in the list with Delete set; a leg with id 0 is
            // taken out of _shipments.
            if (shipment.SHI_Id != 0)
            {
                shipment.Delete = true;
            }
            else
            {
                _shipments.Delete(shipment);
            }
        }

        /// <summary>
        /// Deletes every leg except shipmentsToKeep (the stops are tidied by
        /// DeleteIntermediateAddresses).
        /// </summary>
        private bool DeleteAllShipments(List<Shipment> shipmentsToKeep)
        {
            // A copy is walked because RemoveShipment takes unsaved legs out of this very list.
            // Stops are left as they are, and true is always returned.
            foreach (var shipment in _shipments.ActiveItems.ToList())
            {
                if (!shipmentsToKeep.Contains(shipment))
                {
                    RemoveShipment(shipment);
                }
            }

            return true;
        }

        /// <summary>
        /// Cuts the leg at a new, empty stop in its middle (half the sharing factor each).
        /// </summary>
        private bool SplitShipmentWithAddressReturn(Shipment shipment, out Address newAddress)
        {
            // newAddress is null when no leg is given. The new stop is not geocoded and carries
            // only the office and default country that CreateNewAddress sets.
            newAddress = null;
            if (shipment == null)
            {
                return false;
            }

            newAddress = CreateNewAddress();
            SplitShipment(shipment, newAddress, 0.5m);
            return true;
        }

        /// <summary>
        /// Cuts the leg at a new stop for terminal HUB_Id in its middle (half of the sharing
        /// factor each) and, with autoDispatch, runs the auto dispatch afterwards.
        /// </summary>
        public bool SplitShipment(Shipment shipment, int HUB_Id, bool autoDispatch)
        {
            // Short-circuit: the auto dispatch runs only after a successful split, and a null
            // dispatch result turns the whole call into false.
            return SplitShipmentAtHub(shipment, HUB_Id, 0.5m) != null && (!autoDispatch || AutoDispatch(true) != null);
        }

        /// <summary>
        /// Cuts the leg at terminal HUB_Id as the split dialog asks. AutomaticValues halves the
        /// sharing factor and leaves resources, areas and main flags alone; otherwise the next leg
        /// gets NextLegPercent of the sharing factor, the old leg the resources given as _Old and
        /// REG_Id_Original_SHI, the next leg the other resources, REG_Id_New_SHI and PST_Id, and the
        /// main-shipment flags are set as given. MakeSharingManual marks both sharing factors as
        /// edited by hand, and autoDispatch runs the auto dispatch afterwards. HUB_OFF_Id, USR_Id
        /// and multipleShipments are checked or used by the caller (DeliveryHelper) and not read here.
        /// </summary>
        public bool SplitShipment(Shipment shipment, int HUB_OFF_Id, int HUB_Id, int USR_Id, bool AutomaticValues, bool autoDispatch, int PST_Id, int REG_Id_New_SHI, int REG_Id_Original_SHI, int OFF_Id_Resource, int VHC_Id, int VHC_Id_Trailer, int EMP_ID, int SCO_Id, bool multipleShipments, int OFF_Id_Resource_Old, int VHC_Id_Old, int VHC_Id_Trailer_Old, int EMP_ID_Old, int SCO_Id_Old, int WSE_Id_Old, decimal NextLegPercent, bool MakeSharingManual, bool OldLegIsMainShipment, bool NextLegIsMainShipment)
        {
            // The old leg keeps 1 minus NextLegPercent/100 of its sharing factor. For example,
            // NextLegPercent 30 on a factor of 1.0 leaves 0.7 on the old leg and 0.3 on the next
            // one. AutomaticValues ignores the percent and halves the factor.
            var nextLeg = SplitShipmentAtHub(shipment, HUB_Id, AutomaticValues ? 0.5m : 1m - NextLegPercent / 100m);
            if (nextLeg == null)
            {
                return false;
            }

            if (!AutomaticValues)
            {
                // The old leg gets the _Old resources including WSE_Id_Old; the next leg's
                // SetResource call passes no WSE value.
                shipment.SetResource(OFF_Id_Resource_Old, EMP_ID_Old, VHC_Id_Old, SCO_Id_Old, WSE_Id_Old);
                shipment.SHI_VHC_Id_Trailer = VHC_Id_Trailer_Old;
                nextLeg.SetResource(OFF_Id_Resource, EMP_ID, VHC_Id, SCO_Id);
                nextLeg.SHI_VHC_Id_Trailer = VHC_Id_Trailer;
                shipment.SHI_REG_Id = REG_Id_Original_SHI;
                nextLeg.SHI_REG_Id = REG_Id_New_SHI;
                // A PST_Id of 0 leaves the next leg's resource pricing as it was created.
                if (PST_Id != 0)
                {
                    nextLeg.SHI_PST_Id_ResourcePricing = PST_Id;
                }
                shipment.SHI_MainShipment = OldLegIsMainShipment;
                nextLeg.SHI_MainShipment = NextLegIsMainShipment;
            }

            if (MakeSharingManual)
            {
                shipment.SHI_SharingFactorManualEdit = true;
                nextLeg.SHI_SharingFactorManualEdit = true;
            }

            // The split has already happened, so a failed auto dispatch returns false without
            // undoing it.
            return !autoDispatch || AutoDispatch(true) != null;
        }

        /// <summary>
        /// Cuts the leg at a new geocoded stop for terminal HUB_Id; the leg keeps splitFactor of
        /// its sharing factor. Returns the new next leg, or null without a leg or terminal.
        /// </summary>
        private Shipment SplitShipmentAtHub(Shipment shipment, int HUB_Id, decimal splitFactor)
        {
            if (shipment == null || HUB_Id == 0)
            {
                return null;
            }

            // This is set before the split, so the split counts as a manual change of the legs; it
            // stays set until a forced AutoDispatch clears it.
            _noAutomaticAutoDispatch = true;
            // The terminal stop is built by the auto-dispatch helper for this order's office and
            // positioned by the geo service before it is put into the chain.
            var hubAddress = _autoDispatchFactory.Create().CreateAddress(del: this, shi: null, OFF_Id: OFF_Id, HUB_Id);
            UpdateAddressPositionWithGeoService(hubAddress);
            return SplitShipment(shipment, hubAddress, splitFactor);
        }

        /// <summary>
        /// Leaves the order with one leg from the start to the end address: the first active leg is
        /// kept (a new one is made when there is none) and all other legs and the stops between are
        /// deleted. updateSource makes the kept leg leave from StartAddress; otherwise the start
        /// follows the kept leg's pickup stop. Switches off the automatic auto dispatch, as a
        /// manual change of the legs does.
        /// </summary>
        public void DeleteAndCreateSingleShipment(bool updateSource = true)
        {
            _noAutomaticAutoDispatch = true;
            AutoDispatchDeleteAndCreateSingleShipment(updateSource);
        }

        /// <summary>
        /// DeleteAndCreateSingleShipment for the auto dispatch, which rebuilds the legs itself and
        /// keeps the automatic auto dispatch as it is.
        /// </summary>
        public void AutoDispatchDeleteAndCreateSingleShipment(bool updateSource)
        {
            // The first active leg is reused, keeping its resources and id; only an order with no
            // legs gets a new one.
            var shipment = _shipments.ActiveItems.FirstOrDefault();
            if (shipment == null)
            {
                shipment = CreateNewShipment(StartAddress, EndAddress);
                _shipments.Add(shipment, false);
            }
            else
            {
                if (updateSource)
                {
                    // When updateSource is true, the kept leg's start moves to StartAddress; when
                    // false, the leg's current start becomes the order's start instead.
                    shipment.AddressFrom = StartAddress;
                }
                else
                {
                    StartAddress = shipment.AddressFrom;
                }

                // The kept leg always ends at EndAddress.
                shipment.AddressTo = EndAddress;
            }

            // The start and the end are relinked to point only at the kept leg, so the chain is
            // one leg long before the other legs are deleted.
            StartAddress.ShipmentTo = null;
            StartAddress.ShipmentFrom = shipment;
            EndAddress.ShipmentFrom = null;
            EndAddress.ShipmentTo = shipment;

            // All other legs are removed, then every stop not used by the kept leg, StartAddress
            // or EndAddress.
            DeleteShipmentsAndAddresses(new List<Shipment> { shipment });
            UpdateAddressAndShipmentDataAfterChanges(shipment);
        }

        /// <summary>
        /// Drops the legs before the first leg that leaves the terminal HUB_Id, whose stop becomes
        /// the start address; nothing changes when no leg leaves that terminal. PSY_Id, the scan
        /// type that found the terminal, is not read.
        /// </summary>
        public void DeleteShipmentsBeforeTerminal(int HUB_Id, int PSY_Id = 0)
        {
            var active = _shipments.ActiveItems.ToList();
            // FindIndex gives -1 when no leg leaves that terminal and 0 when the first leg already
            // does, and both leave the order unchanged. For example, legs A to B, B to H and H to
            // C with H the terminal give index 2, so the first two legs go and H becomes the
            // start.
            int index = active.FindIndex(s => s.AddressFrom?.ADR_HUB_Id == HUB_Id);
            if (index <= 0)
            {
                return;
            }

            var first = active[index];
            // Legs from the terminal leg on are kept; DeleteAllShipments leaves the stops to the
            // calls below.
            DeleteAllShipments(active.Skip(index).ToList());
            StartAddress = first.AddressFrom;
            // The new start drops the link to the leg that used to arrive there.
            StartAddress.ShipmentTo = null;
            DeleteIntermediateAddresses();
            UpdateAddressAndShipmentDataAfterChanges(first);
        }

        /// <summary>
        /// Swaps the SHI_Order values of two legs; a null leg makes it do nothing.
        /// </summary>
        private static void SwitchOrder(Shipment s1, Shipment s2)
        {
            if (s1 == null || s2 == null)
            {
                return;
            }

            var tmp = s1.SHI_Order;
            s1.SHI_Order = s2.SHI_Order;
            s2.SHI_Order = tmp;
        }

        /// <summary>
        /// Swaps the Order numbers of two stops; a null stop makes it do nothing.
        /// </summary>
        private static void SwitchOrder(Address a1, Address a2)
        {
            if (a1 == null || a2 == null)
            {
                return;
            }

            var tmp = a1.Order;
            a1.Order = a2.Order;
            a2.Order = tmp;
        }


        /// <summary>
        /// Reads a leg's pickup or delivery window into a new TimeData: earliest and latest date
        /// and time, each with its TTY_Id. Any value other than Pickup reads the delivery window.
        /// </summary>
        private static TimeData GetTimes(Shipment s, TimeTypes source)
        {
            var timeData = new TimeData();

            if (source == TimeTypes.Pickup)
            {
                timeData.EarliestTime = s.EarliestPickupTime;
                timeData.EarliestDate = s.EarliestPickupDate;
                timeData.TTY_Id_EarliestDate = s.SHI_TTY_Id_EarliestPickupDate;
                timeData.TTY_Id_EarliestTime = s.SHI_TTY_Id_EarliestPickupTime;
                timeData.LatestTime = s.LatestPickupTime;
                timeData.LatestDate = s.LatestPickupDate;
                timeData.TTY_Id_LatestDate = s.SHI_TTY_Id_LatestPickupDate;
                timeData.TTY_Id_LatestTime = s.SHI_TTY_Id_LatestPickupTime;
            }
            else
            {
                timeData.EarliestTime = s.EarliestDeliveryTime;
                timeData.EarliestDate = s.EarliestDeliveryDate;
                timeData.TTY_Id_EarliestDate = s.SHI_TTY_Id_EarliestDeliveryDate;
                timeData.TTY_Id_EarliestTime = s.SHI_TTY_Id_EarliestDeliveryTime;
                timeData.LatestTime = s.LatestDeliveryTime;
                timeData.LatestDate = s.LatestDeliveryDate;
                timeData.TTY_Id_LatestDate = s.SHI_TTY_Id_LatestDeliveryDate;
                timeData.TTY_Id_LatestTime = s.SHI_TTY_Id_LatestDeliveryTime;
            }

            return timeData;
        }

        /// <summary>
        /// Writes the eight values of td back into the pickup or delivery window, mirroring
        /// GetTimes.
        /// </summary>
        private static void SetTimes(Shipment s, TimeTypes target, TimeData td)
        {
            if (target == TimeTypes.Pickup)
            {
                s.EarliestPickupTime = td.EarliestTime;
                s.EarliestPickupDate = td.EarliestDate;
                s.SHI_TTY_Id_EarliestPickupTime = td.TTY_Id_EarliestTime;
                s.SHI_TTY_Id_EarliestPickupDate = td.TTY_Id_EarliestDate;
                s.LatestPickupTime = td.LatestTime;
                s.LatestPickupDate = td.LatestDate;
                s.SHI_TTY_Id_LatestPickupTime = td.TTY_Id_LatestTime;
                s.SHI_TTY_Id_LatestPickupDate = td.TTY_Id_LatestDate;
            }
            else
            {
                s.EarliestDeliveryTime = td.EarliestTime;
                s.EarliestDeliveryDate = td.EarliestDate;
                s.SHI_TTY_Id_EarliestDeliveryTime = td.TTY_Id_EarliestTime;
                s.SHI_TTY_Id_EarliestDeliveryDate = td.TTY_Id_EarliestDate;
                s.LatestDeliveryTime = td.LatestTime;
                s.LatestDeliveryDate = td.LatestDate;
                s.SHI_TTY_Id_LatestDeliveryTime = td.TTY_Id_LatestTime;
                s.SHI_TTY_Id_LatestDeliveryDate = td.TTY_Id_LatestDate;
            }
        }

        /// <summary>
        /// Copies one window into another, or with switchTimes swaps them. Both windows are read
        /// before either is written, so a swap on one leg works: CopyTimes(s, Pickup, s, Delivery,
        /// true) exchanges the pickup and delivery windows of s.
        /// </summary>
        private static void CopyTimes(Shipment target, TimeTypes targetTimeType, Shipment source, TimeTypes sourceTimeType, bool switchTimes)
        {
            if (switchTimes)
            {
                var tdSource = GetTimes(source, sourceTimeType);
                var tdTarget = GetTimes(target, targetTimeType);
                SetTimes(source, sourceTimeType, tdTarget);
                SetTimes(target, targetTimeType, tdSource);
            }
            else
            {
                var td = GetTimes(source, sourceTimeType);
                SetTimes(target, targetTimeType, td);
            }
        }

        /// <summary>
        /// Writes a new TimeData into the chosen window, so all eight values take what a fresh
        /// TimeData holds.
        /// </summary>
        private static void ClearTimes(Shipment shipment, TimeTypes timeType)
        {
            var no = new TimeData();
            SetTimes(shipment, timeType, no);
        }

        /// <summary>
        /// Swaps adr with its neighbour before or after it, and returns an empty string on success
        /// or a message for the user on refusal. a1 and a2 are the earlier and later stop of the
        /// pair, s1 the leg between them, s3 the leg arriving at a1, s2 the leg leaving a2, a3 the
        /// stop s2 reaches, and a4 the neighbour that adr trades places with.
        /// </summary>
        public string MoveShipmentAddress(Address adr, Directions direction)
        {
            // The ship-address sorting doesn't handle sending or receiving from more addresses.
            // It only handle the situation for one sender and one receiver per shipment.
            Shipment s1 = null;
            Shipment s2 = null;
            Shipment s3 = null;
            Address a1 = null;
            Address a2 = null;
            Address a3 = null;
            Address a4 = null;

            // Both lists are renumbered first, so SwitchOrder below swaps the current positions.
            UpdateAddressOrder();
            UpdateShipmentOrderAndLineHaulIndicies();

            switch (direction)
            {
                case Directions.Before:
                    if (adr.ShipmentTo != null)
                    {
                        s1 = adr.ShipmentTo;
                        s2 = adr.ShipmentFrom;
                        a1 = s1.AddressFrom;
                        a2 = adr;
                        a4 = a1;
                    }

                    break;
                case Directions.After:
                    if (adr.ShipmentFrom != null)
                    {
                        s1 = adr.ShipmentFrom;
                        s2 = adr.ShipmentFrom.AddressTo.ShipmentFrom;
                        a1 = adr;
                        a2 = adr.ShipmentFrom.AddressTo;
                        a4 = a2;
                    }

                    break;
            }

            // a1 stays null when there is no neighbour in that direction: the first stop moved
            // before, or the last stop moved after.
            if (a1 == null)
            {
                return TerminologyProvider.GetTerminology("ADR_CouldNotMoveAddress") + Environment.NewLine + TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator");
            }


            s3 = a1.ShipmentTo;

            if (s2 != null)
            {
                a3 = s2.AddressTo;
            }

            //First check if we allow the change  
            foreach (var carSameChildAddress in a2.Connections)
            {
                // Every pair of connections of the two stops is checked before anything changes.
                // Moving a2 in front of a1 is refused when a1 holds the sender of the same leg, or
                // when both belong to the same child delivery and a2's child stop comes later.
                foreach (var carNewParentAddress in a1.Connections)
                {
                    //Vi sjekker mot nye ADR siden denne funksjonen kalles rett før veksling er gjort.
                    if (carSameChildAddress.CAR_SHI_Id == carNewParentAddress.CAR_SHI_Id && carNewParentAddress.IsShipmentSenderAddress)
                    {
                        return TerminologyProvider.GetTerminology("ADR_CouldNotMoveAddressSenderOrder");
                    }

                    if (carSameChildAddress.ChildAddress.ADR_DEL_Id == carNewParentAddress.ChildAddress.ADR_DEL_Id &&
                               carSameChildAddress.ChildAddress.ADR_Order > carNewParentAddress.ChildAddress.ADR_Order)
                    {
                        //We cannot switch places. We must do it manually
                        return TerminologyProvider.GetTerminology("ADR_CouldNotMoveAddressSenderOrder");
                    }
                }
            }

            // The order numbers of the two legs and of the two stops are swapped here; the list
            // order follows at the Sort calls.
            SwitchOrder(s1, s2);
            SwitchOrder(a1, a2);

            // a2 is the last stop here: the leg between the pair turns around to run from a2 to
            // a1, a1 becomes the end with no leaving leg, and s3 now ends at a2. Example: P to A
            // to B, moving B before A, becomes P to B to A.
            if (s2 == null)
            {
                //4: prev to next
                //2: adr to prev
                //1: adr to next

                s1.AddressFrom = a2;
                a2.ShipmentFrom = s1;
                s1.AddressTo = a1;
                a1.ShipmentTo = s1;
                a1.ShipmentFrom = null;
                if (s3 != null)
                {
                    s3.AddressTo = a2;
                }
                a2.ShipmentTo = s3;
            }
            else
            {
                // With a leg after the pair, each leg keeps its start stop and only its end moves:
                // s3 now ends at a2, s2 runs from a2 to a1, and s1 runs from a1 to a3. For
                // example, P, A, B, C becomes P, B, A, C. Both directions give the same links.
                if (direction == Directions.Before)
                {
                    s1.AddressTo = a3;
                    if (a3 != null)
                    {
                        a3.ShipmentTo = s1;
                    }
                    if (s3 != null)
                    {
                        s3.AddressTo = a2;
                    }
                    a2.ShipmentTo = s3;
                    if (s2 != null)
                    {
                        s2.AddressTo = a1;
                    }
                    a1.ShipmentTo = s2;
                }
                else if (direction == Directions.After)
                {
                    if (s3 != null)
                    {
                        s3.AddressTo = a2;
                    }
                    a2.ShipmentTo = s3;

                    s2.AddressTo = a1;
                    a1.ShipmentTo = s2;

                    s1.AddressTo = a3;
                    a3.ShipmentTo = s1;
                }
            }

            // Windows follow the stops: the leg arriving at a stop takes the window of the leg
            // leaving it.
            if (s2 == null)
            {
                if (s3 == null)
                {
                    // The reversed leg's pickup and delivery windows change places.
                    CopyTimes(s1, TimeTypes.Pickup, s1, TimeTypes.Delivery, true);
                }
                else
                {
                    CopyTimes(s1, TimeTypes.Pickup, s1, TimeTypes.Delivery, true);
                    // s3 now ends at a2, where the reversed s1 picks up, so it takes s1's new
                    // pickup window.
                    CopyTimes(s3, TimeTypes.Delivery, s1, TimeTypes.Pickup, false);
                }
            }
            else
            {
                if (s3 != null)
                {
                    // s3 now ends at a2, where s2 picks up.
                    CopyTimes(s3, TimeTypes.Delivery, s2, TimeTypes.Pickup, false);
                }

                // s1 now ends at a3, so it takes s2's delivery window. This must run before the
                // next line replaces s2's delivery window with s1's pickup window.
                CopyTimes(s1, TimeTypes.Delivery, s2, TimeTypes.Delivery, false);
                CopyTimes(s2, TimeTypes.Delivery, s1, TimeTypes.Pickup, false);
            }

            // Both lists are resorted by the swapped numbers.
            _addresses.Sort();
            _shipments.Sort();

            // When adr or its neighbour was the start or the end, the other one takes that role.
            if (adr == StartAddress)
            {
                StartAddress = a4;
            }
            else if (a4 == StartAddress)
            {
                StartAddress = adr;
            }

            if (adr == EndAddress)
            {
                EndAddress = a4;
            }
            else if (a4 == EndAddress)
            {
                EndAddress = adr;
            }

            // Renumbering and recalculation flags run with no leg-specific update, and adr stays
            // selected.
            UpdateAddressAndShipmentDataAfterChanges(null);
            SelectedAddress = adr;
            // The empty string tells the caller the move succeeded.
            return "";
        }

        // Checks all consignment addresses with the same child address, and then
        // marks the order as invalid if the sender/receiver order is broken.
        public void CheckConnectionOrder(ConsignmentAddress carMoved, Address newAdr)
        {
            // Without a moved connection there is nothing to check.
            if (carMoved == null)
            {
                return;
            }

            // While loading with SkipConsignmentChildAddresses set, the connection is marked valid
            // without checking.
            if (_isLoading && SkipConsignmentChildAddresses)
            {
                carMoved.ValidOrder = true;
                return;
            }

            string sErrorMessage = null;
            ConsignmentAddress carOther = null;
            foreach (Address adr in _addresses)
            {
                foreach (ConsignmentAddress car in adr.Connections)
                {
                    // A partner is another connection for the same leg whose child belongs to the
                    // same delivery. A sender connection may not sit after the partner's stop, and
                    // a receiver not before it, compared by the Order of newAdr.
                    if (car.ChildAddress?.ADR_DEL_Id == carMoved.ChildAddress?.ADR_DEL_Id &&
                        car.CAR_SHI_Id == carMoved.CAR_SHI_Id &&
                        car.CAR_Id != carMoved.CAR_Id)
                    {
                        carOther = car;
                        if ((carMoved.IsShipmentSenderAddress && adr.Order < newAdr.Order) ||
                            (!carMoved.IsShipmentSenderAddress && adr.Order > newAdr.Order))
                        {
                            sErrorMessage = TerminologyProvider.GetTerminology("ADR_CouldNotMoveAddressSenderOrder");
                            // break leaves only the inner loop; the check below stops the outer
                            // loop, so carOther is then the partner that failed.
                            break;
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(sErrorMessage))
                {
                    break;
                }
            }

            var valid = true;
            if (!string.IsNullOrEmpty(sErrorMessage))
            {
                valid = false;
                _globalData.MessageBox?.Show(
                    sErrorMessage,
                    TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK,
                    MyMessageBoxImage.Error);
            }

            carMoved.ValidOrder = valid;
            // Without a partner, only the moved connection's flag is set and nothing is marked for
            // saving. Otherwise carOther is the failing partner, or else the last partner found.
            if (carOther == null)
            {
                return;
            }
            // A valid, changed connection is marked for saving, and both partners share the same
            // validity.
            if (valid && carMoved.DataChanged)
            {
                carMoved.Model.SaveAction = ModelBase.SaveActions.Save;
            }

            carOther.ValidOrder = valid;
        }


        public bool AddShipmentAddress(Address existingAddress, Directions direction)
        {
            // Same as the overload below, discarding the new stop.
            return AddShipmentAddress(existingAddress, direction, out _);
        }

        public bool AddShipmentAddress(Address existingAddress, Directions direction, out Address newAddress)
        {
            bool ok;
            // A stop added before the first active stop, or before nothing, becomes the new start;
            // a stop added after the last active stop, or after nothing, becomes the new end.
            var addFirstAddress = direction == Directions.Before && (existingAddress == null || _addresses.ActiveItems.IndexOf(existingAddress) == 0);
            var addLastAddress = direction == Directions.After && (existingAddress == null || _addresses.ActiveItems.IndexOf(existingAddress) == (_addresses.ActiveItems.Count - 1));

            Shipment newInfoShipment;
            if (addFirstAddress)
            {
                // The leg next to the insertion point supplies resources for the new leg below; it
                // is read before the chain changes.
                newInfoShipment = StartAddress.ShipmentFrom;
                //Dette er startadressen
                ok = AddFirstAddress(StartAddress, out newAddress);
            }
            else if (addLastAddress)
            {
                newInfoShipment = EndAddress.ShipmentTo;
                //Dette er Stopp-adressen.
                ok = AddLastAddress(EndAddress, out newAddress);
            }
            else
            {
                // Otherwise the leg on the chosen side of existingAddress is cut in half at a new
                // stop.
                newInfoShipment = direction == Directions.Before ? existingAddress.ShipmentTo : existingAddress.ShipmentFrom;
                ok = SplitShipmentWithAddressReturn(newInfoShipment, out newAddress);
            }

            //Assign vehicle, employee or service unit to new shipment
            if (ok)
            {
                // Only when the consignment type shares updates between its legs and the source
                // leg has a resource does the new leg take that resource, with the
                // IfNotManuallyChanged mode.
                if ((ConsignmentType?.CNT_ConsignmentShipmentsShareUpdate ?? false) && newInfoShipment != null)
                {
                    if (newInfoShipment.Resource?.Id > 0)
                    {
                        // A service unit excludes employee, vehicle and WSE; without one, the
                        // service-unit slot is 0.
                        var serviceUnit = newInfoShipment.SHI_SCO_Id > 0;
                        // In all three cases this resolves to the newly made leg: the leaving one
                        // for a split or a new start, the arriving one for a new end.
                        var connectedShipment = newAddress.ShipmentFrom ?? newAddress.ShipmentTo;
                        connectedShipment?.SetResource(newInfoShipment.Resource.OFF_Id,
                            serviceUnit ? 0 : newInfoShipment.SHI_EMP_Id,
                            serviceUnit ? 0 : newInfoShipment.SHI_VHC_Id,
                            serviceUnit ? newInfoShipment.SHI_SCO_Id : 0,
                            serviceUnit ? 0 : newInfoShipment.SHI_WSE_Id,
                            Shipment.UpdateAddServiceResourceModes.IfNotManuallyChanged);
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Numbers the active stops 1, 2, 3 in list order and sets each type from its links: only
        /// an arriving leg gives Delivery, only a leaving leg gives Pickup, and both or neither
        /// give PickupAndDelivery.
        /// </summary>
        private void UpdateAddressOrder()
        {
            var i = 1;
            foreach (Address adrLoop in _addresses.ActiveItems)
            {
                adrLoop.Order = i;
                i++;

                if (adrLoop.ShipmentFrom == null && adrLoop.ShipmentTo != null)
                {
                    adrLoop.ADR_ADT_Id = ADT_AddressType.Delivery;
                }
                else if (adrLoop.ShipmentFrom != null && adrLoop.ShipmentTo == null)
                {
                    adrLoop.ADR_ADT_Id = ADT_AddressType.Pickup;
                }
                else
                {
                    adrLoop.ADR_ADT_Id = ADT_AddressType.PickupAndDelivery;
                }
            }

            _addresses.Sort();
        }

        /// <summary>
        /// Sets each active leg's type and number, then indexes the line hauls. Example: types
        /// Pickup, LineHaul, LineHaul, Delivery get indices 1, 1, 2, 1, because every leg that is
        /// not a line haul gets 1.
        /// </summary>
        private void UpdateShipmentOrderAndLineHaulIndicies()
        {
            int i = 1;
            //this also sets shipment type
            foreach (Shipment shi in Shipments.ActiveItems)
            {
                shi.SHI_STY_Id = shi.GetShipmentTypeBasedOnAddresses();
                shi.SHI_Order = i;
                i++;
            }

            Shipments.Sort();

            var lineHaulType = 1;
            foreach (Shipment shi in Shipments.ActiveItems)
            {
                if (shi.SHI_STY_Id == STY_ShipmentType.LineHaul)
                {
                    shi.SHI_ShipmentTypeIndex = lineHaulType++;
                }
                else
                {
                    shi.SHI_ShipmentTypeIndex = 1;
                }
            }
        }

        /// <summary>
        /// Edits in this file end here. Stops are renumbered before legs. The given leg, if any,
        /// gets default times and, when the delivery has a pricing service type, rebuilt crediting
        /// units. Then the distance and sharing flags are raised for recalculation.
        /// </summary>
        public void UpdateAddressAndShipmentDataAfterChanges(Shipment shi = null)
        {
            UpdateAddressOrder();
            UpdateShipmentOrderAndLineHaulIndicies();

            shi?.SetTimesIfNull();

            //update crediting unit category lists for shipment when changing type
            if (shi != null && shi.Delivery.DEL_PST_Id != 0)
            {
                shi.UpdateResourceCreditingUnits(true);
            }

            RefreshResourceCreditingUnitsLists();

            //get new time estimates
            DistanceDataChanged = true;

            SharingDataChanged = true;

            CheckHideUntilScanned();
        }

        /// <summary>
        /// Forces DEL_HideUntilScanned off when it is not available, and raises property changes
        /// for both so that bindings read them again.
        /// </summary>
        private void CheckHideUntilScanned()
        {
            if (!DEL_HideUntilScannedAvailable)
            {
                DEL_HideUntilScanned = false;
            }

            OnPropertyChanged("DEL_HideUntilScannedAvailable");
            OnPropertyChanged("DEL_HideUntilScanned");
        }

        /// <summary>
        /// Makes a stop for this order's office and default country; it is not in _addresses until
        /// a caller inserts it.
        /// </summary>
        public Address CreateNewAddress()
        {
            var adr = _dataAddressFactory.Create(this);
            adr.OFF_Id = OFF_Id;
            adr.ADR_COU_Id = _cache.Countries.GetDefaultId(OFF_Id);
            return adr;
        }

        /// <summary>
        /// Makes a leg between two stops, setting only the leg's own links. Callers set the stops'
        /// links back and put the leg into _shipments.
        /// </summary>
        internal Shipment CreateNewShipment(Address addressFrom, Address addressTo)
        {
            var shi = _dataShipmentFactory.Create(this);
            shi.OFF_Id = OFF_Id;
            shi.AddressFrom = addressFrom;
            shi.AddressTo = addressTo;
            shi.SHI_STY_Id = shi.GetShipmentTypeBasedOnAddresses(); //Legger til for å få "Fritt gods" som standard.
            shi.CreateExtraResources();
            CheckHideUntilScanned();
            return shi;
        }

        /// <summary>
        /// Puts a new stop in front of the start, with a new leg from it to the old first stop,
        /// placed first in both lists. The new leg's delivery window and shipment date come from
        /// the old first leg's pickup, so the arrival matches the old departure.
        /// </summary>
        private bool AddFirstAddress(Address prevFirstAddress, out Address newAddress)
        {
            newAddress = CreateNewAddress();
            _addresses.Insert(0, newAddress, false);

            var s = CreateNewShipment(newAddress, prevFirstAddress);
            newAddress.ShipmentFrom = s;
            newAddress.ShipmentTo = null;
            prevFirstAddress.ShipmentTo = s;

            if (prevFirstAddress.ShipmentFrom != null)
            {
                s.SHI_ShipmentDate = prevFirstAddress.ShipmentFrom.SHI_ShipmentDate;
                CopyTimes(s, TimeTypes.Delivery, prevFirstAddress.ShipmentFrom, TimeTypes.Pickup, false);
            }

            _shipments.Insert(0, s, false);
            StartAddress = newAddress;

            UpdateAddressAndShipmentDataAfterChanges(s);
            return true;
        }

        /// <summary>
        /// Mirrors AddFirstAddress at the end: the new leg's pickup window and date come from the
        /// old last leg's delivery.
        /// </summary>
        private bool AddLastAddress(Address prevLastAddress, out Address newAddress)
        {
            newAddress = CreateNewAddress();
            _addresses.Add(newAddress, false);

            var s = CreateNewShipment(prevLastAddress, newAddress);
            newAddress.ShipmentTo = s;
            newAddress.ShipmentFrom = null;
            prevLastAddress.ShipmentFrom = s;

            if (prevLastAddress.ShipmentTo != null)
            {
                s.SHI_ShipmentDate = prevLastAddress.ShipmentTo.SHI_ShipmentDate;
                CopyTimes(s, TimeTypes.Pickup, prevLastAddress.ShipmentTo, TimeTypes.Delivery, false);
            }

            _shipments.Add(s, false);
            EndAddress = newAddress;

            UpdateAddressAndShipmentDataAfterChanges(s);
            return true;
        }

        /// <summary>
        /// Cuts the leg at newAddress: the leg now ends there and a new leg runs from there to the
        /// old end, taking over the delivery window. The leg keeps splitFactor of its sharing
        /// factor and the new leg gets the rest. Returns the new leg.
        /// </summary>
        private Shipment SplitShipment(Shipment shipment, Address newAddress, decimal splitFactor)
        {
            var oldAddressTo = shipment.AddressTo;
            // The new stop goes into the list just before the old end, keeping the list order
            // equal to the route order.
            _addresses.Insert(_addresses.IndexOf(oldAddressTo), newAddress, false);

            var s = CreateNewShipment(newAddress, oldAddressTo);
            shipment.AddressTo = newAddress;
            newAddress.ShipmentTo = shipment;
            newAddress.ShipmentFrom = s;
            oldAddressTo.ShipmentTo = s;

            s.SHI_ShipmentDate = shipment.SHI_ShipmentDate;
            // The new leg takes the old leg's date and delivery window, since it now makes the
            // delivery the old leg made.
            CopyTimes(s, TimeTypes.Delivery, shipment, TimeTypes.Delivery, false);
            // The new leg's share is computed from the old factor before that factor is
            // overwritten. Example: a factor of 1.0 with splitFactor 0.7 gives the new leg 0.3 and
            // the old leg 0.7.
            s.SHI_SharingFactor = shipment.SHI_SharingFactor * (1 - splitFactor);
            shipment.SHI_SharingFactor = shipment.SHI_SharingFactor * splitFactor;

            // The new leg is placed directly after the old one.
            _shipments.Insert(_shipments.IndexOf(shipment) + 1, s, false);

            UpdateAddressAndShipmentDataAfterChanges(s);
            return s;
        }

        /// <summary>
        /// The first positive route group wins: the home-delivery setting (only when requested),
        /// then the customer, the price service type and the office; 0 when none is set.
        /// </summary>
        public int GetRouteGroupForAutoDispatch(bool homeDeliveryTimeWindowSelection)
        {
            if (homeDeliveryTimeWindowSelection && HomeDeliverySetting.HSE_ROG_Id > 0)
            {
                return HomeDeliverySetting.HSE_ROG_Id;
            }

            if (Customer?.CUS_ROG_Id > 0)
            {
                return Customer.CUS_ROG_Id;
            }

            if (PriceServiceType?.PST_ROG_Id > 0)
            {
                return PriceServiceType.PST_ROG_Id;
            }

            return Office?.OFF_ROG_Id ?? 0;
        }

        public void OfficeAutoDispatch()
        {
            // Only when the office names an auto-dispatch vehicle, employee or service unit are
            // those given to every active leg, over a copy of the list, using the
            // IfNotManuallyChanged mode.
            var off = _cache.Offices.GetSingle(OFF_Id);
            if (off.OFF_VHC_Id_AutoDispatch != 0 ||
                off.OFF_EMP_Id_AutoDispatch != 0 ||
                off.OFF_SCO_Id_AutoDispatch != 0)
            {
                var shis = Shipments.ActiveItems.ItemsClone;
                foreach (var shi in shis)
                {
                    shi.SetResource(
                        off.OFF_OFF_Id_AutoDispatch,
                        off.OFF_EMP_Id_AutoDispatch,
                        off.OFF_VHC_Id_AutoDispatch,
                        off.OFF_SCO_Id_AutoDispatch,
                        0, Shipment.UpdateAddServiceResourceModes.IfNotManuallyChanged);
                }
            }
        }

        public List<RoutePlan> AutoDispatch(bool forceDispatch,
            bool homeDeliveryTimeWindowSelection = false,
            int? HUB_Id_Forced_Inclusion = null)
        {
            // A second call while one is running is logged and returns null without dispatching.
            if (AutoDispatchInProgress)
            {
                ActionLog.AutoDispatch.AddLogEntry("Error - Something tried to run AutoDispatch while already in progress");
                _cyritiaLogger.LogInformation(
                    "AutoDispatchAlreadyRunning - Locked!");
                return null;
            }

            try
            {
                // _dontAutoDispatchNewRoutePlan is held while the dispatcher runs and is cleared
                // only after a normal finish.
                AutoDispatchInProgress = true;
                _dontAutoDispatchNewRoutePlan = true;


                var dispatcher = _autoDispatchFactory.Create();

                var shipmentsUpdated = false;

                //Setting to false here can lead to problems with vehicle graphics sometimes not being updated if AutoDispatch()
                //is called elsewhere where AutoDispatch cannot run after something previously just gave it the OK to run.
                //It's therefore moved to the new AutoDispatch() method, which can be run if the user assigns resources
                //with the route plan dialog.
                if (forceDispatch)
                {
                    // A forced run lifts the block that manual leg changes such as
                    // SplitShipmentAtHub set.
                    _noAutomaticAutoDispatch = false;
                }

                var result = dispatcher.PerformAutoDispatch(
                        this, forceDispatch, ref shipmentsUpdated,
                        homeDeliveryTimeWindowSelection, HUB_Id_Forced_Inclusion);

                // Both the returned plans and the dispatcher's current plan are stored on the
                // order.
                RoutePlans = result;
                RoutePlan = dispatcher.RoutePlan;

                // Changed legs raise weight and price recalculation and queue an auto-dispatch
                // worker task.
                if (shipmentsUpdated)
                {
                    WeightDataChanged = true;
                    PriceDataChanged = true;
                    AddPendingWorkerTimerTaskTypesChange(PendingWorkerTimerTaskTypes.AutoDispatch);
                }

                _dontAutoDispatchNewRoutePlan = false;

                return RoutePlans;
            }
            catch (Exception exception)
            {
                // Any exception is logged and turns into null; finally always clears the
                // in-progress flag.
                _cyritiaLogger.LogError(exception);
                return null;
            }
            finally
            {
                AutoDispatchInProgress = false;
            }
        }

        //Dersom adresser eller kostnaderomraader er endret, må denne oppdateres
        //Tidligere var Windows-app avhengig av at denne kalt manuelt fra OrderNew.
        //Slik det er nå skal det ikke mer behov for dette. Trenger kun å endre AutoTrailDataChanged=true i forbindelse med endringer.
        public void AutoUpdateTrail()
        {
            // Each active leg updates its own trail first. The order's trail is set only for an
            // unsaved order (DEL_Id 0) whose trail was not chosen by hand.
            try
            {
                foreach (var shi in _shipments.ActiveItems)
                {
                    shi.AutoUpdateTrail();
                }

                if (!_trailManuallySet && DEL_Id == 0)
                {
                    DEL_TRA_Id = GetAutoTrail(StartAddress, EndAddress);
                    _trailManuallySet = false;
                }
            }
            catch (Exception exception)
            {
                _cyritiaLogger.LogError(exception);
            }
            finally
            {
                // Cleared in finally, so the flag resets even when the update failed.
                AutoTrailDataChanged = false;
            }
        }

        /// <summary>
        /// Returns the TRA_Id of the first active trail, in cache order, that has a sender rule
        /// matching adrFrom and a receiver rule matching adrTo, or 0. count works as a found flag
        /// and is reset between the sender and receiver checks.
        /// </summary>
        public int GetAutoTrail(Address adrFrom, Address adrTo)
        {
            var trails = _cache.Trails.GetAll(OFF_Id);
            foreach (var trail in trails)
            {
                if (!trail.Active)
                {
                    continue;
                }

                var count = 0;
                foreach (var rule in trail.AutoTrailRules.Where(x => x.ATR_Sender == true))
                {
                    var adr1 = adrFrom;
                    if (rule.MatchesAddress(adr1.ADR_COU_Id, adr1.ADR_ZipCode, adr1.ADR_City, adr1.ADR_Street))
                    {
                        count++;
                        break;
                    }
                }

                // When no sender rule matched, the trail is skipped without testing receivers.
                if (count == 0)
                {
                    continue;
                }

                {
                    count = 0;
                    foreach (var rule in trail.AutoTrailRules.Where(x => x.ATR_Sender == false))
                    {
                        var adr = adrTo;
                        if (rule.MatchesAddress(adr.ADR_COU_Id, adr.ADR_ZipCode, adr.ADR_City, adr.ADR_Street))
                        {
                            count++;
                            break;
                        }
                    }


                    if (count > 0)
                    {
                        return trail.TRA_Id;
                    }
                }
            }

            return 0;
        }

        public bool AutoDispatch(RoutePlan rp)
        {
            var started = false;
            try
            {
                // No plan means nothing to do, and this is reported as success.
                if (rp == null)
                {
                    return true;
                }

                // Reentry is rejected and false is returned. Finally clears the in-progress flag
                // only when this call set it.
                if (!AutoDispatchInProgress)
                {
                    AutoDispatchInProgress = true;
                    started = true;
                    _dontAutoDispatchNewRoutePlan = true;


                    var autoDispatch = _autoDispatchFactory.Create();

                    // The chosen plan is stored before dispatching with it. Afterwards the
                    // dispatch-pending flag clears and weight and price are marked for
                    // recalculation.
                    RoutePlan = rp;

                    var result = autoDispatch.PerformAutoDispatch(this, rp);

                    AutoDispatchDataChanged = false;
                    WeightDataChanged = true;
                    PriceDataChanged = true;

                    return result;
                }

                ActionLog.AutoDispatch.AddLogEntry("Error - Something tried to run AutoDispatch while already in progress(2)");
                _cyritiaLogger.LogInformation(
                    "AutoDispatchAlreadyRunning2 - Locked! DEL_Id:" + DEL_Id);
                return false;
            }
            finally
            {
                if (started)
                {
                    _dontAutoDispatchNewRoutePlan = false;
                    AutoDispatchInProgress = false;
                }
            }
        }

        /// <summary>
        /// Drops every stop that no live leg uses and that is not the start or the end: a stop with
        /// a nonzero ADR_Id is flagged, a stop with id 0 is removed. Cost lines of its crediting
        /// units go first. Always returns true.
        /// </summary>
        private bool DeleteIntermediateAddresses()
        {
            var i = 0;
            Address del;
            var used = new Dictionary<Address, bool>();
            // Legs flagged Delete do not count, so a stop used only by removed legs goes.
            foreach (Shipment s in Shipments)
            {
                if (s.Delete == false)
                {
                    used[s.AddressFrom] = true;
                    used[s.AddressTo] = true;
                }
            }
            used[StartAddress] = true;
            used[EndAddress] = true;

            // Walked from the back, so removing index i shifts only entries already visited.
            i = _addresses.Count - 1;
            while (i >= 0)
            {
                del = _addresses[i];
                if (!used.ContainsKey(del))
                {
                    foreach (var rcu in del.ResourceCreditingUnits.ActiveItems)
                    {
                        CreateOrRemoveAutomaticCostPriceItem(rcu, 0, true);
                    }

                    if (del.ADR_Id != 0)
                    {
                        del.Delete = true;
                    }
                    else
                    {
                        _addresses.Delete(i);
                    }
                }

                i--;
            }
            return true;
        }


        //Kalt fra SaveOrderClient
        public bool DeleteShipmentsAndAddresses()
        {
            // An empty keep list removes every leg; among the stops, only StartAddress and
            // EndAddress survive.
            return DeleteShipmentsAndAddresses(new List<Shipment>());
        }

        public bool DeleteShipmentsAndAddresses(List<Shipment> shipmentsToKeep)
        {
            // DeleteAllShipments always returns true, so the stop cleanup always runs.
            return DeleteAllShipments(shipmentsToKeep) &&
                   DeleteIntermediateAddresses();
        }


        public bool SaveShipments(bool dontSaveAddresses)
        {
            try
            {
                // New legs touching a terminal are collected before anything is saved, so the
                // SHI_Id == 0 test sees them as they were before this save.
                StoreShipmentsToTerminalNotify();

                // The office's system user performs the pending tasks and the save.
                var sys = _systemUser.GetSystemUser(this.OFF_Id, SystemUser.SystemUserType.System);
                PerformPendingWorkerTimerTasks(sys, false, false);

                //Utfør alle tasks som mangler mens sys settes som bruker.
                SaveShipments(0, sys, dontSaveAddresses);
                _orderDataStructureDataSource.RefreshShipmentLocked(this.OFF_Id, this.DEL_Id);

                UpdateConsignmentsForShipments(sys);

                //Oppdater Daglig leder-planen - dispatch-window må være oppdatert.
                //Daglig leder planen oppdateres bare hvis den har stått åpen tidligere.
                //Større endringer gjort ved ordre-konvolutt som kan ha at med seg 
                //at siste shipment blir fjernet og Shipments.Count == 0
                //Siste ledd av DEL_DTP_Id > 0 er en beskyttelse mot hva som er en 
                //ukjent årsak til bruk av denne hvis feltet er tomt. DEL_DTP_Id skal alltid ha en verdi.
                UpdateDispatchWindow(false);
                //Update/Notify the terminal regarding any consolidation closing.
                SendTerminalNotifications();

                return true;
            }
            catch (ErrorSavingException exception)
            {
                // Only ErrorSavingException turns into false; other exceptions reach the caller.
                _cyritiaLogger.LogError(exception);
                return false;
            }
        }

        /// <summary>
        /// Collects legs that are not trashed, have SHI_Id 0, and start or end at a terminal stop
        /// (nonzero ADR_HUB_Id).
        /// </summary>
        private void StoreShipmentsToTerminalNotify()
        {
            _shipmentsToNotify.Clear();
            foreach (var shi in _shipments)
            {
                if (!shi.SHI_Trashed && shi.SHI_Id == 0)
                {
                    if (shi.AddressFrom.ADR_HUB_Id != 0 || shi.AddressTo.ADR_HUB_Id != 0)
                    {
                        _shipmentsToNotify.Add(shi);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the customer's report for the message type with the leg, the terminal and the
        /// direction, sends it to each terminal recipient and logs every accepted send. Email
        /// addresses are split on semicolon, comma and space, phone numbers on semicolon and comma,
        /// and empty pieces are skipped. Message types other than email and SMS send nothing.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Full)]
        private void SendTerminalNotification(
            MET_MessageType MET_Id,
            Shipment shi,
            ISelectableHub terminal,
            bool departing)
        {
            var notificationData =
                new NotificationData
                {
                    Shipment = shi,
                    Terminal = terminal,
                    Departing = departing,
                };

            var del = shi.Delivery;
            var tr = _textReportFactory.Create();
            var rep = tr.GetReportForCustomer(MET_Id, OFF_Id, del.DEL_CUS_Id, del.DEL_CRE_Id, del.DEL_PST_Id);
            var report = tr.DoParse(rep, notificationData);

            var mplids = new List<Tuple<int, string>>();
            switch (MET_Id)
            {
                case MET_MessageType.SendEmail:
                    foreach (var adr in terminal.HUB_NotificationEmailAddress.Split(new[] { ';', ',', ' ' }))
                    {
                        if (adr.Trim().Length > 0)
                        {
                            var response =
                                _mailSender.SendMailMessage(OFF_Id,
                                    _cache.Offices.GetSingle(OFF_Id).OFF_EmailAddress,
                                    adr,
                                    report.Header,
                                    report.Body,
                                    "",
                                    false);
                            // Only a successful send with a nonzero log id is kept for the
                            // notification log.
                            if (response.ResultOk && response.MPL_Id != 0)
                            {
                                mplids.Add(new Tuple<int, string>(response.MPL_Id, adr));
                            }
                        }
                    }

                    break;
                case MET_MessageType.SendSMS:
                    var sender = _sMSSenderFactory.Create(OFF_Id);
                    foreach (var adr in terminal.HUB_NotificationPhone.Split(new[] { ';', ',' }))
                    {
                        if (adr.Trim().Length > 0)
                        {
                            var mpl = sender
                                .SendSMSReturnLog(adr, report.Body);
                            if (mpl != 0)
                            {
                                mplids.Add(new Tuple<int, string>(mpl, adr));
                            }
                        }
                    }

                    break;
            }

            // One log row is written per recipient, with the report id, or 0 when no report was
            // found.
            if (mplids.Count > 0)
            {
                foreach (var mpl in mplids)
                {
                    var recipient = mpl.Item2;
                    var emailResponseID = mpl.Item1;

                    _notificationsDataSource.SaveNotifactionLog(
                        OFF_Id,
                        emailResponseID,
                        (int)MET_Id,
                        rep?.REP_Id ?? 0,
                        DEL_Id,
                        0,
                        0, //SCO_Id
                        0, //SGN_Id
                        0, //EMP_Id
                        0, //VHC_Id
                        0, //WSE_Id 
                        0, //SEC_Id
                        false,
                        1,
                        recipient,
                        EarliestDeliveryDateTime,
                        LatestDeliveryDateTime,
                        EstimatedPickupTime,
                        EstimatedDeliveryTime);
                }
            }
        }

    }
}
