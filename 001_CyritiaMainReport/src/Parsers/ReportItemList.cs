/*
 * A list of report items tied to one report page. Add sets the list's current ReportPage on each
 * item, and two named running totals, Values and BlockSummaryValues, are kept alongside the list.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Report.Parsers
{
    public class ReportItemList : List<Cyritia.Main.Report.Items.ReportItem>
    {
        public Cyritia.Main.Report.Report Report { get; set; }

		public Cyritia.Main.Report.Items.ReportPage ReportPage { get; set; }

        /// <summary>
        /// Because 'new' hides List.Add, the page is set only when the call goes through a
        /// ReportItemList reference. Adds through a List&lt;ReportItem&gt; variable, or through
        /// AddRange, leave ReportPage unset.
        /// </summary>
        public new void Add(Cyritia.Main.Report.Items.ReportItem itm)
        {
            base.Add(itm);
            itm.ReportPage = ReportPage;
        }

        public int Count()
        {
            return base.Count;
        }

        public class ValueList
        {
            private readonly Dictionary<string, double> mValues = [];

            /// <summary>
            /// Repeated names accumulate. For example, adding ("total", 5) and then ("total", 3)
            /// leaves 8.
            /// </summary>
            public void Add(string name, double value)
            {
                if (mValues.TryGetValue(name, out double value1))
                {
                    mValues[name] = value1 + value;
                }
                else
                {
                    mValues.Add(name, value);
                }
            }

            /// <summary>
            /// Merges another list by adding each of its totals into this one by name.
            /// </summary>
            public void Add(ValueList values)
            {
                foreach (KeyValuePair<string, double> i in values.mValues)
                {
                    Add(i.Key, i.Value);
                }
            }

            /// <summary>
            /// An unknown name reads as 0 instead of throwing.
            /// </summary>
            public double GetValue(string name)
            {
                if (mValues.TryGetValue(name, out double value))
                {
                    return value;
                }

                return 0;
            }
        }

        public ValueList Values { get; set; } = new();
        public ValueList BlockSummaryValues { get; set; } = new();
    }
}
