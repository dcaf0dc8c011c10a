using System;
using System.Collections;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Utility
{
    /// <summary>
    /// Ett urval av datum
    /// </summary>
    public class DateSelection
    {
        /// <summary>
        /// Datumintervall
        /// </summary>
        public class TextItem
        {
            private string mText;
            private DateSelection.Ranges mRange;
            private bool mCustom;

            /// <summary>
            /// Text som visas
            /// </summary>
            public string Text { get { return mText; } set { mText = value; } }

            /// <summary>
            /// Det namn som kan översättas, privat information för översättaren
            /// </summary>
            public string Name { get { return mText; } }

            /// <summary>
            /// Vilket datum som gäller
            /// </summary>
            public DateSelection.Ranges Range { get { return mRange; } set { mRange = value; } }

            /// <summary>
            /// Om användaren måste fylla i datum för kunna visa korrekt urval
            /// </summary>
            public bool Custom { get { return mCustom; } set { mCustom = value; } }

            /// <summary>
            /// Skapa
            /// </summary>
            public TextItem(string Text, DateSelection.Ranges Range)
                : this(Text, Range, false) { }

            /// <summary>
            /// Skapa
            /// </summary>
            public TextItem(string Text, DateSelection.Ranges Range, bool Custom)
            {
                mText = Text;
                mRange = Range;
                mCustom = Custom;
            }
        }

        public class DateSpan
        {
            private DateTime mDateFrom;
            private DateTime mDateTo;

            public DateTime DateFrom { get { return mDateFrom; } set { mDateFrom = value; } }
            public DateTime DateTo { get { return mDateTo; } set { mDateTo = value; } }
        }

        /// <summary>
        /// Urval av datum
        /// </summary>
        public enum Ranges
        {
            /// <summary>
            /// Idag
            /// </summary>
            Today,

            /// <summary>
            /// Igår
            /// </summary>
            Yesterday,

            /// <summary>
            /// Denna vecka
            /// </summary>
            ThisWeek,

            /// <summary>
            /// Förra veckan
            /// </summary>
            LastWeek,

            /// <summary>
            /// Denna månad
            /// </summary>
            ThisMonth,

            /// <summary>
            /// Förra månaden
            /// </summary>
            LastMonth,

            /// <summary>
            /// Detta år
            /// </summary>
            ThisYear,

            /// <summary>
            /// Förra året
            /// </summary>
            LastYear,

            /// <summary>
            /// Specifikt intervall som måste fyllas i av användaren
            /// </summary>
            Custom,

            /// <summary>
            /// Alla datum
            /// </summary>
            All,

            /// <summary>
            /// Inget intervall valt
            /// </summary>
            None
        }

        /// <summary>
        /// Hämta datumintervall
        /// </summary>
        public static TextItem[] GetRanges()
        {
            // Order here is the order shown in lists; only Custom needs user-entered dates.
            var myArrayList = new ArrayList
            {
                new TextItem("DAS_CBO_Today", Ranges.Today),
                new TextItem("DAS_CBO_Yesterday", Ranges.Yesterday),
                new TextItem("DAS_CBO_ThisWeek", Ranges.ThisWeek),
                new TextItem("DAS_CBO_LastWeek", Ranges.LastWeek),
                new TextItem("DAS_CBO_ThisMonth", Ranges.ThisMonth),

                new TextItem("DAS_CBO_LastMonth", Ranges.LastMonth),
                new TextItem("DAS_CBO_ThisYear", Ranges.ThisYear),
                new TextItem("DAS_CBO_LastYear", Ranges.LastYear),
                new TextItem("DAS_CBO_Custom", Ranges.Custom, true),
                new TextItem("DAS_CBO_All", Ranges.All)
            };

            return (TextItem[])myArrayList.ToArray(typeof(TextItem));
        }

        /// <summary>
        /// Hämta datumpspann för ett urval
        /// </summary>
        public static DateSpan GetDateSpan(Ranges range)
        {
            var ds = new DateSpan();
            switch (range)
            {
                case Ranges.Today:
                    ds.DateFrom = Time.Today;
                    ds.DateTo = Time.Today;
                    break;
                case Ranges.Yesterday:
                    ds.DateFrom = Time.Today.AddDays(-1);
                    ds.DateTo = Time.Today.AddDays(-1);
                    break;
                case Ranges.ThisWeek:
                    // Weeks run Monday to Sunday; a Sunday counts as the last day of its week.
                    ds.DateFrom = Time.Today.AddDays(-(((int)Time.Today.DayOfWeek + 6) % 7));
                    ds.DateTo = Time.Today.AddDays(6 - (((int)Time.Today.DayOfWeek + 6) % 7));
                    break;
                case Ranges.LastWeek:
                    // Uses the same Monday-based counting, so a Sunday belongs to the current week.
                    ds.DateFrom = Time.Today.AddDays(-7 - (((int)Time.Today.DayOfWeek + 6) % 7));
                    ds.DateTo = Time.Today.AddDays(-1 - (((int)Time.Today.DayOfWeek + 6) % 7));
                    break;
                case Ranges.ThisMonth:
                    ds.DateFrom = Time.Today.AddDays(1 - Time.Today.Day);
                    // Example: on 10 February in a leap year, 29 − 10 = 19 days ahead gives 29
                    // February.
                    ds.DateTo = Time.Today.AddDays(DateTime.DaysInMonth(Time.Today.Year, Time.Today.Month) - Time.Today.Day);
                    break;
                case Ranges.LastMonth:
                    // Moves to the 1st before subtracting a month, so the 31st never gets clamped;
                    // the end is the day before the next 1st.
                    ds.DateFrom = Time.Today.AddDays(1 - Time.Today.Day).AddMonths(-1);
                    ds.DateTo = ds.DateFrom.AddMonths(1).AddDays(-1);
                    break;
                case Ranges.ThisYear:
                    ds.DateFrom = new DateTime(Time.Today.Year, 1, 1);
                    ds.DateTo = new DateTime(Time.Today.Year, 12, 31);
                    break;
                case Ranges.LastYear:
                    ds.DateFrom = new DateTime((Time.Today.AddYears(-1)).Year, 1, 1);
                    ds.DateTo = new DateTime((Time.Today.AddYears(-1)).Year, 12, 31);
                    break;
                case Ranges.Custom:
                    return null;
                case Ranges.All:
                    // Fixed lower bound, and the upper bound reaches to the end of next year.
                    ds.DateFrom = new DateTime(1980, 1, 1);
                    ds.DateTo = new DateTime(Time.Today.Year + 1, 12, 31);
                    break;
            }
            return ds;
        }
    }
}
