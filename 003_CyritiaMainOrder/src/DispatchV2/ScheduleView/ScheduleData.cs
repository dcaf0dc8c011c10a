/*
 * Maps a date range onto horizontal pixel positions for a dispatch schedule. It builds a row of
 * day columns in which one selected day can be widened into 24 hour columns, and it places each
 * shipment's bar by its pickup and delivery times. The size and date properties are chained:
 * changing the day width, hour width, start, end or selected date recomputes the total width, and
 * a changed total width rebuilds the time lines and the shipment positions. Shipment positions are
 * written back onto the DispatchViewModel's shipments, after which the unassigned, resource and
 * container shipment lists recompute their offsets.
 */
using System;
using System.ComponentModel;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common.ClientUtil;
using NodaTime;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView
{
    public class ScheduleData : INotifyPropertyChanged
    {
        protected readonly ITimeLineViewModelFactory _timeLineViewModelFactory;
        protected readonly Common.IObservableCollectionExFactory _observableCollectionExFactory;
        private readonly DispatchViewModel _dispatchViewModel;

        /// <summary>
        /// While true, the ScheduleSelectedDate setter ignores every assignment; CreateTimeLines
        /// raises it so that restoring the selection cannot start another rebuild.
        /// </summary>
        private bool _disableSheduleSelectedDateUpdate;

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
        }

        public DispatchViewModel.DataSource DataSource { get; set; }

        public ScheduleData(ITimeLineViewModelFactory timeLineViewModelFactory, Common.IObservableCollectionExFactory observableCollectionExFactory, DispatchViewModel dispatchViewModel, DispatchViewModel.DataSource dataSource)
        {
            _timeLineViewModelFactory = timeLineViewModelFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _dispatchViewModel = dispatchViewModel;
            DataSource = dataSource;
            // Starts empty and is filled only when CreateTimeLines runs, which happens once
            // ScheduleTotalSize or ScheduleSelectedDate actually changes.
            TimeLines = _observableCollectionExFactory.Create<object>();
        }

        public Common.ObservableCollectionEx<object> TimeLines { get; set; }

        /// <summary>
        /// These default widths apply until Inititalize copies the configured widths from the
        /// dispatch settings.
        /// </summary>
        private float _scheduleDaySize = 40;
        public float ScheduleDaySize
        {
            get { return _scheduleDaySize; }
            set
            {
                if (_scheduleDaySize != value)
                {
                    _scheduleDaySize = value;
                    OnPropertyChanged("ScheduleDaySize");

                    // CalculateTotalSize rebuilds the time lines only if the total width changes,
                    // so shipment positions are recomputed here in any case to reflect the new
                    // width.
                    CalculateTotalSize();
                    CalculateShipmentTimes();
                }
            }
        }

        private float _scheduleHourSize = 30;
        public float ScheduleHourSize
        {
            get { return _scheduleHourSize; }
            set
            {
                if (_scheduleHourSize != value)
                {
                    _scheduleHourSize = value;
                    OnPropertyChanged("ScheduleHourSize");

                    CalculateTotalSize();
                    CalculateShipmentTimes();
                }
            }
        }

        private float _scheduleTotalSize;
        public float ScheduleTotalSize
        {
            get { return _scheduleTotalSize; }
            set
            {
                if (_scheduleTotalSize != value)
                {
                    _scheduleTotalSize = value;
                    OnPropertyChanged("ScheduleTotalSize");

                    // Every path that changes the width ends here, so a changed total width always
                    // rebuilds the columns before the shipment bars are placed against them.
                    CreateTimeLines();
                    CalculateShipmentTimes();
                }
            }
        }

        /// <summary>
        /// Time.Now carries a time of day, so until Inititalize sets a midnight-based range the day
        /// count can be fractional.
        /// </summary>
        private System.DateTime _scheduleStartDate = Time.Now;
        public System.DateTime ScheduleStartDate
        {
            get { return _scheduleStartDate; }
            set
            {
                if (_scheduleStartDate != value)
                {
                    _scheduleStartDate = value;
                    OnPropertyChanged("ScheduleStartDate");
                    CalculateTotalSize();
                }
            }
        }

        private DateTime _scheduleEndDate = Time.Now;
        public DateTime ScheduleEndDate
        {
            get
            {
                return _scheduleEndDate;
            }
            set
            {
                if (_scheduleEndDate != value)
                {
                    _scheduleEndDate = value;
                    OnPropertyChanged("ScheduleEndDate");
                    CalculateTotalSize();
                }
            }
        }

        private DateTime? _scheduleSelectedDate;
        public DateTime? ScheduleSelectedDate
        {
            get
            {
                return _scheduleSelectedDate;
            }
            set
            {
                if (_scheduleSelectedDate != value && !_disableSheduleSelectedDateUpdate)
                {
                    // Only a value whose Hour is zero is kept as a selection; for example 3 May
                    // 00:00 selects that day, while 3 May 14:00 clears the selection instead.
                    if (value.HasValue && value.Value.Hour > 0)
                    {
                        value = null;
                    }
                    _scheduleSelectedDate = value;
                    OnPropertyChanged("ScheduleSelectedDate");
                    CalculateTotalSize();
                    CreateTimeLines();
                    CalculateShipmentTimes();
                }
            }
        }


        /// <summary>
        /// For 36 days between start and end, newSize is 37; with DaySize 40 and no selection the
        /// width is 38 * 40 = 1520, and with a selection and HourSize 30 it is 37 * 40 + 25 * 30 =
        /// 2230.
        /// </summary>
        private void CalculateTotalSize()
        {
            float newSize = Math.Max(1, (float)ScheduleEndDate.Subtract(ScheduleStartDate).TotalDays + 1);
            if (!ScheduleSelectedDate.HasValue)
            {
                ScheduleTotalSize = (newSize + 1) * ScheduleDaySize;
            }
            else
            {
                ScheduleTotalSize = newSize * ScheduleDaySize + 25 * ScheduleHourSize;
            }
        }

        private void CreateTimeLines()
        {
            // Raising the flag before reading and restoring the selection keeps the setter from
            // triggering a second rebuild while TimeLines is being refilled.
            _disableSheduleSelectedDateUpdate = true;
            var scheduleSelectedDate = ScheduleSelectedDate;
            TimeLines.Clear();
            // With start and end 36 days apart, numDays is 37 and the inclusive loop below emits
            // 38 day columns, one more than the day span, matching the extra day in the unselected
            // total width.
            int numDays = (int)Math.Ceiling(ScheduleEndDate.Subtract(ScheduleStartDate).TotalDays) + 1;
            float x = 0;


            for (int i = 0; i <= numDays; i++)
            {
                DateTime day = ScheduleStartDate.Date.AddDays(i);
                // The nullable comparison is true only when a selection exists and equals this
                // day's midnight, so at most one day is expanded into hour columns.
                if (day == ScheduleSelectedDate)
                {
                    for (int j = 0; j < 24; j++)
                    {
                        TimeLines.Add(_timeLineViewModelFactory.Create(_dispatchViewModel.OFF_Id, x, ScheduleHourSize, day.AddHours(j), true), false);
                        x += ScheduleHourSize;
                    }
                }
                else
                {
                    TimeLines.Add(_timeLineViewModelFactory.Create(_dispatchViewModel.OFF_Id, x, ScheduleDaySize, day, false), false);
                    x += ScheduleDaySize;
                }
            }
            // The flag is still set, so this assignment leaves the field unchanged; the explicit
            // notification below tells bindings the selection after the rebuild.
            ScheduleSelectedDate = scheduleSelectedDate;
            _disableSheduleSelectedDateUpdate = false;
            OnPropertyChanged("ScheduleSelectedDate");
        }

        /// <summary>
        /// Recomputes every shipment without per-shipment notifications, then lets each shipment
        /// list recompute its offsets in one pass.
        /// </summary>
        public void CalculateShipmentTimes()
        {
            foreach (var shipment in _dispatchViewModel.ShipmentsClone)
            {
                CalculateShipmentTimes(shipment, false);
            }
            _dispatchViewModel.UnassignedShipments.CalculateSheduleOffsets(false);
            foreach (var resource in _dispatchViewModel.Resources)
            {
                resource.Shipments.CalculateSheduleOffsets(false);
            }
            foreach (var resource in _dispatchViewModel.Containers)
            {
                resource.Shipments.CalculateSheduleOffsets(false);
            }
        }

        /// <summary>
        /// Before the selected day, and when nothing is selected, the position is the fractional
        /// day count times DaySize. On the selected day it is that day's start plus the hour
        /// position: with DaySize 40, HourSize 30 and the selected day two days after start, 06:30
        /// gives 2 * 40 + 6.5 * 30 = 275.
        /// </summary>
        private float CalculateTimeOffset(DateTime time)
        {
            var daysOffset = time.Subtract(ScheduleStartDate).TotalDays * ScheduleDaySize;
            var timeOffset = (time.Hour + (time.Minute / 60f)) * ScheduleHourSize;
            if (!ScheduleSelectedDate.HasValue)
            {
                return (float)daysOffset;
            }
            if (ScheduleSelectedDate > time)
            {
                return (float)daysOffset;
            }
            else if (ScheduleSelectedDate.Value == time.Date)
            {
                daysOffset = ScheduleSelectedDate.Value.Date.Subtract(ScheduleStartDate.Date).TotalDays * ScheduleDaySize;
                return (float)daysOffset + timeOffset;
            }
            // After the selected day, every position moves right by the extra width of the
            // expanded day: 24 * 30 - 40 = 680 with the default widths.
            return (float)(daysOffset + (24 * ScheduleHourSize) - ScheduleDaySize);
        }

        public void CalculateShipmentTimes(DatabaseData.ShipmentViewModel shipment, bool sendUpdateNotification)
        {
            bool valuesHaveChanged = false;
            // Each end of the bar falls back through the listed times in order, so a missing exact
            // time uses the next available value.
            var newX = CalculateTimeOffset(shipment.EarliestPickupTime ?? shipment.LatestPickupTime ?? shipment.EarliestPickupDate);
            var newXMax = CalculateTimeOffset(shipment.LatestDeliveryTime ?? shipment.EarliestDeliveryTime ?? shipment.SHI_LatestDeliveryDateTime);
            // A bar is never narrower than 40, so a shipment whose delivery position equals or
            // precedes its pickup position still gets a visible width.
            var newWidth = Math.Max(40, newXMax - newX);
            if (shipment.X != newX || shipment.Width != newWidth)
            {
                valuesHaveChanged = true;
            }
            shipment.X = newX;
            shipment.Width = newWidth;
            // X and Width are always written, but bindings are notified only when asked to and
            // only if either value moved.
            if (sendUpdateNotification && valuesHaveChanged)
            {
                shipment.OnPropertyChanged("ScheduleOffsets");
                shipment.OnPropertyChanged("ToolTip");
            }
        }

        /// <summary>
        /// The widths are set before the dates so that the date setters compute the total width
        /// with the configured sizes; the final call ensures shipments are placed even if no size
        /// actually changed.
        /// </summary>
        public void Inititalize()
        {
            ScheduleDaySize = _dispatchViewModel.DispatchSetting.SWG_ScheduledPlannerHorizontalScaleItemDayWidth;
            ScheduleHourSize = _dispatchViewModel.DispatchSetting.SWG_ScheduledPlannerHorizontalScaleItemHourWidth;

            ScheduleStartDate = Time.Today.AddDays(-5);
            ScheduleEndDate = Time.Today.AddMonths(1);

            CalculateShipmentTimes();
        }
    }
}
