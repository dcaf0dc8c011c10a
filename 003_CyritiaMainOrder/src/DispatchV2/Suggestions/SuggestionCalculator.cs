/*
 * Ranks how well dispatch shipments fit together, to suggest either unassigned shipments that go
 * with a set of shipments or working sessions whose shipments go with one shipment. Both public
 * methods send each pairing through MathShipments. It tries a fixed sequence of address-line,
 * street, geo-zone and zone-direction comparisons, returns the first that holds, and hands back
 * the matched names through two ref strings. SuggestShipments keeps the highest match per
 * unassigned shipment, with the single-zone rules excluded. SuggestResources keeps the highest
 * match per GetCategory tier for each working session. Shipments, sessions and resources are read
 * from the DispatchViewModel given at construction on every call, and office data comes from the
 * cache.
 */
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.Filter;

namespace Cyritia.Main.Order.DispatchV2.Suggestions
{
    public class SuggestionCalculator
    {
        /// <summary>
        /// Produces the ResourceSuggestion objects that SuggestResources fills in and returns.
        /// </summary>
        protected readonly IResourceSuggestionFactory _resourceSuggestionFactory;
        /// <summary>
        /// Used only to look up a working session's office and its master resource type.
        /// </summary>
        protected readonly ICache _cache;
        /// <summary>
        /// Source of UnassignedResourceShipments, WorkingSessionsClone and Resources; it is read at
        /// call time, so results reflect its state when a Suggest method runs.
        /// </summary>
        private readonly DispatchViewModel _dispatchViewModel;

        public SuggestionCalculator(IResourceSuggestionFactory resourceSuggestionFactory, ICache cache,
            DispatchViewModel dispatchViewModel)
        {
            _resourceSuggestionFactory = resourceSuggestionFactory;
            _cache = cache;
            _dispatchViewModel = dispatchViewModel;
        }

        /// <summary>
        /// Returns the first rule, in source order, that the candidate satisfies relative to
        /// investigatedShipment and that excludedOptions does not list; when several rules hold,
        /// position in this method decides the winner, not the enum value. zoneName1 receives the
        /// matched address line, street, zone or direction name, and zoneName2 is set only by the
        /// combined rules. Otherwise both keep whatever the caller passed in, which is why callers
        /// reset them to empty before each call.
        /// </summary>
        private static SuggestionBase.MathTypes MathShipments(ShipmentViewModel investigatedShipment, ShipmentViewModel candidate, FilterSettings filter, ref string zoneName1, ref string zoneName2, List<SuggestionBase.MathTypes> excludedOptions)
        {
            // The filter screens only the candidate; a null filter lets every candidate through.
            if (filter != null && !filter.MatchesFilter(candidate))
            {
                return SuggestionBase.MathTypes.None;
            }

            // Address-line and street rules require a non-empty value on the investigated side, so
            // two blank lines never match, and equal sender geo-zone names, so the same line in
            // different zones does not count. Pickup rules require DSI_Pickup to be false on both
            // shipments.
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.PickupAtSenderCustomer) && investigatedShipment.AddressFrom.ADR_AddrLine1 != "" &&
                investigatedShipment.AddressFrom.ADR_AddrLine1 == candidate.AddressFrom.ADR_AddrLine1)
            {
                if (investigatedShipment.AddressFrom.GeoZone?.Name == candidate.AddressFrom.GeoZone?.Name &&
                    !investigatedShipment.DSI_Pickup && !candidate.DSI_Pickup)
                {
                    zoneName1 = investigatedShipment.AddressFrom.ADR_AddrLine1;
                    return SuggestionBase.MathTypes.PickupAtSenderCustomer;
                }
            }

