/*
 * Typed list of DataItemBlockSummary objects built on CollectionBase; each member casts or passes
 * values through to the untyped inner List. Through that list, Add returns the new index, IndexOf
 * gives -1 when the value is absent, and a null value is rejected with an ArgumentNullException.
 */
#region Imports

using System.Collections;

#endregion

namespace Cyritia.Main.Report.Parsers.Other
{
    public class DataItemBlockSummaryList : CollectionBase
    {
        public DataItemBlockSummary this[int index]
        {
            get
            {
                return (DataItemBlockSummary)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public int Add(DataItemBlockSummary value)
        {
            return (List.Add(value));
        }

        public int IndexOf(DataItemBlockSummary value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, DataItemBlockSummary value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// CollectionBase throws an ArgumentException when the value is not in the list, and
        /// otherwise removes only the first equal entry.
        /// </summary>
        public void Remove(DataItemBlockSummary value)
        {
            List.Remove(value);
        }

        public bool Contains(DataItemBlockSummary value)
        {
            return (List.Contains(value));
        }
    }
}
