/*
 * Computes the pickup and delivery windows of an order from the service time rule that best
 * matches its service type, customer time group and addresses, and keeps related order data in
 * step. AdjustTimes first refreshes PriceServiceTime through UpdatePriceServiceTime and settles
 * the order date from the cut-off time and working days. It then writes the computed times into
 * StartAddress and EndAddress wherever CanReplaceDateOrTime allows. Next it clears computed values
 * that no longer have a source, fills the web fields and the promised delivery time, and may copy
 * an address date back to the order date. Further methods recompute zones, durations and service
 * times, check the payer's credit on a background thread and bring notification requests in line
 * with customer preferences and the query set.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using Order = Cyritia.Main.Model.Order;
using PriceServiceTime = Cyritia.Main.Common.CacheItems.DataItems.PriceServiceTime;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Order::Delivery>, IDisposable
    {
        /// <summary>
        /// True only when actions are applied, at least one copy from an address date to the order
        /// date is enabled, and the order date is not itself copied to the addresses, so the two
        /// copy directions are never both active here.
        /// </summary>
        private bool ShouldCopyAddressDateToOrderDate =>
            Settings.ApplyActions
            && (Settings.CopySenderDateToOrderDate || Settings.CopyReceiverDateToOrderDate)
            && !Settings.CopyOrderDateToAddresses;

        /// <summary>
        /// force skips both the ApplyActions check and the question for saved orders;
        /// ignoreCutOffTime keeps today as the base order date even when the rule's cut-off time
        /// has passed.
        /// </summary>
        public void AdjustTimes(bool force, bool ignoreCutOffTime = false)
        {
            if (!Settings.ApplyActions && !force) return;

            // Without a service type nothing is computed and nothing is reverted, so the address
            // times stay as they are.
            if (DEL_PST_Id == 0) return;

            // A saved order (DEL_Id set) has its times recomputed without force only when the
            // setting asks the user and the user agrees.
            if (DEL_Id != 0 && !force)
            {
                // With no question configured, a saved order keeps its address times; only the
                // shipments' unset dates get fallbacks.
                if (!this.Settings.QuestionWhenChangingTimes)
                {
                    UpdateFallbackDates();
                    TimeSuggestionDataChanged = false;
                    return;
                }

                // The answer is kept in _timeChangeQuestionAnsweredAs, so later calls on the same
                // order reuse it instead of asking again.
                if (!_timeChangeQuestionAnsweredAs.HasValue)
                {
                    var question = new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.TimeChanged };
                    OnUserQuestion(question);
                    _timeChangeQuestionAnsweredAs = question.FirstRadioButtonSelected;
                }

                // A "no" answer takes the same path as the no-question case above.
                if (_timeChangeQuestionAnsweredAs == false)
                {
                    UpdateFallbackDates();
                    TimeSuggestionDataChanged = false;
                    return;
                }
            }

            // Stays false unless a service time rule is found; in that case the revert step below
            // clears every computed window.
            bool toBeDetermined = false;
            TimeSuggestionDataChanged = false;

            // Raised for the whole computation and lowered after the promised delivery time is
            // set.
            AdjustTimesInProgress = true;

            // Runs first, so the rule read below reflects the current service type, customer and
            // addresses.
            UpdatePriceServiceTime();

            var st = PriceServiceTime;

            // Remember previous dates and times BEFORE adjusting, so we can tell whether anything changed
            var prevStartEarliestDate = StartAddress.EarliestDate;
            var prevStartEarliestTime = StartAddress.EarliestTime;
            var prevStartLatestDate = StartAddress.LatestDate;
            var prevStartLatestTime = StartAddress.LatestTime;
            var prevEndEarliestDate = EndAddress.EarliestDate;
            var prevEndEarliestTime = EndAddress.EarliestTime;
            var prevEndLatestDate = EndAddress.LatestDate;
            var prevEndLatestTime = EndAddress.LatestTime;

            bool revertStartEarliestDateTime = false;
            bool revertStartLatestDateTime = false;
            bool revertEndEarliestDateTime = false;
            bool revertEndLatestDateTime = false;

            LocalDate? orderDateBase = null;

            if (st == null)
                DEL_ServiceTimeRemark = "";

            // With no rule and no manual order date, the order date falls back to today.
            // DontSetManualOrderDate is raised around the write, as it is around every order date
            // write in AdjustTimes and CopyAddressDateToOrderDateIfEnabled.
            if (st == null && !_manualOrderDate.HasValue)
            {
                DontSetManualOrderDate = true;
                DEL_OrderDate = Time.TodayLocalDate;
                DontSetManualOrderDate = false;
            }
            else if (st != null)
            {
                DEL_ServiceTimeRemark = st.PSM_Remark;

                if (!_manualOrderDate.HasValue)
                {
                    // Cut-off example: with cut-off 14:00 and a current time of 15:30, 14:00 <
                    // 15:30, so the base date is GetWorkingDay(today, 1, …) using the rule's
                    // Saturday and Sunday flags. At 13:00, or with no cut-off, the base date is
                    // today. The comparison is strict, so a time exactly at the cut-off still
                    // gives today.
                    if (!ignoreCutOffTime && st.PSM_CutOffTime != null && st.PSM_CutOffTime.Value.ToTimeSpan() < Time.Now.TimeOfDay)
                        orderDateBase = _cache.GetWorkingDay(OFF_Id, Time.TodayLocalDate, 1, st.PSM_IsSaturdayWorkingDay, st.PSM_IsSundayWorkingDay);
                    else
                        orderDateBase = Time.TodayLocalDate;

                    // When an address date is to be copied to the order date, DEL_OrderDate is
                    // left alone here; CopyAddressDateToOrderDateIfEnabled sets it at the end and
                    // uses orderDateBase as its fallback.
                    if (!ShouldCopyAddressDateToOrderDate)
                    {
                        DontSetManualOrderDate = true;
                        DEL_OrderDate = orderDateBase.Value;
                        DontSetManualOrderDate = false;
                    }
                }

                // A manual order date is used as it stands. Otherwise the base date is passed
                // through GetWorkingDay with offset 0 and the rule's weekend flags, and the result
                // is the date the windows are computed from.
                LocalDate orderDate = _manualOrderDate ?? _cache.GetWorkingDay(OFF_Id, orderDateBase ?? DEL_OrderDate, 0, st.PSM_IsSaturdayWorkingDay, st.PSM_IsSundayWorkingDay);

                var times = GetTimes(st, orderDate, StartAddress, EndAddress);

                // Propagation chains the after-time values through the rule's offsets in minutes.
                // Example: earliest pickup is after-time at 08:00, offset1 = 60, offset2 = 30,
                // offset3 = 120, and no other field is after-time. Latest pickup then becomes
                // 09:00, earliest delivery 09:30 and latest delivery 11:30. An after-time latest
                // pickup or earliest delivery restarts the chain from its own value instead of
                // being overwritten.
                if (Settings.PropagateTimeChanges)
                {
                    DateTime? shi;

                    shi = null;
                    if (StartAddress.TTY_Id_EarliestTime == TTY_TimeType.AfterTime)
                        shi = (StartAddress?.ShipmentFrom?.SHI_EarliestPickupDateTime);
                    if (StartAddress.TTY_Id_LatestTime == TTY_TimeType.AfterTime)
                        shi = (StartAddress?.ShipmentFrom?.SHI_LatestPickupDateTime);
                    else if (shi != null && times.offset1 != null)
                    {
                        shi = shi.Value.AddMinutes(times.offset1.Value);
                        times.LatestPickup.SetTime(shi);
                    }

                    if (EndAddress.TTY_Id_EarliestTime == TTY_TimeType.AfterTime)
                        shi = (EndAddress?.ShipmentTo?.SHI_EarliestDeliveryDateTime);
                    else if (shi != null && times.offset2 != null)
                    {
                        shi = shi.Value.AddMinutes(times.offset2.Value);
                        times.EarliestDelivery.SetTime(shi);
                    }

                    if (EndAddress.TTY_Id_LatestTime != TTY_TimeType.AfterTime && shi != null && times.offset3 != null)
                    {
                        shi = shi.Value.AddMinutes(times.offset3.Value);
                        times.LatestDelivery.SetTime(shi);
                    }
                }

                // This runs after propagation, so the propagated latest times are checked against
                // their earliest ones too.
                times.LatestPickup.MakeSureThanTimeIsNotEarlierThan(times.EarliestPickup.DateAndTime);
                times.LatestDelivery.MakeSureThanTimeIsNotEarlierThan(times.EarliestDelivery.DateAndTime);

                // Each of the eight fields is written only if its current time type may be
                // replaced. ApplyTimeTypeMode is ServiceTypeTimes during the write and
                // SetManualChange afterwards. A date is taken only when the matching computed time
                // exists. Otherwise the whole window, date and time, is flagged for the revert
                // step.
                if (CanReplaceDateOrTime(StartAddress.TTY_Id_EarliestTime, TTY_TimeType.ServiceTypeTime, false))
                {
                    if (times.EarliestPickup.Time != null)
                    {
                        StartAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.ServiceTypeTimes;
                        StartAddress.EarliestTime = times.EarliestPickup.Time;
                        StartAddress.TTY_Id_EarliestTime = TTY_TimeType.ServiceTypeTime;
                        StartAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;
                    }
                    else
                        revertStartEarliestDateTime = true;
                }

                if (CanReplaceDateOrTime(StartAddress.TTY_Id_EarliestDate, TTY_TimeType.ServiceTypeTime, false))
                {
                    if (times.EarliestPickup.Time != null)
                    {
                        StartAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.ServiceTypeTimes;
                        StartAddress.EarliestDate = times.EarliestPickup.Date;
                        StartAddress.TTY_Id_EarliestDate = TTY_TimeType.ServiceTypeTime;
                        StartAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;
                    }
                    else
                        revertStartEarliestDateTime = true;
                }

                if (CanReplaceDateOrTime(StartAddress.TTY_Id_LatestTime, TTY_TimeType.ServiceTypeTime, false))
                {
                    if (times.LatestPickup.Time != null)
                    {
                        StartAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.ServiceTypeTimes;
                        StartAddress.LatestTime = times.LatestPickup.Time;
                        StartAddress.TTY_Id_LatestTime = TTY_TimeType.ServiceTypeTime;
                        StartAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;
                    }
                    else
                        revertStartLatestDateTime = true;
                }

                if (CanReplaceDateOrTime(StartAddress.TTY_Id_LatestDate, TTY_TimeType.ServiceTypeTime, false))
                {
                    if (times.LatestPickup.Time != null)
                    {
                        StartAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.ServiceTypeTimes;
                        StartAddress.LatestDate = times.LatestPickup.Date;
                        StartAddress.TTY_Id_LatestDate = TTY_TimeType.ServiceTypeTime;
                        StartAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;
                    }
                    else
                        revertStartLatestDateTime = true;
                }

                if (CanReplaceDateOrTime(EndAddress.TTY_Id_EarliestTime, TTY_TimeType.ServiceTypeTime, false))
                {
                    if (times.EarliestDelivery.Time != null)
                    {
                        EndAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.ServiceTypeTimes;
                        EndAddress.EarliestTime = times.EarliestDelivery.Time;
                        EndAddress.TTY_Id_EarliestTime = TTY_TimeType.ServiceTypeTime;
                        EndAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;
                    }
                    else
                        revertEndEarliestDateTime = true;
                }

                if (CanReplaceDateOrTime(EndAddress.TTY_Id_EarliestDate, TTY_TimeType.ServiceTypeTime, false))
                {
                    if (times.EarliestDelivery.Time != null)
                    {
                        EndAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.ServiceTypeTimes;
                        EndAddress.EarliestDate = times.EarliestDelivery.Date;
                        EndAddress.TTY_Id_EarliestDate = TTY_TimeType.ServiceTypeTime;
                        EndAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;
                    }
                    else revertEndEarliestDateTime = true;
                }

                if (CanReplaceDateOrTime(EndAddress.TTY_Id_LatestTime, TTY_TimeType.ServiceTypeTime, false))
                {
                    if (times.LatestDelivery.Time != null)
                    {
                        EndAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.ServiceTypeTimes;
                        EndAddress.LatestTime = times.LatestDelivery.Time;
                        EndAddress.TTY_Id_LatestTime = TTY_TimeType.ServiceTypeTime;
                        EndAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;
                    }
                    else
                        revertEndLatestDateTime = true;
                }

                if (CanReplaceDateOrTime(EndAddress.TTY_Id_LatestDate, TTY_TimeType.ServiceTypeTime, false))
                {
                    if (times.LatestDelivery.Time != null)
                    {
                        EndAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.ServiceTypeTimes;
                        EndAddress.LatestDate = times.LatestDelivery.Date;
                        EndAddress.TTY_Id_LatestDate = TTY_TimeType.ServiceTypeTime;
                        EndAddress.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;
                    }
                    else
                        revertEndLatestDateTime = true;
                }


                // Marks that a rule was applied, so only windows whose computed time was missing
                // are reverted.
                toBeDetermined = true;
            }

            // If ServiceTypeTimes is not present, revert the fields
            if (!toBeDetermined)
            {
                // Without a rule, every window is flagged, which removes all times an earlier run
                // took from a rule.
                revertStartEarliestDateTime = true;
                revertStartLatestDateTime = true;
                revertEndEarliestDateTime = true;
                revertEndLatestDateTime = true;
            }

            // Apply revert if needed
            if (revertStartEarliestDateTime)
            {
                // The revert passes clear = true, so only fields whose type is still
                // ServiceTypeTime are emptied and set to Unspecified. Manual, fixed, after-time
                // and unspecified fields are left as they are.
                if (CanReplaceDateOrTime(StartAddress.TTY_Id_EarliestDate, TTY_TimeType.ServiceTypeTime, true))
                {
                    StartAddress.EarliestDate = null;
                    StartAddress.TTY_Id_EarliestDate = TTY_TimeType.Unspecified;
                }
                if (CanReplaceDateOrTime(StartAddress.TTY_Id_EarliestTime, TTY_TimeType.ServiceTypeTime, true))
                {
                    StartAddress.EarliestTime = null;
                    StartAddress.TTY_Id_EarliestTime = TTY_TimeType.Unspecified;
                }
            }
            if (revertStartLatestDateTime)
            {
                if (CanReplaceDateOrTime(StartAddress.TTY_Id_LatestDate, TTY_TimeType.ServiceTypeTime, true))
                {
                    StartAddress.LatestDate = null;
                    StartAddress.TTY_Id_LatestDate = TTY_TimeType.Unspecified;
                }
                if (CanReplaceDateOrTime(StartAddress.TTY_Id_LatestTime, TTY_TimeType.ServiceTypeTime, true))
                {
                    StartAddress.LatestTime = null;
                    StartAddress.TTY_Id_LatestTime = TTY_TimeType.Unspecified;
                }
            }
            if (revertEndEarliestDateTime)
            {
                if (CanReplaceDateOrTime(EndAddress.TTY_Id_EarliestDate, TTY_TimeType.ServiceTypeTime, true))
                {
                    EndAddress.EarliestDate = null;
                    EndAddress.TTY_Id_EarliestDate = TTY_TimeType.Unspecified;
                }
                if (CanReplaceDateOrTime(EndAddress.TTY_Id_EarliestTime, TTY_TimeType.ServiceTypeTime, true))
                {
                    EndAddress.EarliestTime = null;
                    EndAddress.TTY_Id_EarliestTime = TTY_TimeType.Unspecified;
                }
            }
            if (revertEndLatestDateTime)
            {
                if (CanReplaceDateOrTime(EndAddress.TTY_Id_LatestDate, TTY_TimeType.ServiceTypeTime, true))
                {
                    EndAddress.LatestDate = null;
                    EndAddress.TTY_Id_LatestDate = TTY_TimeType.Unspecified;
                }
                if (CanReplaceDateOrTime(EndAddress.TTY_Id_LatestTime, TTY_TimeType.ServiceTypeTime, true))
                {
                    EndAddress.LatestTime = null;
                    EndAddress.TTY_Id_LatestTime = TTY_TimeType.Unspecified;
                }
            }

            // Runs after the revert, so the web fields show the final address values.
            SetWebDeliveryDateTimes();

            // The promised delivery time is the receiver's latest date and time, which may be
            // empty after a revert.
            DEL_PromisedDeliveryTime = EndAddress.LatestDateAndTime;

            AdjustTimesInProgress = false;

            // Runs after AdjustTimesInProgress is lowered and reads the final address dates.
            CopyAddressDateToOrderDateIfEnabled(orderDateBase);

            // Compares against the snapshot taken before any change; only a real change to one of
            // the eight values queues the time suggestion task.
            if (prevStartEarliestDate == StartAddress.EarliestDate
             && prevStartEarliestTime == StartAddress.EarliestTime
             && prevStartLatestDate == StartAddress.LatestDate
             && prevStartLatestTime == StartAddress.LatestTime
             && prevEndEarliestDate == EndAddress.EarliestDate
             && prevEndEarliestTime == EndAddress.EarliestTime
             && prevEndLatestDate == EndAddress.LatestDate
             && prevEndLatestTime == EndAddress.LatestTime)
                return;
            
            AddPendingWorkerTimerTaskTypesChange(PendingWorkerTimerTaskTypes.TimeSuggestions);
        }

        /// <summary>
        /// Sets the order date from an address date, but never over a manual order date.
        /// </summary>
        private void CopyAddressDateToOrderDateIfEnabled(LocalDate? orderDateBase)
        {
            if (!ShouldCopyAddressDateToOrderDate || _manualOrderDate.HasValue) return;

            LocalDate? newOrderDate = null;

            if (Settings.CopySenderDateToOrderDate)
                newOrderDate = StartAddress?.EarliestDate;

            // The receiver's earliest date wins when both copies are enabled. Example: sender 3rd
            // and receiver 5th give the 5th; if the receiver has no date, the sender's 3rd is
            // kept.
            if (Settings.CopyReceiverDateToOrderDate)
                newOrderDate = EndAddress?.EarliestDate ?? newOrderDate;

            // Falls back to the date AdjustTimes derived; this is null when no rule was found, and
            // then nothing is written.
            newOrderDate ??= orderDateBase;

            // No write happens when there is nothing to copy or the date would not change.
            if (!newOrderDate.HasValue || newOrderDate == DEL_OrderDate) return;

            DontSetManualOrderDate = true;
            IsCopyingAddressDateToOrderDate = true;
            // The finally block lowers both flags even if the order date setter throws.
            try
            {
                DEL_OrderDate = newOrderDate.Value;
            }
            finally
            {
                IsCopyingAddressDateToOrderDate = false;
                DontSetManualOrderDate = false;
            }
        }

        /// <summary>
        /// Gives each active shipment's dates of type Unspecified a value: the shipment's own date,
        /// or else the order date.
        /// </summary>
        public void UpdateFallbackDates()
        {
            foreach (var shi in Shipments.ActiveItems)
            {
                LocalDate fallbackDate = shi.SHI_ShipmentDate ?? DEL_OrderDate;
                Shipment.ApplyTimeTypeModes apl = shi.ApplyTimeTypeMode;

                // KeepPrevious is set only while these four writes run; the shipment's earlier
                // mode is put back afterwards.
                shi.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.KeepPrevious;

                if (shi.SHI_TTY_Id_EarliestPickupDate == TTY_TimeType.Unspecified)
                    shi.EarliestPickupDate = fallbackDate;

                if (shi.SHI_TTY_Id_LatestPickupDate == TTY_TimeType.Unspecified)
                    shi.LatestPickupDate = fallbackDate;

                if (shi.SHI_TTY_Id_EarliestDeliveryDate == TTY_TimeType.Unspecified)
                    shi.EarliestDeliveryDate = fallbackDate;

                if (shi.SHI_TTY_Id_LatestDeliveryDate == TTY_TimeType.Unspecified)
                    shi.LatestDeliveryDate = fallbackDate;


                shi.ApplyTimeTypeMode = apl;
            }
        }

        /// <summary>
        /// Outside web mode there is no cut-off to show. Otherwise the rule is loaded on first use.
        /// </summary>
        public LocalTime? GetWebCutOffTime()
        {
            if (!WebMode) return null;

            if (PriceServiceTime == null) UpdatePriceServiceTime();

            return PriceServiceTime?.PSM_CutOffTime;
        }
        /// <summary>
        /// Copies the address dates to the web fields and builds a "date time" text for each
        /// window; it does nothing outside web mode.
        /// </summary>
        public void SetWebDeliveryDateTimes()
        {
            if(!WebMode) return;

            EarliestPickupDateWeb = StartAddress.EarliestDate;
            LatestPickupDateWeb = StartAddress.LatestDate;
            EarliestDeliveryDateWeb = EndAddress.EarliestDate;
            LatestDeliveryDateWeb = EndAddress.LatestDate;

            EarliestPickupTimeWeb = GetEarliestTimeString(StartAddress);
            LatestPickupTimeWeb = GetLatestTimeString(StartAddress);
            EarliestDeliveryTimeWeb = GetEarliestTimeString(EndAddress);
            LatestDeliveryTimeWeb = GetLatestTimeString(EndAddress);
        }

        private static string GetEarliestTimeString(Address adr)
        {
            // A missing date or time becomes empty text. With a date and no time the result ends
            // in a space, and with neither it is a single space.
            return $"{adr.EarliestDate?.ToShortDateString()} {adr.EarliestTime?.ToShortTimeString()}";
        }

        private static string GetLatestTimeString(Address adr)
        {
            return $"{adr.LatestDate?.ToShortDateString()} {adr.LatestTime?.ToShortTimeString()}";
        }

        /// <summary>
        /// Picks the service time rule for the order, or null when there is no office, no service
        /// type and no customer time group, or when the service type is not in the cache. A match
        /// within the customer's time group is preferred over the service type's general rules.
        /// </summary>
        private void UpdatePriceServiceTime()
        {
            if (OFF_Id == 0)
            {
                PriceServiceTime = null;
                return;
            }

            Common.CacheItems.DataItems.Customer cus = _cache.Customers.GetSingle(OFF_Id, DEL_CUS_Id, true);

            if (DEL_PST_Id == 0 && (cus == null || cus.CUS_STG_Id == 0))
            {
                PriceServiceTime = null;
                return;
            }

            int sen_cou_id = StartAddress.ADR_COU_Id;
            string sen_zip = StartAddress.ADR_ZipCode;
            string sen_cit = StartAddress.ADR_City;
            // A missing postal zone is passed on as 0.
            int sen_pzo_id = StartAddress.ADR_PZO_Id ?? 0;

            // Zones are looked up from the office, country, zip code and city. The receiver's
            // zones below are looked up the same way.
            var sen_adz = _cache.AddressZones.GetAddressZones(OFF_Id, sen_cou_id, sen_zip, sen_cit);

            int rec_cou_id = EndAddress.ADR_COU_Id;
            string rec_zip = EndAddress.ADR_ZipCode;
            string rec_cit = EndAddress.ADR_City;
            int rec_pzo_id = EndAddress.ADR_PZO_Id ?? 0;

            var rec_adz = _cache.AddressZones.GetAddressZones(OFF_Id, rec_cou_id, rec_zip, rec_cit);

            var pst = _cache.ServiceTypes.GetSingle(OFF_Id, DEL_PST_Id, true);

            if (pst == null)
            {
                PriceServiceTime = null;
                return;
            }

            if (cus != null && cus.CUS_STG_Id != 0)
            {
                // Look for PriceServiceTimes for service type and time group
                var cusPst = pst.PriceServiceTimesForTimeGroups;

                // The time group is read from the customer's own office (cus.OFF_Id), not from the
                // order's OFF_Id.
                var stg = _cache.ServiceTimeGroups.GetSingle(cus.OFF_Id, cus.CUS_STG_Id, true);
                var pstStgs = stg.PriceServiceTimes;

                var combinedPstStgs = new List<Common.CacheItems.DataItems.PriceServiceTime>();

                // Keeps the time group's rules in their own order, but only those whose PSM_Id the
                // service type lists for time groups.
                foreach (var item in pstStgs)
                {
                    if (cusPst.ContainsKey(item.PSM_Id))
                    {
                        combinedPstStgs.Add(item);
                    }
                }

                // Both GetBestMatch calls match on the same sender and receiver country, postal
                // zone, zip code and zones. Only the candidate list differs.
                var bm = _priceServiceTimeHelper.GetBestMatch(combinedPstStgs, sen_cou_id, sen_pzo_id, sen_zip, sen_adz, rec_cou_id, rec_pzo_id, rec_zip, rec_adz);

                // When nothing in the time group matches, the code falls through to the service
                // type's general rules.
                if (bm != null)
                {
                    PriceServiceTime = bm;
                    return;
                }

            }

            // The general rules are copied into a new list before matching; this result, which may
            // be null, becomes the rule.
            var psm = _priceServiceTimeHelper.GetBestMatch(new List<Common.CacheItems.DataItems.PriceServiceTime>(pst.PriceServiceTimes), sen_cou_id, sen_pzo_id, sen_zip, sen_adz, rec_cou_id, rec_pzo_id, rec_zip, rec_adz);

            PriceServiceTime = psm;
        }

        /// <summary>
        /// Whether a date or time of time type current may be overwritten by a computed one of
        /// type replacement. Times a person set (manual edit, fixed, after-time) are never
        /// overwritten, a time of the same source always may be; other computed or unset times
        /// may be overwritten, but clearing only removes what the replacement's source set.
        /// </summary>
        public static bool CanReplaceDateOrTime(TTY_TimeType current, TTY_TimeType replacement, bool clear = false)
        {
            if (current == replacement)
            {
                return true;
            }

            switch (current)
            {
                case TTY_TimeType.ManualEdit:
                case TTY_TimeType.Fixed:
                case TTY_TimeType.AfterTime:
                    return false;
            }

            // Reached for any type not handled above, such as Unspecified: assigning a value is
            // allowed and clearing is not. This is why the revert step in AdjustTimes only empties
            // fields that still hold ServiceTypeTime.
            return !clear;
        }

        /// <summary>
        /// A date and its time may be replaced only together: both must allow it.
        /// </summary>
        public static bool CanReplaceDateAndTime(TTY_TimeType date, TTY_TimeType time, TTY_TimeType replacement)
        {
            return CanReplaceDateOrTime(date, replacement) && CanReplaceDateOrTime(time, replacement);
        }

        /// <summary>
        /// Tells the views that show the order's kind (general order or consignment) to refresh,
        /// e.g. after its shipments were added to a consignment.
        /// </summary>
        public void RefreshHeaderText()
        {
            OnPropertyChanged(nameof(IsConsignment));
            OnPropertyChanged(nameof(ConsignmentType));
            OnPropertyChanged(nameof(NumberOfConsignmentChildren));
        }

        /// <summary>
        /// Moves the order date to orderDate (the shipment dates follow through DEL_OrderDate), marks
        /// the reset as done so a later scan does not move it again, and saves the order.
        /// </summary>
        public bool ResetOrderDate(LocalDate orderDate, int USR_Id)
        {
            DEL_OrderDate = orderDate;
            // The flag is cleared before saving, so the saved order already has it off.
            DEL_ResetOrderDateOnFirstScan = false;
            return UpdateOrder(USR_Id);
        }

        /// <summary>
        /// Looks up the geo zone of every active address that has a zip code.
        /// </summary>
        public bool CalculateZones()
        {
            // Iterates a copy of the active addresses and skips any without a zip code.
            foreach (Address address in _addresses.ActiveItems.ToList())
            {
                if (!string.IsNullOrEmpty(address.ADR_ZipCode))
                {
                    address.SetZoneFromAddressData();
                }
            }

            // The flag is cleared and true is returned whatever the addresses gave.
            ZoneDataChanged = false;
            return true;
        }

        /// <summary>
        /// Takes the entered durations of every active shipment as its calculated ones (a change
        /// queues the duration task, see Shipment.CalculateTimes).
        /// </summary>
        public bool CalculateDurationTimes()
        {
            foreach (Shipment shipment in Shipments.ActiveItems.ToList())
            {
                shipment.CalculateTimes();
            }

            DurationTimeDataChanged = false;
            return true;
        }

        /// <summary>
        /// The calculated service times of every active address: the sums of the first-stop and
        /// additional-stop seconds of the articles of the active price lines, null when no
        /// article sets one.
        /// </summary>
        public void CalculateServiceTime()
        {
            var pccs = PriceItems.ActiveItems.Select(p => p.PriceCollectionCalculation).Where(p => p != null).ToList();
            // A missing value counts as 0 once at least one price line sets one. Example: 120,
            // null and 60 give 180, while all null give null so no service time is stated.
            int? firstStop = pccs.Any(p => p.PCC_ServiceTimeFirstStopSeconds != null) ? pccs.Sum(p => p.PCC_ServiceTimeFirstStopSeconds ?? 0) : null;
            int? additionalStop = pccs.Any(p => p.PCC_ServiceTimeAdditionalStopSeconds != null) ? pccs.Sum(p => p.PCC_ServiceTimeAdditionalStopSeconds ?? 0) : null;

            // Every active address gets the same two totals.
            foreach (Address address in _addresses.ActiveItems.ToList())
            {
                address.ADR_CalculatedServiceTimeFirstStopSeconds = firstStop;
                address.ADR_CalculatedServiceTimeAdditionalStopSeconds = additionalStop;
            }

            ServiceTimeDataChanged = false;
        }

        /// <summary>
        /// Checks the payer's credit on a background thread, one check at a time, through
        /// IOrder.CheckCustomerCredit: the open invoice and delivery amounts against the credit
        /// limit (none when the result has no limit) and the days late against the office's
        /// allowance. CreditWorthy stays null (unknown) until the answer is in, and after an error
        /// or when the payer changed meanwhile.
        /// </summary>
        public void CalculatePayerAsync()
        {
            // The flag and the credit status are cleared before the guard, so a skipped call still
            // leaves the status unknown.
            PayerDataChanged = false;
            ClearCreditStatus();
            // With no payer, or while an earlier check is still running, no new check starts; the
            // running check may still set CreditWorthy if its payer is still the order's payer.
            if (DEL_CUS_Id == 0 || _calculatePayerAsyncThread != null)
            {
                return;
            }

            // The office and payer are captured at start, so the thread works on the values of
            // this call.
            int off = OFF_Id;
            int cus = DEL_CUS_Id;
            _calculatePayerAsyncThread = new Thread(() =>
            {
                try
                {
                    var ds = _orderDataSource.CheckCustomerCredit(off, cus);
                    // With an empty result CreditWorthy stays unknown.
                    if (Util.DataSetEmpty(ds))
                    {
                        return;
                    }

                    var row = ds.Tables[0].Rows[0];
                    decimal? creditLimit = Util.CheckForNullableDecimal(row["CUS_CreditLimit"]);
                    var payer = new PayerStruct
                    {
                        invoiceAmount = Util.CheckForNullDecimal(row["invoiceAmount"]),
                        deliveryAmount = Util.CheckForNullDecimal(row["deliveryAmount"]),
                        daysLate = Util.CheckForNullInteger(row["daysLate"]),
                        daysLateAllowed = _cache.Offices.GetSingle(off).OFF_AddPaymentDaysLateAllow ?? 0,
                        CUS_CreditLimit = creditLimit ?? 0m,
                    };
                    // Example: limit 1000, invoices 600 and deliveries 300 give a total of 900 and
                    // 100 unused, so the payer is worthy if daysLate ≤ daysLateAllowed. With no
                    // limit, unused goes negative but is ignored.
                    payer.totalAmount = payer.invoiceAmount + payer.deliveryAmount;
                    payer.unusedCredit = payer.CUS_CreditLimit - payer.totalAmount;
                    payer.creditWorthy = (creditLimit == null || payer.unusedCredit >= 0) && payer.daysLate <= payer.daysLateAllowed;

                    // If the order's payer changed while the check ran, the result is dropped.
                    if (cus == DEL_CUS_Id)
                    {
                        CreditWorthy = payer.creditWorthy;
                    }
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, nameof(CalculatePayerAsync));
                }
                finally
                {
                    // Frees the single-check slot on success, on error and on an empty result.
                    _calculatePayerAsyncThread = null;
                }
            })
            {
                Name = nameof(CalculatePayerAsync),
                IsBackground = true
            };
            _calculatePayerAsyncThread.Start();
        }

        /// <summary>
        /// The share of the credit (RCU_CreditPart of the active normal crediting units) that the
        /// given shipments already hold.
        /// </summary>
        public decimal GetUsedCreditParts(List<Shipment> shipments)
        {
            // No shipments, or no crediting units, give 0.
            return shipments.Sum(s => s.ResourceCreditingUnits.NormalItems.Sum(r => r.RCU_CreditPart));
        }

        /// <summary>
        /// Brings the notification requests made from notification preferences in line with the
        /// preferences of the payer, its reference and project, the sender's and receiver's
        /// customers and the home delivery setting (filtered by create type, duplicates dropped):
        /// missing requests are added and requests no preference makes any more are deleted. With
        /// askUser the user confirms before requests are removed (the stronger question when one
        /// was changed by hand). Manual and query-set requests are not touched.
        /// </summary>
        public void UpdateNotificationRequests(bool askUser)
        {
            var holders = new List<NotificationRequestHolder>();
            // Sender and receiver customers are looked up only when the address links a customer
            // id above 0.
            var sender = StartAddress?.ADR_CUS_Id > 0 ? _cache.Customers.GetSingle(OFF_Id, StartAddress.ADR_CUS_Id, true) : null;
            var receiver = EndAddress?.ADR_CUS_Id > 0 ? _cache.Customers.GetSingle(OFF_Id, EndAddress.ADR_CUS_Id, true) : null;
            // A missing source gives an empty list, so each of the six sources may be absent.
            AddNotificationsIfMatchesCreateTypeAndNotAlreadyExists(holders, Customer?.NotificationPreferencesPayer ?? [], NotificationRequest.Types.Customer);
            AddNotificationsIfMatchesCreateTypeAndNotAlreadyExists(holders, CustomerReference?.NotificationPreferences ?? [], NotificationRequest.Types.CustomerReference);
            AddNotificationsIfMatchesCreateTypeAndNotAlreadyExists(holders, sender?.NotificationPreferencesSender ?? [], NotificationRequest.Types.Sender);
            AddNotificationsIfMatchesCreateTypeAndNotAlreadyExists(holders, receiver?.NotificationPreferencesReceiver ?? [], NotificationRequest.Types.Receiver);
            AddNotificationsIfMatchesCreateTypeAndNotAlreadyExists(holders, CustomerProject?.NotificationPreferences ?? [], NotificationRequest.Types.CustomerProject);
            AddNotificationsIfMatchesCreateTypeAndNotAlreadyExists(holders, HomeDeliverySetting?.NotificationPreferences ?? [], NotificationRequest.Types.HomeDelivery);

            // Only requests made from a preference (NOR_NOP_Id set) that are not the automatic
            // query-set notification are compared, so manual requests are never removed here.
            var fromPreferences = NotificationRequests.ActiveItems.Where(n => n.NOR_NOP_Id != 0 && !n.NOR_IsAutoCustomerQueryNotification).ToList();
            // A request is kept if any holder matches it, and a holder is added if no request
            // matches it. Both checks use the same comparison.
            var toRemove = fromPreferences.Where(n => !holders.Any(h => NotificationRequestSameAsPreference(h, n, true))).ToList();
            var toAdd = holders.Where(h => !fromPreferences.Any(n => NotificationRequestSameAsPreference(h, n, true))).ToList();

            if (askUser && toRemove.Count > 0)
            {
                var question = toRemove.Any(n => n.ManuallyChanged)
                    ? Main.Model.UserQuestion.QuestionTypes.ConfirmReplaceNotificationsEvenWithManualChanges
                    : Main.Model.UserQuestion.QuestionTypes.ConfirmReplaceNotifications;
                // If the user declines, nothing is added or removed, and the change flag is still
                // cleared.
                if (!OnUserQuestion(question))
                {
                    NotificationDataChanged = false;
                    return;
                }
            }

            // Removal happens before adding, so a preference that changed is replaced rather than
            // duplicated.
            DeleteNotificationRequests(toRemove);

            foreach (var holder in toAdd)
            {
                var request = _dataNotificationRequestFactory.Create(this);
                request.Type = holder.Type;
                request.SetValuesFromNotificationPreference(holder.NotificationPreference);
                if (!string.IsNullOrEmpty(holder.Address))
                {
                    // Without actions, so the preference's address does not count as typed in.
                    request.NoActions = true;
                    request.NOR_Address = holder.Address;
                    request.NoActions = false;
                }
                else
                {
                    request.UpdateAddress();
                }
                NotificationRequests.Add(request, false);
            }

            NotificationDataChanged = false;
        }

        /// <summary>
        /// An order with a customer whose query set asks for an e-mail on completion
        /// (QUS_NotifyEmailOnComplete) gets one automatic e-mail notification to the customer (its
        /// reference first) about the query set, with the query set's freight bill report;
        /// otherwise that notification is removed.
        /// </summary>
        public void UpdateAutoCustomerQueryNotifications()
        {
            // All three conditions are needed: a query set, a customer and a non-blank completion
            // e-mail setting on the query set.
            bool wanted = DEL_QUS_Id != 0 && DEL_CUS_Id != 0 && !string.IsNullOrWhiteSpace(QuerySet?.QUS_NotifyEmailOnComplete);
            var existing = NotificationRequests.ActiveItems.Where(n => n.NOR_IsAutoCustomerQueryNotification).ToList();

            if (!wanted)
            {
                DeleteNotificationRequests(existing);
                return;
            }

            // An existing automatic notification is kept unchanged, so at most one is created.
            if (existing.Count > 0)
            {
                return;
            }

            var notification = _dataNotificationRequestFactory.Create(this);
            notification.OFF_Id = OFF_Id;
            notification.NOR_IsAutoCustomerQueryNotification = true;
            notification.NOR_NOT_Id = (int)NOT_NotificationType.Email;
            notification.NOR_NOE_Id = (int)NOE_NotificationReceiver.Customer;
            notification.NOR_NOG_Id = (int)NOG_NotificationTrigger.QuerySet;
            notification.NOR_MET_Id = (int)MET_MessageType.QuerySetNotificationEmail;
            notification.NOR_REP_Id_FreightBill = QuerySet.QUS_REP_Id_FreightBill;
            // The freight bill is attached only when the query set names a report.
            notification.NOR_AttachFreightBill = QuerySet.QUS_REP_Id_FreightBill != 0;
            notification.UpdateAddress();
            NotificationRequests.Add(notification, false);
        }

        /// <summary>
        /// Saved requests are marked deleted, unsaved ones are taken out of the list.
        /// </summary>
        private void DeleteNotificationRequests(List<NotificationRequest> requests)
        {
            foreach (var request in requests)
            {
                // A request with an id is only flagged; one without an id is taken out of the list
                // at once.
                if (request.NOR_Id != 0)
                {
                    request.Delete = true;
                }
                else
                {
                    NotificationRequests.Delete(request);
                }
            }
        }
    }
}
