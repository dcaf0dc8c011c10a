/*
 * Holds a dispatch-window column together with a sort direction and a sort index.
 */
using System.ComponentModel;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public class MySortDescription
    {
        public DispatchWindowColumnViewModel Column { get; set; }
        public ListSortDirection Direction { get; set; }
        public int SortIndex { get; set; }

        public MySortDescription(DispatchWindowColumnViewModel column, ListSortDirection direction, int sortIndex)
            : this(column, direction)
        {
            SortIndex = sortIndex;
        }

        /// <summary>
        /// This constructor leaves SortIndex at its default value of 0.
        /// </summary>
        public MySortDescription(DispatchWindowColumnViewModel column, ListSortDirection direction)
        {
            Column = column;
            Direction = direction;
        }
    }
}
