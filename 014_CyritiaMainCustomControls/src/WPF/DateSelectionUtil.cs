/*
 * Attached properties link a ComboBox to a From and a To RadDateTimePicker so that choosing a
 * named interval fills both pickers, and editing a picker reselects the matching interval or falls
 * back to Custom. Setting DateFrom or DateTo on the combo also sets the ComboBox property on each
 * picker, so the static picker handlers can find their combo. Once both pickers are attached,
 * Initialize fills the combo one time and subscribes to its selection changes. Three shared static
 * listener instances receive the weak events and route them to static handlers. A static flag
 * mutes the picker handlers while the code writes both dates itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Telerik.Windows.Controls;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Instances carry no per-combo state; they serve only as the shared weak event listeners, with
    /// DateFrom choosing which picker handler they call.
    /// </summary>
    [CodeIsUsed]
    public class DateSelectionUtil : IWeakEventListener
    {
        /// <summary>
        /// Instance flag, separate from the attached DateFrom property: true routes
        /// SelectedDateChanged events to the From handler, false to the To handler.
        /// </summary>
        public bool DateFrom { get; set; }

        #region Initialized property

        // DependencyProperty Initialized.
        public static readonly DependencyProperty InitializedProperty =
            DependencyProperty.RegisterAttached("Initialized", typeof (bool),
                                                typeof (DateSelectionUtil),
                                                new PropertyMetadata(false, OnInitializedPropertyChanged));

        // Gets Initialized.
        private static bool GetInitialized(DependencyObject d)
        {
            return (bool) d.GetValue(InitializedProperty);
        }

        // Sets Initialized.
        private static void SetInitialized(DependencyObject d, bool value)
        {
            d.SetValue(InitializedProperty, value);
        }

        // Called when [Initialized property changed].
        private static void OnInitializedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region DateFrom property

        // DependencyProperty DateFrom.
        public static readonly DependencyProperty DateFromProperty =
            DependencyProperty.RegisterAttached("DateFrom", typeof (RadDateTimePicker),
                                                typeof (DateSelectionUtil),
                                                new PropertyMetadata(null,
                                                                     OnDateFromPropertyChanged));

        // Gets DateFrom.
        public static RadDateTimePicker GetDateFrom(DependencyObject d)
        {
            return (RadDateTimePicker) d.GetValue(DateFromProperty);
        }

        // Sets DateFrom.
        public static void SetDateFrom(DependencyObject d, RadDateTimePicker value)
        {
            d.SetValue(DateFromProperty, value);
        }

        // Called when [DateFrom property changed].
        private static void OnDateFromPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Only a ComboBox target takes effect; on any other element the value is stored
                // but ignored.
                var cbo = d as ComboBox;
                if (cbo == null)
                {
                    return;
                }

                // The new value is already stored, so Initialize sees it; it completes only on the
                // second of the two picker assignments, whichever order they come in.
                Initialize(cbo);

                var dpFrom = e.NewValue as RadDateTimePicker;
                if (dpFrom == null)
                {
                    return;
                }

                // Back-link on the picker, read by the date-changed handlers through GetComboBox.
                SetComboBox(dpFrom, cbo);

                // All From pickers share the one listener whose DateFrom is true.
                SelectedDateChangedWeakEventManager.AddListener(dpFrom, _handlerDateFrom);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed attach leaves the combo unwired
                // without breaking layout.
                Util.LogError(ex);
            }
        }

        #endregion

        #region DateTo property

        // DependencyProperty DateTo.
        public static readonly DependencyProperty DateToProperty =
            DependencyProperty.RegisterAttached("DateTo", typeof (RadDateTimePicker),
                                                typeof (DateSelectionUtil),
                                                new PropertyMetadata(null,
                                                                     OnDateToPropertyChanged));

        // Gets DateTo.
        public static RadDateTimePicker GetDateTo(DependencyObject d)
        {
            return (RadDateTimePicker) d.GetValue(DateToProperty);
        }

        // Sets DateTo.
        public static void SetDateTo(DependencyObject d, RadDateTimePicker value)
        {
            d.SetValue(DateToProperty, value);
        }

        // Called when [DateTo property changed].
        private static void OnDateToPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var cbo = d as ComboBox;
                if (cbo == null)
                {
                    return;
                }

                // Same two-stage wiring as the From case, with the To listener.
                Initialize(cbo);

                var dpTo = e.NewValue as RadDateTimePicker;
                if (dpTo == null)
                {
                    return;
                }

                SetComboBox(dpTo, cbo);

                SelectedDateChangedWeakEventManager.AddListener(dpTo, _handlerDateTo);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        #endregion

        #region ComboBox property

        // DependencyProperty ComboBox.
        public static readonly DependencyProperty ComboBoxProperty =
            DependencyProperty.RegisterAttached("ComboBox", typeof (ComboBox),
                                                typeof (DateSelectionUtil),
                                                new PropertyMetadata(null,
                                                                     OnComboBoxPropertyChanged));

        // Gets ComboBox.
        public static ComboBox GetComboBox(DependencyObject d)
        {
            return (ComboBox) d.GetValue(ComboBoxProperty);
        }

        // Sets ComboBox.
        public static void SetComboBox(DependencyObject d, ComboBox value)
        {
            d.SetValue(ComboBoxProperty, value);
        }

        // Called when [ComboBox property changed].
        private static void OnComboBoxPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Listener for the combo's SelectionChanged; DateFrom is left at its default of false,
        /// which does not matter for that event.
        /// </summary>
        private static readonly DateSelectionUtil _handler = new DateSelectionUtil();
        private static readonly DateSelectionUtil _handlerDateFrom = new DateSelectionUtil { DateFrom = true };
        private static readonly DateSelectionUtil _handlerDateTo = new DateSelectionUtil { DateFrom = false };

        /// <summary>
        /// Static, so it is shared by every combo using this helper; it is set only for the span of
        /// the two date assignments below.
        /// </summary>
        private static bool _ignoreDateChange = false;

        private static void Initialize(DependencyObject d)
        {
            try
            {
                var cbo = d as ComboBox;
                if (cbo == null)
                {
                    return;
                }

                // Guards against rebuilding the item list and subscribing twice when both pickers
                // are assigned or reassigned.
                if (GetInitialized(d))
                {
                    return;
                }

                var dpFrom = GetDateFrom(cbo);
                var dpTo = GetDateTo(cbo);

                if (dpFrom == null || dpTo == null)
                {
                    return;
                }

                SetInitialized(d, true);

                // These paths name properties of the nested ComboBoxItem, so SelectedValue is a
                // DateIntervals value, which the cast below and the Custom assignment in
                // SetDateIntervalFromDates rely on.
                cbo.SelectedValuePath = "DateInterval";
                cbo.DisplayMemberPath = "Name";

                // Adds one item per enum member in value order, Today through Custom, ten in all;
                // each item computes its range once, here.
                foreach (DateIntervals dateInterval in Enum.GetValues(typeof (DateIntervals)))
                {
                    cbo.Items.Add(new ComboBoxItem(dateInterval));
                }

                // If the combo already holds a selected value once the items exist, the pickers
                // are filled from it at once.
                var dateIntervalValue = cbo.SelectedValue;

                SelectionChangedWeakEventManager.AddListener(cbo, _handler);

                if (dateIntervalValue != null)
                {
                    SetDatesAccordingToDateInterval(cbo, (DateIntervals) dateIntervalValue);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        private static void cbo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cbo = sender as ComboBox;
            if (cbo == null)
            {
                return;
            }

            // An empty AddedItems means the selection was only cleared; the pickers keep their
            // dates.
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            // Choosing Custom keeps the user's dates; without this return the pickers would get
            // the Custom item's unset, default dates.
            if (e.AddedItems.Count > 0 && ((ComboBoxItem) e.AddedItems[0]).DateInterval == DateIntervals.Custom)
            {
                return;
            }

            SetDatesAccordingToDateInterval(cbo, ((ComboBoxItem) e.AddedItems[0]).DateInterval);
        }

        private static void SetDatesAccordingToDateInterval(ComboBox cbo, DateIntervals dateInterval)
        {
            var dpFrom = GetDateFrom(cbo);
            var dpTo = GetDateTo(cbo);

            if (dpFrom == null || dpTo == null)
            {
                return;
            }

            // The dates come from the selected item itself.
            var item = cbo.SelectedItem as ComboBoxItem;
            if (item == null)
            {
                return;
            }

            // Between the two assignments the pickers briefly hold a mismatched pair; without the
            // flag the picker handlers would match that half-updated pair, and the From handler
            // would also copy the From date into To.
            _ignoreDateChange = true;
            dpFrom.SelectedDate = item.FromDate;
            dpTo.SelectedDate = item.ToDate;
            _ignoreDateChange = false;
        }

        private static void dpf_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_ignoreDateChange)
            {
                return;
            }

            var dp = sender as RadDateTimePicker;
            if (dp == null)
            {
                return;
            }

            // A picker holding default(DateTime) is skipped; a null date passes through and ends
            // up as Custom.
            if (dp.SelectedDate.HasValue && dp.SelectedDate.Value == default(DateTime))
            {
                return;
            }

            var cbo = GetComboBox(dp);
            if (cbo == null)
            {
                return;
            }

            var dpTo = GetDateTo(cbo);

            if (dpTo != null)
            {
                // A new From date is copied into To, so picking a From date makes a one-day range;
                // picking today yields From = To = today, which then matches the Today item.
                dpTo.SelectedDate = dp.SelectedDate;
            }

            SetDateIntervalFromDates(cbo);
        }

        private static void dpt_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_ignoreDateChange)
            {
                return;
            }

            var dp = sender as RadDateTimePicker;
            if (dp == null)
            {
                return;
            }

            if (dp.SelectedDate.HasValue && dp.SelectedDate.Value == default(DateTime))
            {
                return;
            }

            var cbo = GetComboBox(dp);
            if (cbo == null)
            {
                return;
            }

            // The To date is never copied back; only the interval is re-matched.
            SetDateIntervalFromDates(cbo);
        }

        private static void SetDateIntervalFromDates(ComboBox cbo)
        {
            var dpFrom = GetDateFrom(cbo);
            var dpTo = GetDateTo(cbo);

            if (dpFrom == null || dpTo == null)
            {
                return;
            }

            // Items are checked in enum order and the first match on both dates wins; comparing a
            // DateTime with a nullable SelectedDate is false for null, so an empty picker never
            // matches.
            foreach (ComboBoxItem item in cbo.Items)
            {
                if (item.FromDate == dpFrom.SelectedDate)
                {
                    if (item.ToDate == dpTo.SelectedDate)
                    {
                        // Selecting the item raises SelectionChanged, which writes the same dates
                        // back under the mute flag.
                        cbo.SelectedItem = item;
                        return;
                    }
                }
            }

            // Resolved through SelectedValuePath to the Custom item; its SelectionChanged returns
            // early, so the typed dates stay.
            cbo.SelectedValue = DateIntervals.Custom;
        }

        /// <summary>
        /// Declaration order sets the item order and so the match priority in
        /// SetDateIntervalFromDates.
        /// </summary>
        public enum DateIntervals
        {
            Today = 1,
            Yesterday = 2,
            ThisWeek = 3,
            LastWeek = 4,
            ThisMonth = 5,
            LastMonth = 6,
            ThisYear = 7,
            LastYear = 8,
            All = 9,
            Custom = 10
        }

        /// <summary>
        /// Inside this class the name ComboBoxItem means this nested type, not the WPF control, so
        /// every cast and loop here uses it.
        /// </summary>
        public class ComboBoxItem
        {
            public ComboBoxItem(DateIntervals dateInterval)
            {
                DateInterval = dateInterval;

                // Name comes from a terminology lookup by key; the range is computed from
                // Time.Today once, when the item is built, and stays fixed afterwards.
                switch (dateInterval)
                {
                    case DateIntervals.Today:
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_Today");
                        FromDate = Time.Today;
                        ToDate = Time.Today;
                        break;
                    case DateIntervals.Yesterday:
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_Yesterday");
                        FromDate = Time.Today.AddDays(-1);
                        ToDate = Time.Today.AddDays(-1);
                        break;
                    case DateIntervals.ThisWeek:
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_ThisWeek");
                        // ((int)DayOfWeek + 6) % 7 counts days since Monday, with Sunday giving 6;
                        // on a Wednesday it is 2, so From is today minus 2 (Monday) and To is
                        // today plus 4 (Sunday).
                        FromDate = Time.Today.AddDays(-(((int) Time.Today.DayOfWeek + 6) % 7));
                        ToDate = Time.Today.AddDays(6 - ((int) Time.Today.DayOfWeek + 6) % 7);
                        break;
                    case DateIntervals.LastWeek:
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_LastWeek");
                        // Shifts the current week back seven days: on a Wednesday From is today
                        // minus 9 (the previous Monday) and To is today minus 3 (the previous
                        // Sunday).
                        FromDate = Time.Today.AddDays(-7 - ((int) Time.Today.DayOfWeek + 6) % 7);
                        ToDate = Time.Today.AddDays(-1 - ((int) Time.Today.DayOfWeek + 6) % 7);
                        break;
                    case DateIntervals.ThisMonth:
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_ThisMonth");
                        // If Day is 17 in a 30-day month, AddDays(-16) gives day 1 and AddDays(13)
                        // gives day 30.
                        FromDate = Time.Today.AddDays(1 - Time.Today.Day);
                        ToDate =
                            Time.Today.AddDays(DateTime.DaysInMonth(Time.Today.Year, Time.Today.Month) - Time.Today.Day);
                        break;
                    case DateIntervals.LastMonth:
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_LastMonth");
                        // Moving back a month from day 1 always lands on a valid day 1; one month
                        // later, minus one day, gives the last day of that previous month,
                        // whatever its length.
                        FromDate = Time.Today.AddDays(1 - Time.Today.Day).AddMonths(-1);
                        ToDate = FromDate.AddMonths(1).AddDays(-1);
                        break;
                    case DateIntervals.ThisYear:
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_ThisYear");
                        // Fixed to the first and last calendar day of the current year.
                        FromDate = new DateTime(Time.Today.Year, 1, 1);
                        ToDate = new DateTime(Time.Today.Year, 12, 31);
                        break;
                    case DateIntervals.LastYear:
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_LastYear");
                        FromDate = new DateTime(Time.Today.AddYears(-1).Year, 1, 1);
                        ToDate = new DateTime(Time.Today.AddYears(-1).Year, 12, 31);
                        break;
                    case DateIntervals.All:
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_All");
                        // A fixed lower bound up to today.
                        FromDate = new DateTime(2000, 1, 1);
                        ToDate = Time.Today;
                        break;
                    case DateIntervals.Custom:
                        // Only Name is set; FromDate and ToDate stay default(DateTime).
                        Name = TerminologyProvider.GetTerminology("DAS_CBO_Custom");
                        break;
                }
            }

            #region Properties

            public DateIntervals DateInterval { get; set; }
            public string Name { get; set; }
            public DateTime FromDate { get; set; }
            public DateTime ToDate { get; set; }

            #endregion
        }

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            // Combo selection events reach the handler here whichever instance receives them.
            if (managerType == typeof(SelectionChangedWeakEventManager))
            {
                cbo_SelectionChanged(sender, e as SelectionChangedEventArgs);
            }
            else if (managerType == typeof(SelectedDateChangedWeakEventManager))
            {
                // The instance flag picks the handler, because the From and To pickers raise the
                // same event type through the same manager.
                if (DateFrom) dpf_SelectedDateChanged(sender, e as SelectionChangedEventArgs);
                else dpt_SelectedDateChanged(sender, e as SelectionChangedEventArgs);
            }

            // Returns true for every manager type, including ones not matched above.
            return true;
        }
    }
}