            // Compares the investigated sender with the candidate's receiver, and checks
            // DSI_Pickup only on the investigated shipment, as every deliver-at-sender rule does.
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.DeliverAtSenderCustomer) && investigatedShipment.AddressFrom.ADR_AddrLine1 != "" &&
                investigatedShipment.AddressFrom.ADR_AddrLine1 == candidate.AddressTo.ADR_AddrLine1)
            {
                if (investigatedShipment.AddressFrom.GeoZone?.Name == candidate.AddressTo.GeoZone?.Name &&
                    !investigatedShipment.DSI_Pickup)
                {
                    zoneName1 = investigatedShipment.AddressFrom.ADR_AddrLine1;
                    return SuggestionBase.MathTypes.DeliverAtSenderCustomer;
                }
            }

            if (!excludedOptions.Contains(SuggestionBase.MathTypes.PickupAtSenderStreet) && investigatedShipment.AddressFrom.ADR_Street != "" &&
                investigatedShipment.AddressFrom.ADR_Street == candidate.AddressFrom.ADR_Street)
            {
                if (investigatedShipment.AddressFrom.GeoZone?.Name == candidate.AddressFrom.GeoZone?.Name &&
                    !investigatedShipment.DSI_Pickup && !candidate.DSI_Pickup)
                {
                    zoneName1 = investigatedShipment.AddressFrom.ADR_Street;
                    return SuggestionBase.MathTypes.PickupAtSenderStreet;
                }
            }

            if (!excludedOptions.Contains(SuggestionBase.MathTypes.DeliverAtSenderStreet) && investigatedShipment.AddressFrom.ADR_Street != "" &&
                investigatedShipment.AddressFrom.ADR_Street == candidate.AddressTo.ADR_Street)
            {
                if (investigatedShipment.AddressFrom.GeoZone?.Name == candidate.AddressTo.GeoZone?.Name &&
                    !investigatedShipment.DSI_Pickup)
                {
                    zoneName1 = investigatedShipment.AddressFrom.ADR_Street;
                    return SuggestionBase.MathTypes.DeliverAtSenderStreet;
                }
            }

            //PickupInSenderZone X DeliverInReceiverZone +
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.PickupInSenderZoneAndDeliverInReceiverZone))
            {
                // Combined rules need the sender zones and the receiver zones (or directions) to
                // match, and they are tried before the single PickupInSenderZone rule. A pair that
                // fits both therefore reports the combined rule with both names.
                if (investigatedShipment.AddressFrom.GeoZone?.Name != "")
                {
                    if (investigatedShipment.AddressFrom.GeoZone?.Name == candidate.AddressFrom.GeoZone?.Name &&
                        !candidate.DSI_Pickup && !investigatedShipment.DSI_Pickup)
                    {
                        if (investigatedShipment.AddressTo.GeoZone?.Name != "")
                        {
                            if (investigatedShipment.AddressTo.GeoZone?.Name == candidate.AddressTo.GeoZone?.Name)
                            {
                                // Zone and direction names are trimmed here, while address lines,
                                // streets and the receiver-only names near the end are returned as
                                // stored.
                                zoneName1 = investigatedShipment.AddressFrom.GeoZone?.Name.Trim();
                                zoneName2 = investigatedShipment.AddressTo.GeoZone?.Name.Trim();
                                return SuggestionBase.MathTypes.PickupInSenderZoneAndDeliverInReceiverZone;
                            }
                        }
                    }
                }
            }

            //PickupInSenderZone X DeliverInReceiverZoneDirection +
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.PickupInSenderZoneAndDeliverInReceiverZoneDirection))
            {
                // Same as the rule above, except the receiver side is compared by
                // ZoneDirectionCode instead of GeoZone.
                if (investigatedShipment.AddressFrom.GeoZone?.Name != "")
                {
                    if (investigatedShipment.AddressFrom.GeoZone?.Name == candidate.AddressFrom.GeoZone?.Name &&
                        !candidate.DSI_Pickup && !investigatedShipment.DSI_Pickup)
                    {
                        if (investigatedShipment.AddressTo.ZoneDirectionCode?.Name != "")
                        {
                            if (investigatedShipment.AddressTo.ZoneDirectionCode?.Name ==
                                candidate.AddressTo.ZoneDirectionCode?.Name)
                            {
                                zoneName1 = investigatedShipment.AddressFrom.GeoZone?.Name.Trim();
                                zoneName2 = investigatedShipment.AddressTo.ZoneDirectionCode?.Name.Trim();
                                return SuggestionBase.MathTypes.PickupInSenderZoneAndDeliverInReceiverZoneDirection;
                            }
                        }
                    }
                }
            }

            //PickupInSenderZone
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.PickupInSenderZone))
            {
                if (investigatedShipment.AddressFrom.GeoZone?.Name != "")
                {
                    if (investigatedShipment.AddressFrom.GeoZone?.Name == candidate.AddressFrom.GeoZone?.Name &&
                        !candidate.DSI_Pickup && !investigatedShipment.DSI_Pickup)
                    {
                        zoneName1 = investigatedShipment.AddressFrom.GeoZone?.Name.Trim();
                        return SuggestionBase.MathTypes.PickupInSenderZone;
                    }
                }
            }

            //DeliverInSenderZone
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.DeliverInSenderZone))
            {
                // Matches when the candidate delivers into the zone where the investigated
                // shipment is picked up.
                if (investigatedShipment.AddressFrom.GeoZone?.Name != "")
                {
                    if (investigatedShipment.AddressFrom.GeoZone?.Name == candidate.AddressTo.GeoZone?.Name &&
                        !investigatedShipment.DSI_Pickup)
                    {
                        zoneName1 = investigatedShipment.AddressFrom.GeoZone?.Name.Trim();
                        return SuggestionBase.MathTypes.DeliverInSenderZone;
                    }
                }
            }

            //PickupInSenderZoneDirection & DeliverInReceiverZone
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZone))
            {
                // Repeats the sender-zone rules with ZoneDirectionCode names. Because these come
                // after all sender geo-zone rules, a pair sharing a sender zone reports the zone
                // rule instead.
                if (investigatedShipment.AddressFrom.ZoneDirectionCode?.Name != "")
                {
                    if (investigatedShipment.AddressFrom.ZoneDirectionCode?.Name ==
                        candidate.AddressFrom.ZoneDirectionCode?.Name &&
                        !candidate.DSI_Pickup && !investigatedShipment.DSI_Pickup)
                    {
                        if (investigatedShipment.AddressTo.GeoZone?.Name != "")
                        {
                            if (investigatedShipment.AddressTo.GeoZone?.Name == candidate.AddressTo.GeoZone?.Name)
                            {
                                zoneName1 = investigatedShipment.AddressFrom.ZoneDirectionCode?.Name.Trim();
                                zoneName2 = investigatedShipment.AddressTo.GeoZone?.Name.Trim();
                                return SuggestionBase.MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZone;
                            }
                        }
                    }
                }
            }

            //PickupInSenderZoneDirection & DeliverInReceiverZoneDirection
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZoneDirection))
            {
                if (investigatedShipment.AddressFrom.ZoneDirectionCode?.Name != "")
                {
                    if (investigatedShipment.AddressFrom.ZoneDirectionCode?.Name ==
                        candidate.AddressFrom.ZoneDirectionCode?.Name &&
                        !candidate.DSI_Pickup && !investigatedShipment.DSI_Pickup)
                    {
                        if (investigatedShipment.AddressTo.ZoneDirectionCode?.Name != "")
                        {
                            if (investigatedShipment.AddressTo.ZoneDirectionCode?.Name ==
                                candidate.AddressTo.ZoneDirectionCode?.Name)
                            {
                                zoneName1 = investigatedShipment.AddressFrom.ZoneDirectionCode?.Name.Trim();
                                zoneName2 = investigatedShipment.AddressTo.ZoneDirectionCode?.Name.Trim();
                                return SuggestionBase.MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZoneDirection;
                            }
                        }
                    }
                }
            }

            //PickupInSenderZoneDirection
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.PickupInSenderZoneDirection))
            {
                if (investigatedShipment.AddressFrom.ZoneDirectionCode?.Name != "")
                {
                    if (investigatedShipment.AddressFrom.ZoneDirectionCode?.Name ==
                        candidate.AddressFrom.ZoneDirectionCode?.Name &&
                        !candidate.DSI_Pickup && !investigatedShipment.DSI_Pickup)
                    {
                        zoneName1 = investigatedShipment.AddressFrom.ZoneDirectionCode?.Name.Trim();
                        return SuggestionBase.MathTypes.PickupInSenderZoneDirection;
                    }
                }
            }

            //DeliverInSenderZoneDirection
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.DeliverInSenderZoneDirection))
            {
                if (investigatedShipment.AddressFrom.ZoneDirectionCode?.Name != "")
                {
                    if (investigatedShipment.AddressFrom.ZoneDirectionCode?.Name ==
                        candidate.AddressTo.ZoneDirectionCode?.Name &&
                        !investigatedShipment.DSI_Pickup)
                    {
                        zoneName1 = investigatedShipment.AddressFrom.ZoneDirectionCode?.Name.Trim();
                        return SuggestionBase.MathTypes.DeliverInSenderZoneDirection;
                    }
                }
            }

            //DeliverAtReceiverCustomer
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.DeliverAtReceiverCustomer) && investigatedShipment.AddressTo.ADR_AddrLine1 != "" &&
                investigatedShipment.AddressTo.ADR_AddrLine1 == candidate.AddressTo.ADR_AddrLine1)
            {
                // Receiver-side rules ignore DSI_Pickup and are reached only when no sender-side
                // rule matched or all sender-side rules were excluded.
                if (investigatedShipment.AddressTo.GeoZone?.Name == candidate.AddressTo.GeoZone?.Name)
                {
                    zoneName1 = investigatedShipment.AddressTo.ADR_AddrLine1;
                    return SuggestionBase.MathTypes.DeliverAtReceiverCustomer;
                }
            }

            //DeliverAtReceiverStreet
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.DeliverAtReceiverStreet) && investigatedShipment.AddressTo.ADR_Street != "" &&
                investigatedShipment.AddressTo.ADR_Street == candidate.AddressTo.ADR_Street)
            {
                if (investigatedShipment.AddressTo.GeoZone?.Name == candidate.AddressTo.GeoZone?.Name)
                {
                    zoneName1 = investigatedShipment.AddressTo.ADR_Street;
                    return SuggestionBase.MathTypes.DeliverAtReceiverStreet;
                }
            }

            //DeliverInReceiverZone
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.DeliverInReceiverZone))
            {
                // This rule and the direction rule below are the loosest tests, comparing only the
                // receiver zone or direction; SuggestShipments excludes both.
                if (investigatedShipment.AddressTo.GeoZone?.Name != "")
                {
                    if (investigatedShipment.AddressTo.GeoZone?.Name == candidate.AddressTo.GeoZone?.Name)
                    {
                        zoneName1 = investigatedShipment.AddressTo.GeoZone?.Name;
                        return SuggestionBase.MathTypes.DeliverInReceiverZone;
                    }
                }
            }

            //DeliverInReceiverZoneDirection
            if (!excludedOptions.Contains(SuggestionBase.MathTypes.DeliverInReceiverZoneDirection))
            {
                if (investigatedShipment.AddressTo.ZoneDirectionCode?.Name != "")
                {
                    if (investigatedShipment.AddressTo.ZoneDirectionCode?.Name ==
                        candidate.AddressTo.ZoneDirectionCode?.Name)
                    {
                        zoneName1 = investigatedShipment.AddressTo.ZoneDirectionCode?.Name;
                        return SuggestionBase.MathTypes.DeliverInReceiverZoneDirection;
                    }
                }
            }

            // Reached when the filter passed but no rule that was not excluded held.
            return SuggestionBase.MathTypes.None;
        }

        /// <summary>
        /// For each unassigned shipment, compares it as candidate against every load-affecting
        /// shipment in shipments and keeps the result with the greatest enum value, together with
        /// that result's zone names. Only shipments with a match above zero are returned, ordered
        /// by ShipmentSuggestion's own comparison. The filter therefore screens the unassigned
        /// shipments, not the reference list.
        /// </summary>
        public List<ShipmentSuggestion> SuggestShipments(List<ShipmentViewModel> shipments, FilterSettings filter)
        {
            var shipmentSuggestions = new List<ShipmentSuggestion>();
            SuggestionBase.MathTypes match;
            string zoneName1 = "";
            string zoneName2 = "";

            // Excludes the six single-zone and single-direction rules, so a suggestion here needs
            // an address or street match, a combined sender-and-receiver zone match, or a receiver
            // address or street match.
            var itemsToExcludedFilter = new List<SuggestionBase.MathTypes> {
                SuggestionBase.MathTypes.PickupInSenderZone, SuggestionBase.MathTypes.DeliverInSenderZone,
                SuggestionBase.MathTypes.PickupInSenderZoneDirection, SuggestionBase.MathTypes.DeliverInSenderZoneDirection,
                SuggestionBase.MathTypes.DeliverInReceiverZone, SuggestionBase.MathTypes.DeliverInReceiverZoneDirection,
            };

            // Iterates the view model's unassigned shipments, not the shipments argument, which
            // only supplies the references.
            foreach (ShipmentViewModel investigatedShipment in _dispatchViewModel.UnassignedResourceShipments)
            {
                var shipmentSuggestion = new ShipmentSuggestion();
                shipmentSuggestion.Shipment = investigatedShipment;
                shipmentSuggestion.Match = SuggestionBase.MathTypes.None;

                foreach (var referenceShipment in shipments)
                {
                    // The investigated shipment itself is skipped if it appears in the list, and
                    // shipments that do not affect vehicle load are never used as references.
                    if (referenceShipment.DSI_AffectsVehicleLoad && investigatedShipment != referenceShipment)
                    {
                        zoneName1 = "";
                        zoneName2 = "";
                        // In this argument order the reference is the investigated side and the
                        // unassigned shipment is the candidate, so rule names describe the
                        // unassigned shipment relative to the reference.
                        match = MathShipments(referenceShipment, investigatedShipment, filter, ref zoneName1, ref zoneName2, itemsToExcludedFilter);

                        // Strictly greater keeps the earliest reference when two references give
                        // the same match.
                        if (match > shipmentSuggestion.Match)
                        {
                            shipmentSuggestion.Match = match;
                            shipmentSuggestion.Zone1 = zoneName1;
                            shipmentSuggestion.Zone2 = zoneName2;
                        }
                    }
                }

                // Unassigned shipments that matched no reference are left out.
                if (shipmentSuggestion.Match > 0)
                {
                    shipmentSuggestions.Add(shipmentSuggestion);
                }
            }

            shipmentSuggestions.Sort();

            return shipmentSuggestions;
        }
        
        /// <summary>
        /// Groups the sixteen match types into tiers: 4 for sender address or street, 3 for sender
        /// geo-zone rules, 2 for sender zone-direction rules, 1 for receiver-only rules, and 0 for
        /// anything else, including None. SuggestResources keys one suggestion per tier on this
        /// number, so moving a type to another tier changes which matches compete.
        /// </summary>
        private static int GetCategory(SuggestionBase.MathTypes match)
        {
            switch (match)
            {
                case SuggestionBase.MathTypes.PickupAtSenderCustomer:
                case SuggestionBase.MathTypes.DeliverAtSenderCustomer:
                case SuggestionBase.MathTypes.PickupAtSenderStreet:
                case SuggestionBase.MathTypes.DeliverAtSenderStreet:
                    return 4;
                case SuggestionBase.MathTypes.PickupInSenderZone:
                case SuggestionBase.MathTypes.DeliverInSenderZone:
                case SuggestionBase.MathTypes.PickupInSenderZoneAndDeliverInReceiverZone:
                case SuggestionBase.MathTypes.PickupInSenderZoneAndDeliverInReceiverZoneDirection:
                    return 3;
                case SuggestionBase.MathTypes.PickupInSenderZoneDirection:
                case SuggestionBase.MathTypes.DeliverInSenderZoneDirection:
                case SuggestionBase.MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZone:
                case SuggestionBase.MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZoneDirection:
                    return 2;
                case SuggestionBase.MathTypes.DeliverInReceiverZone:
                case SuggestionBase.MathTypes.DeliverInReceiverZoneDirection:
                case SuggestionBase.MathTypes.DeliverAtReceiverCustomer:
                case SuggestionBase.MathTypes.DeliverAtReceiverStreet:
                    return 1;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Scores every working session against shi. For each load-affecting shipment the session
        /// carries, MathShipments compares shi (investigated side) with that shipment (candidate,
        /// screened by filter), with no rules excluded. Each session contributes up to four
        /// suggestions, one per tier, each holding the highest match in its tier, and the combined
        /// list is sorted by ResourceSuggestion's own comparison.
        /// </summary>
        public List<ResourceSuggestion> SuggestResources(ShipmentViewModel shi, FilterSettings filter)
        {
            var resourceSuggestions = new List<ResourceSuggestion>();

            List<SuggestionBase.MathTypes> itemsToExcludedFilter = new List<SuggestionBase.MathTypes>();
            // Replaced for every working session, so tiers never carry over from one session to
            // the next.
            Dictionary<int, ResourceSuggestion> bestMatchByCategory = new();

            SuggestionBase.MathTypes match;
            string zoneName1 = "";
            string zoneName2 = "";

            int shipmentsCount;
            
            // Loop through all working sessions
            foreach (WorkingSessionViewModel workingSession in _dispatchViewModel.WorkingSessionsClone)
            {
                // Collects every shipment tied to the session: first those of the assigned vehicle
                // or employee, then the session's own list.
                List<ShipmentViewModel> workingSessionShipments = new List<ShipmentViewModel>();
                
                // Find vehicle
                if (_cache.Offices.GetSingle(workingSession.OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Vehicle)
                {
                    // A vehicle id of 0 adds nothing from resources, leaving only the session's
                    // own shipments.
                    if (workingSession.WSE_VHC_Id != 0)
                    {
                        foreach (var vehicle in _dispatchViewModel.Resources.GetVehicles(workingSession.OFF_Id, workingSession.WSE_VHC_Id))
                        {
                            workingSessionShipments.AddRange(vehicle.Shipments);
                        }
                    }
                }
                // Find employee
                else
                {
                    // Sessions whose office is not of the Vehicle type take shipments from
                    // matching employees instead, and an employee id of 0 adds none.
                    if (workingSession.WSE_EMP_Id != 0)
                    {
                        foreach (var employee in _dispatchViewModel.Resources.GetEmployees(workingSession.OFF_Id, workingSession.WSE_EMP_Id))
                        {
                            workingSessionShipments.AddRange(employee.Shipments);
                        }
                    }
                }

                // Session shipments are appended without removing duplicates, so a shipment held
                // by both the resource and the session is compared and counted once per listing.
                if (workingSession.Shipments != null)
                {
                    workingSessionShipments.AddRange(workingSession.Shipments);
                }

                // ShipmentCount is the number of load-affecting entries in the combined list,
                // computed before matching and shared by every suggestion from this session. For
                // example, three entries of which two affect load give 2, even if only one of them
                // matches shi.
                shipmentsCount = 0;
                foreach (var shipment in workingSessionShipments)
                {
                    if (shipment.DSI_AffectsVehicleLoad)
                        shipmentsCount++;
                }
                
                // For each working session, loop through all shipments and find the best match for each
                bestMatchByCategory = new Dictionary<int, ResourceSuggestion>();
                foreach (ShipmentViewModel referenceShipment in workingSessionShipments)
                {
                    // Skips shi when the session already holds it, so a shipment is never matched
                    // against itself.
                    if (shi != referenceShipment &&
                        referenceShipment.DSI_AffectsVehicleLoad) // Not the shipment in question?
                    {
                        zoneName1 = "";
                        zoneName2 = "";
                        match = MathShipments(shi, referenceShipment, filter, ref zoneName1, ref zoneName2, itemsToExcludedFilter);

                        // Every rule MathShipments can return maps to a tier from 1 to 4.
                        if (match > 0)
                        {
                            int category = GetCategory(match);
                            if (!bestMatchByCategory.TryGetValue(category, out ResourceSuggestion? best))
                            {
                                // The first match in a tier creates the suggestion. Later matches
                                // in that tier only raise Match and the zone names when their enum
                                // value is higher. For example, PickupInSenderZone followed by
                                // PickupInSenderZoneAndDeliverInReceiverZone both fall in tier 3
                                // and share one suggestion, while a DeliverInReceiverZone match
                                // makes a separate tier-1 suggestion for the same session.
                                best = _resourceSuggestionFactory.Create();
                                best.WorkingSession = workingSession;
                                best.Match = match;
                                best.ShipmentCount = shipmentsCount;
                                bestMatchByCategory[category] = best;
                                best.Zone1 = zoneName1;
                                best.Zone2 = zoneName2;
                            }
                            else
                            {
                                best = bestMatchByCategory[category];
                                if (match > best.Match)
                                {
                                    best.Match = match;
                                    best.Zone1 = zoneName1;
                                    best.Zone2 = zoneName2;
                                }
                            }
                        }
                    }
                }

                // Only tiers that matched are added; a session with no matching shipment
                // contributes nothing.
                resourceSuggestions.AddRange(bestMatchByCategory.Values);
            }

            // Ordering comes from ResourceSuggestion's comparison, so suggestions from different
            // sessions and tiers are interleaved.
            resourceSuggestions.Sort();
            return resourceSuggestions;
        }
    }
}
