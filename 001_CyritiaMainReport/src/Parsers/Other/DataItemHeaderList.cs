/*
 * Typed wrapper over CollectionBase holding DataItemHeader values; every member forwards to the
 * inner List, adding only a cast on reads. As with any CollectionBase, Add returns the index of
 * the new entry and Insert throws when the index lies outside 0 to Count.
 */
#region Imports

using System.Collections;

#endregion

namespace Cyritia.Main.Report.Parsers.Other
{
    public class DataItemHeaderList : CollectionBase
    {
        public DataItemHeader this[int index]
        {
            get
            {
                // The cast throws if an object of another type was put in through the untyped
                // IList interface.
                return (DataItemHeader)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public int Add(DataItemHeader value)
        {
            return (List.Add(value));
        }

        public int IndexOf(DataItemHeader value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, DataItemHeader value)
        {
            List.Insert(index, value);
        }

        public void Remove(DataItemHeader value)
        {
            List.Remove(value);
        }

        public bool Contains(DataItemHeader value)
        {
            return (List.Contains(value));
        }
    }
}
