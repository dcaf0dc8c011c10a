/*
 * Picks and orders price-service-time rules for a shipment between a from and a to location.
 * GetBestMatch scores every rule on the from side (country, then price zone or zipcode filter),
 * then on the to side, drops rules that fail either side, and returns the highest-scoring rule or
 * null. ComparePriceServiceTimeModels is a three-way comparison for sorting rules: it ranks them
 * by how specific their filters are, then by time settings, flags and remark. The logger is used
 * only by GetBestMatch when an exception is caught. The price-zone cache is used only by the
 * comparison.
 */
using NodaTime;
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Holds no state beyond the two services set in the constructor.
    /// </summary>
    public class PriceServiceTimeHelperImplementation : IPriceServiceTimeHelper
    {
        /// <summary>
        /// Receives the exception when GetBestMatch fails, so the method returns null instead of
        /// throwing.
        /// </summary>
        protected readonly Utility.ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Source of PriceZone records, looked up by office id and zone id, whose Order and Active
        /// values decide the price-zone tiers of the comparison.
        /// </summary>
        protected readonly ICache _cache;


        /// <summary>
        /// Returns the rule with the highest from+to score, or null when no rule matches both sides
        /// or an exception is caught. Each side scores 5 for an exact price-zone id, 2 when the
        /// rule's zone appears among that side's address zones, 2 for a zipcode match with a
        /// like/start/stop filter and 1 for a zipcode match with no filter. A zero country id on
        /// the rule matches any country, and a zero zone id leaves the decision to the zipcode
        /// filter. Example: exact from zone (5) plus a filtered to zipcode (2) scores 7 and beats
        /// an unfiltered from zipcode (1) plus an exact to zone (5), which scores 6.
        /// </summary>
        public PriceServiceTime? GetBestMatch(List<PriceServiceTime> times,
            int COU_Id_From, int PZO_Id_From, string zipCodeFrom, List<AddressZone> zonesFrom,
            int COU_Id_To, int PZO_Id_To, string zipCodeTo, List<AddressZone> zonesTo)
        {
            try
            {
                // Pairs of score and rule; only rules that pass both sides are added.
                List<Tuple<int, PriceServiceTime>> psms = new List<Tuple<int, PriceServiceTime>>();
                foreach (PriceServiceTime psm in times)
                {
                    // Every from branch either assigns this or skips the rule, so it is set
                    // whenever it is used below.
                    int fromScore;

                    // Country.
                    if (psm.PSM_COU_Id_From != 0 && psm.PSM_COU_Id_From != COU_Id_From)
                    {
                        // A rule bound to another from-country is discarded before any scoring.
                        continue;
                    }
                    else
                    {
                        // Price zone.
                        if (psm.PSM_PZO_Id_From != 0)
                        {
                            // An exact price-zone match outranks any zipcode match (5 against at
                            // most 2).
                            if (psm.PSM_PZO_Id_From == PZO_Id_From)
                            {
                                fromScore = 5;
                            }
                            else
                            {
                                // Check if the price zone matches a zone/radius.
                                List<AddressZone> matchingZones = zonesFrom.FindAll(z => z.PZO_Id == psm.PSM_PZO_Id_From);
                                // The rule's zone is not the address's own zone, but it appears
                                // among zonesFrom, so it counts as a weaker match.
                                if (matchingZones.Count > 0)
                                {
                                    fromScore = 2;
                                }
                                else
                                {
                                    // A rule tied to a zone the from address does not have is
                                    // discarded, and its zipcode filter is never consulted.
                                    continue;
                                }
                            }
                        }
                        // Zipcode.
                        else if (PriceServiceTime.Match(zipCodeFrom, psm.PSM_LikeFrom!, psm.PSM_StartFrom!, psm.PSM_StopFrom!))
                        {
                            // A match with all three filter strings empty scores 1, which ranks it
                            // below any filtered zipcode rule (2).
                            fromScore = psm.PSM_LikeFrom!.Length > 0 || psm.PSM_StartFrom!.Length > 0 || psm.PSM_StopFrom!.Length > 0 ? 2 : 1;
                        }
                        else
                        {
                            continue;
                        }

                        // Unlike the from side, an unmatched to side does not skip the rule at
                        // once; toScore stays 0 and the check below drops it.
                        int toScore = 0;

                        // Country.
                        if (psm.PSM_COU_Id_To == 0 || psm.PSM_COU_Id_To == COU_Id_To)
                        {
                            // Price zone.
                            if (psm.PSM_PZO_Id_To != 0)
                            {
                                // Same weights as the from side: 5 for an exact zone, 2 for a zone
                                // found among zonesTo.
                                if (psm.PSM_PZO_Id_To == PZO_Id_To)
                                {
                                    toScore += 5;
                                }
                                else
                                {
                                    // Check if the price zone matches a zone/radius.
                                    List<AddressZone> matchingZones = zonesTo.FindAll(z => z.PZO_Id == psm.PSM_PZO_Id_To);
                                    if (matchingZones.Count > 0)
                                    {
                                        toScore += 2;
                                    }
                                }
                            }
                            // Zipcode.
                            else if (PriceServiceTime.Match(zipCodeTo, psm.PSM_LikeTo!, psm.PSM_StartTo!, psm.PSM_StopTo!))
                            {
                                // A filtered to-zipcode match adds 2, an unfiltered one adds 1.
                                if (psm.PSM_LikeTo!.Length > 0 || psm.PSM_StartTo!.Length > 0 || psm.PSM_StopTo!.Length > 0)
                                {
                                    toScore += 2;
                                }
                                else
                                {
                                    toScore += 1;
                                }
                            }

                            // A to side that matched neither a zone nor a zipcode leaves 0, so the
                            // rule is not added; added totals range from 2 to 10.
                            if (toScore > 0)
                            {
                                psms.Add(new Tuple<int, PriceServiceTime>(fromScore + toScore, psm));
                            }
                        }
                    }
                }
                if (psms.Count > 0)
                {
                    // Sorts descending by score. List.Sort is not stable, so when several rules
                    // share the top score, their input order does not decide which one is
                    // returned.
                    psms.Sort((a, b) => b.Item1.CompareTo(a.Item1));
                    return psms[0].Item2;
                }
                // No rule passed both sides, which includes an empty times list.
                return null;
            }
            catch (Exception ex)
            {
                // Any exception, such as a null times list, is logged with an empty message and
                // reported as no match.
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
        }


        /// <summary>
        /// Negative puts a first, positive puts b first, and 0 means every tier tied. Tiers run in
        /// order and the first non-zero result decides: from exact zipcode, from price zone, from
        /// zipcode range, from zipcode prefix, the same four for the to side, then pickup and
        /// delivery times and minutes, mandatory flags, remark length, cutoff time and weekend
        /// flags. For most optional values, a rule that has the value sorts ahead of one that lacks
        /// it.
        /// </summary>
        public int ComparePriceServiceTimeModels(IPriceServiceTimeCompareFields a, IPriceServiceTimeCompareFields b)
        {
            // Holds each tier's result; a tier that leaves it at 0 hands the decision to the next
            // tier.
            int iResult = 0;

            // First check on from-zipcode filter.
            bool bSpecificB = b.PSM_LikeFrom.Length > 0 && !b.PSM_LikeFrom.Contains('%');

            // A like filter without '%' names one exact zipcode and beats a pattern or an empty
            // filter; two exact filters are ordered as strings.
            if (a.PSM_LikeFrom.Length > 0 && !a.PSM_LikeFrom.Contains('%'))
            {
                // A specific from-zipcode filter that is as specific as possible for a test value, is preferred over a less specific filter.
                // So test B should also contain a from-zipcode filter.
                if (bSpecificB)
                {
                    iResult = a.PSM_LikeFrom.CompareTo(b.PSM_LikeFrom);
                }
                else
                {
                    iResult = -1;
                }
            }
            else if (bSpecificB)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            // Second check on from-price-zone filter.
            if (a.PSM_PZO_Id_From > 0 && b.PSM_PZO_Id_From > 0)
            {
                // First compare on location order within the price zone.
                Common.CacheItems.SelectableItems.PriceZone zoneA = _cache.PriceZones.GetSingle(a.OFF_Id, a.PSM_PZO_Id_From, true);
                Common.CacheItems.SelectableItems.PriceZone zoneB = _cache.PriceZones.GetSingle(b.OFF_Id, b.PSM_PZO_Id_From, true);
                // When both rules have a zone, the lower zone Order sorts first; when the Orders
                // are equal, the Active flags are not consulted and the next tier runs.
                iResult = zoneA.Order.CompareTo(zoneB.Order);
                // When the Orders differ, an inactive zone facing an active one is pushed back
                // regardless of Order; e.g. a with Order 1 inactive against b with Order 2 active
                // gives 1, so b sorts first.
                if (iResult != 0)
                {
                    // Then compare on active.
                    if (!_cache.PriceZones.GetSingle(a.OFF_Id, a.PSM_PZO_Id_From, true).Active && zoneB.Active)
                    {
                        iResult = 1;
                    }
                    else if (!_cache.PriceZones.GetSingle(b.OFF_Id, b.PSM_PZO_Id_From, true).Active && zoneA.Active)
                    {
                        iResult = -1;
                    }
                }
            }
            else if (a.PSM_PZO_Id_From > 0)
            {
                // A from-price-zone filter is preferred over no filter.
                if (!_cache.PriceZones.GetSingle(a.OFF_Id, a.PSM_PZO_Id_From, true).Active)
                {
                    // Only a has a from zone: an inactive zone makes a lose to the zone-less b,
                    // while an active zone makes a win.
                    iResult = 1;
                }
                else
                {
                    iResult = -1;
                }
            }
            else if (b.PSM_PZO_Id_From > 0)
            {
                // Mirror of the case above when only b has a from zone.
                if (!_cache.PriceZones.GetSingle(b.OFF_Id, b.PSM_PZO_Id_From, true).Active)
                {
                    iResult = -1;
                }
                else
                {
                    iResult = 1;
                }
            }
            if (iResult != 0) return iResult;

            // Third check on from-zipcode range filter.
            bool bFilteredB = b.PSM_StartFrom.Length > 0 || b.PSM_StopFrom.Length > 0;

            // A start or stop bound counts as a range filter; a ranged rule sorts ahead of an
            // unranged one.
            if (a.PSM_StartFrom.Length > 0 || a.PSM_StopFrom.Length > 0)
            {
                if (bFilteredB)
                {
                    // Two ranged rules are ordered by start string, then by stop string, compared
                    // as text rather than as numbers.
                    iResult = a.PSM_StartFrom.CompareTo(b.PSM_StartFrom);
                    if (iResult == 0)
                    {
                        iResult = a.PSM_StopFrom.CompareTo(b.PSM_StopFrom);
                    }
                }
                else
                {
                    iResult = -1;
                }
            }
            else if (bFilteredB)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            // Fourth check on from-zipcode filter length.
            if (a.PSM_LikeFrom.Length > 0)
            {
                if (b.PSM_LikeFrom.Length > 0)
                {
                    // When one pattern without its last character is a prefix of the other, the
                    // longer, more specific pattern sorts first. Example: a "12%" against b "123%"
                    // compares the first 2 characters, "12" and "12", which are equal, so the
                    // result is 1 and b sorts first; a "13%" against b "123%" compares "13" with
                    // "12" and the text order decides.
                    if (a.PSM_LikeFrom.Length < b.PSM_LikeFrom.Length)  // So less specific.
                    {
                        iResult = string.Compare(a.PSM_LikeFrom, 0, b.PSM_LikeFrom, 0, a.PSM_LikeFrom.Length - 1); // -1 to ignore the % wildchar at the end.
                        if (iResult == 0)
                        {
                            iResult = 1;
                        }
                    }
                    else if (a.PSM_LikeFrom.Length > b.PSM_LikeFrom.Length)     // So more specific.
                    {
                        iResult = string.Compare(a.PSM_LikeFrom, 0, b.PSM_LikeFrom, 0, b.PSM_LikeFrom.Length - 1); // -1 to ignore the % wildchar at the end.
                        if (iResult == 0)
                        {
                            iResult = -1;
                        }
                    }
                    else
                    {
                        // Patterns of equal length fall back to plain string order.
                        iResult = a.PSM_LikeFrom.CompareTo(b.PSM_LikeFrom);
                    }
                }
                else
                {
                    // A like filter of any kind beats having none.
                    iResult = -1;
                }
            }
            else if (b.PSM_LikeFrom.Length > 0)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            // Fifth check on to-zipcode filter.
            bSpecificB = b.PSM_LikeTo.Length > 0 && !b.PSM_LikeTo.Contains('%');

            // The four to-side tiers repeat the from-side rules on the To fields, with the same
            // ordering and examples.
            if (a.PSM_LikeTo.Length > 0 && !a.PSM_LikeTo.Contains('%'))
            {
                // A specific to-zipcode filter that is as specific as possible for a test value, is preferred over a less specific filter.
                // So test B should also contain a to-zipcode filter.
                if (bSpecificB)
                {
                    iResult = a.PSM_LikeTo.CompareTo(b.PSM_LikeTo);
                }
                else
                {
                    iResult = -1;
                }
            }
            else if (bSpecificB)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            // Sixth check on to-price-zone filter.
            if (a.PSM_PZO_Id_To > 0 && b.PSM_PZO_Id_To > 0)
            {
                // First compare on location order within the price zone.
                Common.CacheItems.SelectableItems.PriceZone zoneA = _cache.PriceZones.GetSingle(a.OFF_Id, a.PSM_PZO_Id_To, true);
                Common.CacheItems.SelectableItems.PriceZone zoneB = _cache.PriceZones.GetSingle(b.OFF_Id, b.PSM_PZO_Id_To, true);
                // Same Order-then-Active rule as the from-zone tier.
                iResult = zoneA.Order.CompareTo(zoneB.Order);
                if (iResult != 0)
                {
                    // Then compare on active.
                    if (!_cache.PriceZones.GetSingle(a.OFF_Id, a.PSM_PZO_Id_To, true).Active && zoneB.Active)
                    {
                        iResult = 1;
                    }
                    else if (!_cache.PriceZones.GetSingle(b.OFF_Id, b.PSM_PZO_Id_To, true).Active && zoneA.Active)
                    {
                        iResult = -1;
                    }
                }
            }
            else if (a.PSM_PZO_Id_To > 0)
            {
                // A to-price-zone filter is preferred over no filter.
                if (!_cache.PriceZones.GetSingle(a.OFF_Id, a.PSM_PZO_Id_To, true).Active)
                {
                    iResult = 1;
                }
                else
                {
                    iResult = -1;
                }
            }
            else if (b.PSM_PZO_Id_To > 0)
            {
                if (!_cache.PriceZones.GetSingle(b.OFF_Id, b.PSM_PZO_Id_To, true).Active)
                {
                    iResult = -1;
                }
                else
                {
                    iResult = 1;
                }
            }
            if (iResult != 0) return iResult;

            // Seventh check on to-zipcode range filter.
            bFilteredB = b.PSM_StartTo.Length > 0 || b.PSM_StopTo.Length > 0;
            if (a.PSM_StartTo.Length > 0 || a.PSM_StopTo.Length > 0)
            {
                if (bFilteredB)
                {
                    iResult = a.PSM_StartTo.CompareTo(b.PSM_StartTo);
                    if (iResult == 0)
                    {
                        iResult = a.PSM_StopTo.CompareTo(b.PSM_StopTo);
                    }
                }
                else
                {
                    iResult = -1;
                }
            }
            else if (bFilteredB)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            // Eighth check on to-zipcode filter length.
            if (a.PSM_LikeTo.Length > 0)
            {
                if (b.PSM_LikeTo.Length > 0)
                {
                    if (a.PSM_LikeTo.Length < b.PSM_LikeTo.Length)  // So less specific.
                    {
                        iResult = string.Compare(a.PSM_LikeTo, 0, b.PSM_LikeTo, 0, a.PSM_LikeTo.Length - 1); // -1 to ignore the % wildchar at the end.
                        if (iResult == 0)
                        {
                            iResult = 1;
                        }
                    }
                    else if (a.PSM_LikeTo.Length > b.PSM_LikeTo.Length)     // So more specific.
                    {
                        iResult = string.Compare(a.PSM_LikeTo, 0, b.PSM_LikeTo, 0, b.PSM_LikeTo.Length - 1); // -1 to ignore the % wildchar at the end.
                        if (iResult == 0)
                        {
                            iResult = -1;
                        }
                    }
                    else
                    {
                        iResult = a.PSM_LikeTo.CompareTo(b.PSM_LikeTo);
                    }
                }
                else
                {
                    iResult = -1;
                }
            }
            else if (b.PSM_LikeTo.Length > 0)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            // A set fixed time sorts ahead of an unset one, and two set times are ordered earliest
            // first.
            if (a.PSM_PickupEarliestFixedTime != null && b.PSM_PickupEarliestFixedTime != null)
            {
                iResult = ((LocalTime)a.PSM_PickupEarliestFixedTime!).CompareTo((LocalTime)b.PSM_PickupEarliestFixedTime!);
            }
            else if (a.PSM_PickupEarliestFixedTime != null)
            {
                iResult = -1;
            }
            else if (b.PSM_PickupEarliestFixedTime != null)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            if (a.PSM_PickupLatestFixedTime != null && b.PSM_PickupLatestFixedTime != null)
            {
                iResult = ((LocalTime)a.PSM_PickupLatestFixedTime!).CompareTo((LocalTime)b.PSM_PickupLatestFixedTime!);
            }
            else if (a.PSM_PickupLatestFixedTime != null)
            {
                iResult = -1;
            }
            else if (b.PSM_PickupLatestFixedTime != null)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            // Nullable.Compare ranks null below any value, so a rule without a driving-time factor
            // sorts first here, the reverse of the neighbouring optional fields.
            iResult = Nullable.Compare(a.PSM_DeliveryEarliestDrivingTimeFactor, b.PSM_DeliveryEarliestDrivingTimeFactor);
            if (iResult != 0) return iResult;

            iResult = Nullable.Compare(a.PSM_DeliveryLatestDrivingTimeFactor, b.PSM_DeliveryLatestDrivingTimeFactor);
            if (iResult != 0) return iResult;

            // A set minute offset sorts ahead of an unset one, and two set offsets are ordered
            // smaller first.
            if (a.PSM_PickupEarliestMinutes != null && b.PSM_PickupEarliestMinutes != null)
            {
                iResult = ((int)a.PSM_PickupEarliestMinutes!).CompareTo(b.PSM_PickupEarliestMinutes);
            }
            else if (a.PSM_PickupEarliestMinutes != null)
            {
                iResult = -1;
            }
            else if (b.PSM_PickupEarliestMinutes != null)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            if (a.PSM_PickupLatestMinutes != null && b.PSM_PickupLatestMinutes != null)
            {
                iResult = ((int)a.PSM_PickupLatestMinutes!).CompareTo(b.PSM_PickupLatestMinutes);
            }
            else if (a.PSM_PickupLatestMinutes != null)
            {
                iResult = -1;
            }
            else if (b.PSM_PickupLatestMinutes != null)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            if (a.PSM_DeliveryEarliestFixedTime != null && b.PSM_DeliveryEarliestFixedTime != null)
            {
                iResult = ((LocalTime)a.PSM_DeliveryEarliestFixedTime!).CompareTo((LocalTime)b.PSM_DeliveryEarliestFixedTime!);
            }
            else if (a.PSM_DeliveryEarliestFixedTime != null)
            {
                iResult = -1;
            }
            else if (b.PSM_DeliveryEarliestFixedTime != null)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            if (a.PSM_DeliveryLatestFixedTime != null && b.PSM_DeliveryLatestFixedTime != null)
            {
                iResult = ((LocalTime)a.PSM_DeliveryLatestFixedTime!).CompareTo((LocalTime)b.PSM_DeliveryLatestFixedTime!);
            }
            else if (a.PSM_DeliveryLatestFixedTime != null)
            {
                iResult = -1;
            }
            else if (b.PSM_DeliveryLatestFixedTime != null)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            if (a.PSM_DeliveryEarliestMinutes != null && b.PSM_DeliveryEarliestMinutes != null)
            {
                iResult = ((int)a.PSM_DeliveryEarliestMinutes!).CompareTo(b.PSM_DeliveryEarliestMinutes);
            }
            else if (a.PSM_DeliveryEarliestMinutes != null)
            {
                iResult = -1;
            }
            else if (b.PSM_DeliveryEarliestMinutes != null)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            if (a.PSM_DeliveryLatestMinutes != null && b.PSM_DeliveryLatestMinutes != null)
            {
                iResult = ((int)a.PSM_DeliveryLatestMinutes!).CompareTo(b.PSM_DeliveryLatestMinutes);
            }
            else if (a.PSM_DeliveryLatestMinutes != null)
            {
                iResult = -1;
            }
            else if (b.PSM_DeliveryLatestMinutes != null)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            // The mandatory flags are compared with their own CompareTo; for bool values this puts
            // false before true.
            iResult = a.PSM_PickupEarliestMandatory.CompareTo(b.PSM_PickupEarliestMandatory);
            if (iResult != 0) return iResult;

            iResult = a.PSM_PickupLatestMandatory.CompareTo(b.PSM_PickupLatestMandatory);
            if (iResult != 0) return iResult;

            iResult = a.PSM_DeliveryEarliestMandatory.CompareTo(b.PSM_DeliveryEarliestMandatory);
            if (iResult != 0) return iResult;

            iResult = a.PSM_DeliveryLatestMandatory.CompareTo(b.PSM_DeliveryLatestMandatory);
            if (iResult != 0) return iResult;

            // The arguments are reversed so that the longer remark sorts first.
            iResult = b.PSM_Remark.Length.CompareTo(a.PSM_Remark.Length);
            if (iResult != 0) return iResult;

            // A set cutoff time sorts ahead of an unset one, and two set cutoff times are ordered
            // earlier first.
            if (a.PSM_CutOffTime != null && b.PSM_CutOffTime != null)
            {
                iResult = ((LocalTime)a.PSM_CutOffTime!).CompareTo((LocalTime)b.PSM_CutOffTime!);
            }
            else if (a.PSM_CutOffTime != null)
            {
                iResult = -1;
            }
            else if (b.PSM_CutOffTime != null)
            {
                iResult = 1;
            }
            if (iResult != 0) return iResult;

            // The weekend flags are the final tie-breakers and are compared the same way as the
            // mandatory flags.
            iResult = a.PSM_IsSaturdayWorkingDay.CompareTo(b.PSM_IsSaturdayWorkingDay);
            if (iResult != 0) return iResult;

            iResult = a.PSM_IsSundayWorkingDay.CompareTo(b.PSM_IsSundayWorkingDay);
            if (iResult != 0) return iResult;

            // All tests on equality failed, so.
            return 0;
        }


        /// <summary>
        /// Both services are stored as given; the cache must be ready before the comparison meets a
        /// rule with a price zone.
        /// </summary>
        public PriceServiceTimeHelperImplementation(Utility.ICyritiaLogger cyritiaLogger,  ICache cache)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }
    }
}
