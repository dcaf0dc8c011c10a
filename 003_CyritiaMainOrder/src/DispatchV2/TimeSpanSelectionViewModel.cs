/*
 * Holds a header and a time span edited as separate date and time parts for a bound view, raising
 * a change notification for each part that actually changes. StartDateTime and EndDateTime join
 * the date of one part with the time of day of the other; they are computed on every read, and no
 * setter raises a notification for them. The start and end are not checked against each other, so
 * an end before the start is accepted.
 */
using System;
using Cyritia.Main.Common.ViewModel;

namespace Cyritia.Main.Order.DispatchV2
{
    public class TimeSpanSelectionViewModel : ViewModelBase
    {
        private string _header;
        private DateTime _startDate;
        private DateTime _endDate;
        private DateTime _startTime;
        private DateTime _endTime;

        public string Header
        {
            get { return _header; }
            set
            {
                if (_header != value)
                {
                    _header = value;
                    OnPropertyChanged("Header");
                }
            }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate != value)
                {
                    _endDate = value;
                    OnPropertyChanged("EndDate");
                }
            }
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                if (_startTime != value)
                {
                    _startTime = value;
                    OnPropertyChanged("StartTime");
                }
            }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set
            {
                if (_endTime != value)
                {
                    _endTime = value;
                    OnPropertyChanged("EndTime");
                }
            }
        }

        /// <summary>
        /// Only the date of StartDate and the time of day of StartTime are used. For example, a
        /// StartDate holding 17:00 and a StartTime of 08:30 give 08:30 on StartDate's day.
        /// </summary>
        public DateTime StartDateTime => StartDate.Date.Add(StartTime.TimeOfDay);

        public DateTime EndDateTime => EndDate.Date.Add(EndTime.TimeOfDay);
    }
}
