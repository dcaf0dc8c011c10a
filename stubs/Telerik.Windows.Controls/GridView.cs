// Stands in for RadGridView of Telerik UI for WPF and the grid types around it (columns, cells,
// commands, event arguments), as far as CustomControls calls them. It draws nothing of its own:
// the grid is a plain WPF MultiSelector that holds columns, selected cells and pending commands.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class RadGridView : GridViewDataControl
    {
    }

    public enum GridViewLengthUnitType { Auto, Pixel, SizeToCells, SizeToHeader, Star }

    public struct GridViewLength
    {
        public GridViewLength(double value, GridViewLengthUnitType unitType)
        {
            Value = value;
            UnitType = unitType;
        }

        public double Value { get; }
        public GridViewLengthUnitType UnitType { get; }

        public static implicit operator GridViewLength(double value) => new(value, GridViewLengthUnitType.Pixel);
    }

    public enum GridLinesVisibility { None, Horizontal, Vertical, Both }

    public enum GridViewSelectionUnit { Cell, FullRow, Mixed }

    /// <summary>A grid row container; its DataContext is the row's item.</summary>
    public class RadRowItem : ContentControl
    {
        public object Item => DataContext;
    }

    public enum SortingState { Ascending, Descending, None }

    [Flags]
    public enum GridViewEditTriggers { None = 0, CellClick = 1, CurrentCellClick = 2, F2 = 4, TextInput = 8, Default = CurrentCellClick | F2 | TextInput }

    public class GridViewColumn : FrameworkContentElement
    {
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register(nameof(IsVisible), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(true));

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        /// <summary>The grid that holds the column; set when the column is added to its Columns.</summary>
        internal GridViewDataControl DataGridOwner { get; set; }

        public object Header { get; set; }
        public GridViewLength Width { get; set; } = new(1, GridViewLengthUnitType.Auto);
        /// <summary>
        /// Gives the set width only for Pixel widths and 0 for every other unit, unlike Telerik,
        /// where ActualWidth is the column's rendered width.
        /// </summary>
        public double ActualWidth => Width.UnitType == GridViewLengthUnitType.Pixel ? Width.Value : 0;
        /// <summary>
        /// The value is read-only here and is the column's position in Columns, or -1 before it is
        /// added. In Telerik, DisplayIndex can be set and changes when columns are reordered.
        /// </summary>
        public int DisplayIndex => DataGridOwner?.Columns.IndexOf(this) ?? -1;
        public string SortMemberPath { get; set; }
        public string FilterMemberPath { get; set; }
        public bool IsReadOnly { get; set; }
        public Binding IsReadOnlyBinding { get; set; }
        public bool IsFilterable { get; set; } = true;
        public bool IsGroupable { get; set; } = true;
        public bool OptimizeDistinctFilterQuery { get; set; }
        public bool IsResizable { get; set; } = true;
        public bool IsCustomSortingEnabled { get; set; }
        public SortingState SortingState { get; set; } = SortingState.None;
        public GridViewEditTriggers EditTriggers { get; set; } = GridViewEditTriggers.Default;
        public Style CellStyle { get; set; }
        public Style HeaderCellStyle { get; set; }
        public Style FooterCellStyle { get; set; }
        public TextAlignment FooterTextAlignment { get; set; }
        public DataTemplate CellTemplate { get; set; }
        public DataTemplate CellEditTemplate { get; set; }
        public Collection<AggregateFunction> AggregateFunctions { get; } = new();
    }

    public class GridViewBoundColumnBase : GridViewColumn
    {
        public Binding DataMemberBinding { get; set; }
    }

    public class GridViewDataColumn : GridViewBoundColumnBase
    {
    }

    public class GridViewColumnCollection : ObservableCollection<GridViewColumn>
    {
        private readonly GridViewDataControl _owner;

        internal GridViewColumnCollection(GridViewDataControl owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, GridViewColumn item)
        {
            item.DataGridOwner = _owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>A cell given by its row item and column (not by a visual cell); equal when both match.</summary>
    public class GridViewCellInfo
    {
        public GridViewCellInfo(GridViewCell cell) : this(cell.DataContext, cell.Column, cell.Column?.DataGridOwner)
        {
        }

        public GridViewCellInfo(object item, GridViewColumn column, GridViewDataControl dataControl)
        {
            Item = item;
            Column = column;
            DataControl = dataControl;
        }

        public object Item { get; }
        public GridViewColumn Column { get; }
        public GridViewDataControl DataControl { get; }

        public override bool Equals(object obj) => obj is GridViewCellInfo other && Equals(Item, other.Item) && Equals(Column, other.Column);
        public override int GetHashCode() => HashCode.Combine(Item, Column);
    }

    /// <summary>The grid's commands; a grid runs them through its PendingCommands.</summary>
    public static class RadGridViewCommands
    {
        public static RoutedUICommand MoveNext { get; } = new(nameof(MoveNext), nameof(MoveNext), typeof(RadGridViewCommands));
        public static RoutedUICommand MovePrevious { get; } = new(nameof(MovePrevious), nameof(MovePrevious), typeof(RadGridViewCommands));
        public static RoutedUICommand MoveUp { get; } = new(nameof(MoveUp), nameof(MoveUp), typeof(RadGridViewCommands));
        public static RoutedUICommand MoveDown { get; } = new(nameof(MoveDown), nameof(MoveDown), typeof(RadGridViewCommands));
        public static RoutedUICommand MoveLeft { get; } = new(nameof(MoveLeft), nameof(MoveLeft), typeof(RadGridViewCommands));
        public static RoutedUICommand MoveRight { get; } = new(nameof(MoveRight), nameof(MoveRight), typeof(RadGridViewCommands));
        public static RoutedUICommand SelectCurrentUnit { get; } = new(nameof(SelectCurrentUnit), nameof(SelectCurrentUnit), typeof(RadGridViewCommands));
        public static RoutedUICommand ExtendSelectionToCurrentUnit { get; } = new(nameof(ExtendSelectionToCurrentUnit), nameof(ExtendSelectionToCurrentUnit), typeof(RadGridViewCommands));
        public static RoutedUICommand BeginEdit { get; } = new(nameof(BeginEdit), nameof(BeginEdit), typeof(RadGridViewCommands));
    }

    public class GridViewColumnEventArgs : RoutedEventArgs
    {
        public GridViewColumn Column { get; set; }
    }

    public class ColumnWidthChangedEventArgs : GridViewColumnEventArgs
    {
    }

    public class GridViewSortingEventArgs : RoutedEventArgs
    {
        public GridViewColumn Column { get; set; }
        public bool Cancel { get; set; }
    }

    public class GridViewSortedEventArgs : RoutedEventArgs
    {
        public GridViewColumn Column { get; set; }
    }

    public class GridViewCellClipboardEventArgs : EventArgs
    {
        public GridViewCellInfo Cell { get; set; }
        public object Value { get; set; }
        public bool Cancel { get; set; }
    }

    public class GridViewClipboardEventArgs : RoutedEventArgs
    {
        public bool Cancel { get; set; }
    }

    public class ParseDateTimeEventArgs : EventArgs
    {
        public string TextToParse { get; set; }
        public DateTime? Result { get; set; }
        public bool IsParsingSuccessful { get; set; }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewDataControl : MultiSelector
    {
        public GridViewDataControl()
        {
            Columns = new GridViewColumnCollection(this);
            CanSelectMultipleItems = true;
        }

        public GridViewColumnCollection Columns { get; }
        public ObservableCollection<GridViewCellInfo> SelectedCells { get; } = new();
        public GridViewCell CurrentCell { get; set; }
        /// <summary>
        /// The value is only stored: the MultiSelector allows several selected items whatever it
        /// holds, while Telerik's Single mode allows one.
        /// </summary>
        public SelectionMode SelectionMode { get; set; } = SelectionMode.Single;
        public int FrozenColumnCount { get; set; }
        public bool CanUserInsertRows { get; set; }
        /// <summary>
        /// Adding descriptors here does not reorder the rows, unlike Telerik, which sorts the
        /// grid's view by them.
        /// </summary>
        public SortDescriptorCollection SortDescriptors { get; } = new();

        /// <summary>The grid's rows; ItemCount counts them as Count does.</summary>
        public new DataItemCollection Items => new(base.Items);

        /// <summary>Commands queued for ExecutePendingCommand, which runs them in order on this grid.</summary>
        public List<ICommand> PendingCommands { get; } = new();

        /// <summary>
        /// BeginInsert raises AddingNewDataItem, and nothing in this stub raises the other events.
        /// Telerik raises them as cells are copied, pasted and selected, as columns are sorted,
        /// resized and reordered, and as distinct values load.
        /// </summary>
        public event EventHandler<GridViewCellClipboardEventArgs> CopyingCellClipboardContent;
        public event EventHandler<GridViewClipboardEventArgs> Pasting;
        public event EventHandler<GridViewSelectedCellsChangedEventArgs> SelectedCellsChanged;
        public event EventHandler<GridViewSortingEventArgs> Sorting;
        public event EventHandler<GridViewSortedEventArgs> Sorted;
        public event EventHandler<GridViewDistinctValuesLoadingEventArgs> DistinctValuesLoading;
        public event EventHandler<ColumnWidthChangedEventArgs> ColumnWidthChanged;
        public event EventHandler<GridViewColumnEventArgs> ColumnReordered;
        public event EventHandler<GridViewAddingNewEventArgs> AddingNewDataItem;

        public bool ExecutePendingCommand()
        {
            var commands = PendingCommands.ToList();
            PendingCommands.Clear();
            foreach (var command in commands)
            {
                if (command is RoutedCommand routed)
                {
                    routed.Execute(null, this);
                }
                else
                {
                    command.Execute(null);
                }
            }
            return commands.Count > 0;
        }

        public bool CommitEdit() => CurrentCell?.CommitEdit() ?? true;

        /// <summary>
        /// Returns true without putting any cell into edit mode, unlike Telerik, which starts
        /// editing the current cell and reports whether it did.
        /// </summary>
        public bool BeginEdit() => true;

        /// <summary>
        /// Cancel is ignored here, though Telerik honours it to stop the insert. A row is added
        /// only when a handler sets NewObject and ItemsSource is an IList that is not fixed-size,
        /// and no edit is begun on it.
        /// </summary>
        public void BeginInsert()
        {
            var args = new GridViewAddingNewEventArgs { OwnerGridViewItemsControl = this };
            AddingNewDataItem?.Invoke(this, args);
            if (args.NewObject != null && ItemsSource is IList list && !list.IsFixedSize)
            {
                list.Add(args.NewObject);
            }
        }

        /// <summary>
        /// Does nothing, since the stub has no groups. Telerik expands every group of the grid.
        /// </summary>
        public void ExpandAllGroups()
        {
        }

        /// <summary>
        /// The distinct values of the column's member over the rows (at most maximumCount when
        /// given); formatted asks for their text.
        /// </summary>
        public IEnumerable GetDistinctValues(GridViewColumn column, bool formatted, int? maximumCount)
        {
            var path = (column as GridViewBoundColumnBase)?.DataMemberBinding?.Path?.Path ?? column?.SortMemberPath;
            var values = new List<object>();
            foreach (var item in base.Items)
            {
                object value = item;
                foreach (var part in (path ?? string.Empty).Split('.', StringSplitOptions.RemoveEmptyEntries))
                {
                    value = value?.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.Instance)?.GetValue(value);
                }
                if (formatted)
                {
                    value = value?.ToString();
                }
                if (!values.Contains(value))
                {
                    values.Add(value);
                }
                if (maximumCount.HasValue && values.Count >= maximumCount.Value)
                {
                    break;
                }
            }
            return values;
        }
    }

    /// <summary>The rows of a grid, read through the WPF item collection.</summary>
    public class DataItemCollection : IEnumerable
    {
        private readonly ItemCollection _items;

        internal DataItemCollection(ItemCollection items)
        {
            _items = items;
        }

        public int Count => _items.Count;
        public int ItemCount => _items.Count;
        public object this[int index] => _items[index];
        public int IndexOf(object item) => _items.IndexOf(item);
        public IEnumerator GetEnumerator() => ((IEnumerable)_items).GetEnumerator();
    }

    public class GridViewCell : ContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(GridViewCell), new PropertyMetadata(false));

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public GridViewColumn Column { get; set; }

        /// <summary>
        /// Returns true without committing an editor value. Telerik commits the edit and gives
        /// false when it does not succeed.
        /// </summary>
        public bool CommitEdit() => true;
    }

    public class GridViewRow : RadRowItem
    {
    }

    public class GridViewHeaderCell : ContentControl
    {
    }

    public class GridViewFooterCell : ContentControl
    {
    }

    public class ColumnSortDescriptor : ISortDescriptor
    {
        public GridViewColumn Column { get; set; }
        public ListSortDirection SortDirection { get; set; }
    }

    public class GridViewAddingNewEventArgs : EventArgs
    {
        public object NewObject { get; set; }
        public bool Cancel { get; set; }
        public GridViewDataControl OwnerGridViewItemsControl { get; set; }
    }

    public class GridViewSelectedCellsChangedEventArgs : EventArgs
    {
        public IList<GridViewCellInfo> AddedCells { get; set; } = new List<GridViewCellInfo>();
        public IList<GridViewCellInfo> RemovedCells { get; set; } = new List<GridViewCellInfo>();
    }

    public class GridViewDistinctValuesLoadingEventArgs : EventArgs
    {
        public GridViewColumn Column { get; set; }
        public IEnumerable ItemsSource { get; set; }
    }
}
