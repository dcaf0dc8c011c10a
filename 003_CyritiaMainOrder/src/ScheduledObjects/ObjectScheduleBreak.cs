/*
 * Wraps one stored break, a date range during which a schedule does not fire, for use in a bound
 * list. The two date setters raise PropertyChanged, so a containing BindingList reports the edit
 * and ObjectSchedule marks itself changed. The DateTime properties convert to and from LocalDate
 * through the same setters.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Cyritia.Main.Order.ScheduledObjects
{
    public class ObjectScheduleBreak : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string? name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Lives only on the wrapper, not in the model, and starts true in both constructors. It
        /// raises no change notification, so toggling it does not mark the schedule dirty;
        /// ObjectSchedule.Save skips inactive breaks.
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// The id setters raise no notification, so only date changes reach listeners.
        /// </summary>
        public int OFF_Id
        {
            get => _model.OFF_Id;
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                }
            }
        }

        public int OSB_Id
        {
            get => _model.OSB_Id;
            set
            {
                if (_model.OSB_Id != value)
                {
                    _model.OSB_Id = value;
                }
            }
        }

        public int OSB_OSC_Id
        {
            get => _model.OSB_OSC_Id;
            set
            {
                if (_model.OSB_OSC_Id != value)
                {
                    _model.OSB_OSC_Id = value;
                }
            }
        }

        public LocalDate OSB_FromDate
        {
            get => _model.OSB_FromDate;
            set
            {
                if (_model.OSB_FromDate != value)
                {
                    _model.OSB_FromDate = value;
                    OnPropertyChanged("OSB_FromDate");
                }
            }
        }

        public LocalDate OSB_UntilDate
        {
            get => _model.OSB_UntilDate;
            set
            {
                if (_model.OSB_UntilDate != value)
                {
                    _model.OSB_UntilDate = value;
                    OnPropertyChanged("OSB_UntilDate");
                }
            }
        }

        /// <summary>
        /// The setter goes through OSB_UntilDate, so a DateTime edit still raises PropertyChanged.
        /// </summary>
        public DateTime OSB_UntilDateDateTime
        {
            get => OSB_UntilDate.ToDateTime();
            set => OSB_UntilDate = value.ToNodaLocalDate();
        }

        public DateTime OSB_FromDateDateTime
        {
            get => OSB_FromDate.ToDateTime();
            set => OSB_FromDate = value.ToNodaLocalDate();
        }

        private readonly Model.Order.ObjectScheduleBreak _model = new Model.Order.ObjectScheduleBreak();

        /// <summary>
        /// A new break starts today.
        /// </summary>
        public ObjectScheduleBreak()
        {
            Active = true;
            OSB_FromDate = Time.TodayLocalDate;
        }
        /// <summary>
        /// Shares the given model, so edits write straight into it.
        /// </summary>
        public ObjectScheduleBreak(Model.Order.ObjectScheduleBreak model)
        {
            _model = model;
            Active = true;
        }
    }
}
