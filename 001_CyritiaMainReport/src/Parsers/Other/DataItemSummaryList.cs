/*
 * Strongly typed collection of DataItemSummary entries. Each method delegates to CollectionBase's
 * inner List, so the usual rules apply: null values are refused, Insert accepts an index from 0 to
 * Count, and Remove of an absent value throws rather than doing nothing.
 */
#region Imports

using System.Collections;

#endregion

namespace Cyritia.Main.Report.Parsers.Other
{
    public class DataItemSummaryList : CollectionBase
    {
        public DataItemSummary this[int index]
        {
            get
            {
                // The cast throws if a value of another type was stored through the untyped IList
                // interface.
                return (DataItemSummary)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public int Add(DataItemSummary value)
        {
            return (List.Add(value));
        }

        public int IndexOf(DataItemSummary value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, DataItemSummary value)
        {
            List.Insert(index, value);
        }

        public void Remove(DataItemSummary value)
        {
            List.Remove(value);
        }

        public bool Contains(DataItemSummary value)
        {
            return (List.Contains(value));
        }
    }
}
