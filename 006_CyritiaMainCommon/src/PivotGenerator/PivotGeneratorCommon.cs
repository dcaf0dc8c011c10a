/*
 * Builds a pivot table from a flat list of models. PivotGenerator.CreatePivot first gathers
 * columns from an explicit list and, optionally, from the data. It then sorts and numbers those
 * columns, creates rows the same way, and finally writes each model's value into the cell at its
 * row and column key. PivotResult holds the shared state: key lookups for rows and columns, the
 * flat Data list of every row's cells, and the Rows collection that SortedRows wraps in a sorted
 * view. Column indexes must be final before values are set, because SetValue finds a cell by the
 * column's Index.
 */
using System.ComponentModel;

using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.Helpers;
using Cyritia.Main.Common.ViewModel;

namespace Cyritia.Main.Common.PivotGenerator;

public class PivotResult<TModel, TViewModel, TValueType> where TViewModel : PivotResultData<TModel, TValueType>
{
    protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
    protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
    protected readonly IPivotResultRowViewModelFactory<TModel, TViewModel, TValueType> _viewModelFactory;

    public List<PivotResultData<TModel, TValueType>> Data
    {
        get { return _data; }
    }

    public List<PivotResultColumn> Columns
    {
        get { return _columns; }
    }

    private readonly ObservableCollectionEx<PivotResultRow<TModel, TViewModel, TValueType>> _rows;

    public ObservableCollectionEx<PivotResultRow<TModel, TViewModel, TValueType>> Rows
    {
        get { return _rows; }
    }

    /// <summary>
    /// Built on the first read of SortedRows and reused afterwards.
    /// </summary>
    private ListCollectionViewSafe<PivotResultRow<TModel, TViewModel, TValueType>> _sortedRows;
    private readonly ViewModelBase _parent;

    public ListCollectionViewSafe<PivotResultRow<TModel, TViewModel, TValueType>> SortedRows
    {
        get
        {
            if (_sortedRows == null)
            {
                _sortedRows = _listCollectionViewSafeFactory.Create<PivotResultRow<TModel, TViewModel, TValueType>>(_rows);

                // Rows sort by Order, then DisplayName, then Key; unlike CompareColumns,
                // DisplayName2 plays no part here.
                _sortedRows.SortDescriptions.Add(new SortDescription("Order", ListSortDirection.Ascending));
                _sortedRows.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));
                _sortedRows.SortDescriptions.Add(new SortDescription("Key", ListSortDirection.Ascending));
            }

            return _sortedRows;
        }
    }

    /// <summary>
    /// Keyed by Key so that repeated create calls for the same key are no-ops; the first definition
    /// of a key wins, and later display names or orders for it are ignored.
    /// </summary>
    private readonly Dictionary<string, PivotResultColumn> _columnsLookup = new Dictionary<string, PivotResultColumn>();
    private readonly Dictionary<string, PivotResultRow<TModel, TViewModel, TValueType>> _rowsLookup = new Dictionary<string, PivotResultRow<TModel, TViewModel, TValueType>>();

    private readonly List<PivotResultData<TModel, TValueType>> _data = new List<PivotResultData<TModel, TValueType>>();

    private readonly List<PivotResultColumn> _columns = new List<PivotResultColumn>();

    public PivotResult(
        IListCollectionViewSafeFactory listCollectionViewSafeFactory,
        IObservableCollectionExFactory observableCollectionExFactory,
        IPivotResultRowViewModelFactory<TModel, TViewModel, TValueType> viewModelFactory,
        ViewModelBase parent
    )
    {
        _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
        _observableCollectionExFactory = observableCollectionExFactory;
        _viewModelFactory = viewModelFactory;
        _parent = parent;
        _rows = _observableCollectionExFactory.Create<PivotResultRow<TModel, TViewModel, TValueType>>();
    }

    /// <summary>
    /// Index is left at its default here; CreatePivot assigns it after sorting all columns.
    /// </summary>
    public void CreateNewColumnIfNotExists(RowColumnData columnData)
    {
        if (_columnsLookup.ContainsKey(columnData.Key))
        {
            return;
        }

        PivotResultColumn newColumn = new PivotResultColumn
        {
            Key = columnData.Key
        };

        // Null fields in the input leave the column's own defaults in place rather than
        // overwriting them.
        if (columnData.DisplayName != null)
        {
            newColumn.DisplayName = columnData.DisplayName;
        }

        if (columnData.DisplayName2 != null)
        {
            newColumn.DisplayName2 = columnData.DisplayName2;
        }

        if (columnData.Order != null)
        {
            newColumn.Order = columnData.Order.Value;
        }

        // The list and the lookup are updated together, so Columns never holds two entries with
        // one key.
        Columns.Add(newColumn);
        _columnsLookup[columnData.Key] = newColumn;
    }

    /// <summary>
    /// CreatePivot calls this only after the columns are sorted and indexed, because the row is
    /// initialised from the current Columns list and later read by column Index.
    /// </summary>
    public void CreateNewRowIfNotExists(int OFF_Id, RowColumnData rowData)
    {
        if (!_rowsLookup.ContainsKey(rowData.Key))
        {
            var newRow = new PivotResultRow<TModel, TViewModel, TValueType>
            {
                Key = rowData.Key
            };

            if (rowData.DisplayName != null)
                newRow.DisplayName = rowData.DisplayName;

            if (rowData.DisplayName2 != null)
                newRow.DisplayName2 = rowData.DisplayName2;

            if (rowData.Order != null)
                newRow.Order = rowData.Order.Value;

            newRow.InitializeData(OFF_Id, rowData.Key, Columns, _viewModelFactory, _parent);

            // Data collects the cells of every row in creation order, giving one flat list across
            // the whole table.
            Data.AddRange(newRow.Data);
            Rows.Add(newRow, false);

            _rowsLookup[rowData.Key] = newRow;
        }
    }

    /// <summary>
    /// Unknown row or column keys make this a silent no-op, so a model whose row or column was
    /// never created is dropped.
    /// </summary>
    public void SetValue(string rowKey, string columnKey, TValueType value, TModel model)
    {
        if (!_rowsLookup.TryGetValue(rowKey, out var row))
            return;

        if (!_columnsLookup.TryGetValue(columnKey, out var column))
            return;

        // Picks the cell by the column's sorted position within the row's Data.
        PivotResultData<TModel, TValueType> data = row.Data[column.Index];
        data.SourceData = model;
        // The Value setter sets DataChanged on both the cell and its Parent, so the parent's
        // earlier flag is saved and restored and the cell's flag is cleared; loading a value
        // therefore does not count as an edit. Example: parent false before, true after the
        // setter, false again after the restore.
        bool parentChanged = data.Parent != null && data.Parent.DataChanged;
        data.Value = value;
        data.DataChanged = false;
        if (data.Parent != null)
            data.Parent.DataChanged = parentChanged;
    }

    /// <summary>
    /// Shorthand for a column with only a key and display name, leaving Order at 0.
    /// </summary>
    public void AddColumn(string key, string displayName)
    {
        CreateNewColumnIfNotExists(new RowColumnData { Key = key, DisplayName = displayName });
    }

    public void AddRow(int OFF_Id, string key, string displayName)
    {
        CreateNewRowIfNotExists(OFF_Id, new RowColumnData { Key = key, DisplayName = displayName });
    }
}

public class PivotResultColumn
{
    public string Key { get; set; }
    public string DisplayName { get; set; }
    public string DisplayName2 { get; set; }
    public string Binding { get; set; }
    public int Order { get; set; }

    /// <summary>
    /// This is the index of the column in <see cref="PivotResult{TModel, TViewModel, TValueType}.Columns"/>.
    /// The index is set once the columns have been sorted.
    /// </summary>
    public int Index { get; set; }
}

/// <summary>
/// One pivot cell, holding its value, the model it came from and a change flag.
/// </summary>
public class PivotResultData<TModel, TValueType> : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;
    protected void OnPropertyChanged(string name)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }


    public ViewModelBase Parent { get; set; }

    private TValueType _value;

    public int OFF_Id { get; set; }

    public string ColumnKey { get; set; }
    public string RowKey { get; set; }

    public virtual TValueType Value
    {
        get => _value;
        // Every assignment marks the cell and its Parent as changed, even when the new value
        // equals the old one.
        set
        {
            _value = value;
            DataChanged = true;
            if (Parent != null)
                Parent.DataChanged = true;
        }
    }

    /// <summary>
    /// Derived from the value, null when the value is null; assignments are discarded.
    /// </summary>
    public virtual string DisplayName
    {
        get => _value?.ToString();
        set { }
    }

    public bool DataChanged { get; set; }
    public TModel SourceData { get; set; }
}

public class PivotGenerator<TModel, TViewModel, TValueType> where TViewModel : PivotResultData<TModel, TValueType>
{
    protected readonly IPivotResultFactory _pivotResultFactory;

    public delegate RowColumnData GetColumnData<in T>(T item);
    public delegate TValueType GetDataValue<in T>(T item);
    public delegate RowColumnData GetRowData<in T>(T item);

    /// <summary>
    /// Orders ascending by Order, then by DisplayName, DisplayName2 and Key using string.Compare.
    /// Example: Orders 1 and 3 give -2, so the first column comes first whatever its name.
    /// </summary>
    private static int CompareColumns(PivotResultColumn a, PivotResultColumn b)
    {
        if (a.Order != b.Order)
            return a.Order - b.Order;

        if (a.DisplayName != b.DisplayName)
            return string.Compare(a.DisplayName, b.DisplayName);

        if (a.DisplayName2 != b.DisplayName2)
            return string.Compare(a.DisplayName2, b.DisplayName2);

        return string.Compare(a.Key, b.Key);
    }

    public PivotResult<TModel, TViewModel, TValueType> CreatePivot(int OFF_Id, List<TModel> sourceData, GetColumnData<TModel> colDataGetter, GetRowData<TModel> rowDataGetter, GetDataValue<TModel> valueName, List<RowColumnData> columns, List<RowColumnData> rows, bool autoGenerateColumnsFromData, bool autoGenerateRowsFromData, IPivotResultRowViewModelFactory<TModel, TViewModel, TValueType> viewModelFactory, ViewModelBase parent = null)
    {
        PivotResult<TModel, TViewModel, TValueType> result = _pivotResultFactory.Create<TModel, TViewModel, TValueType>(viewModelFactory, parent);

        // Keyed by model instance equality; if two models compare equal, they share one entry and
        // the later getter result wins.
        var columnLookup = new Dictionary<TModel, string>();
        var rowLookup = new Dictionary<TModel, string>();

        if (columns != null)
            foreach (var col in columns)
            {
                result.CreateNewColumnIfNotExists(col);
            }

        // Each model's column key is recorded even when auto-generation is off, and SetValue later
        // ignores keys that have no column.
        foreach (TModel data in sourceData)
        {
            RowColumnData columnData = colDataGetter(data);
            columnLookup[data] = columnData.Key;

            if (autoGenerateColumnsFromData)
            {
                result.CreateNewColumnIfNotExists(columnData);
            }
        }

        // Sorting before numbering makes Index match the final position. Example: columns with
        // Orders 2, 0, 1 end up in the order 0, 1, 2 with indices 0, 1, 2.
        result.Columns.Sort((a, b) => CompareColumns(a, b));
        int index = 0;

        foreach (var col in result.Columns)
        {
            col.Index = index++;
        }

        // Explicit rows are created before rows taken from the data, so an explicit definition of
        // a key takes precedence.
        if (rows != null)
            foreach (var row in rows)
            {
                result.CreateNewRowIfNotExists(OFF_Id, row);
            }

        foreach (TModel data in sourceData)
        {
            RowColumnData rowData = rowDataGetter(data);
            rowLookup[data] = rowData.Key;

            if (autoGenerateRowsFromData)
            {
                result.CreateNewRowIfNotExists(OFF_Id, rowData);
            }
        }

        // Third pass over the data; when two models map to the same row and column, the later one
        // overwrites the cell.
        foreach (TModel data in sourceData)
        {
            string column = columnLookup[data];
            string row = rowLookup[data];
            TValueType value = valueName(data);

            result.SetValue(row, column, value, data);
        }

        return result;
    }

    public void LoadRows(List<RowColumnData> rows)
    {
    }

    public PivotGenerator(IPivotResultFactory pivotResultFactory)
    {
        _pivotResultFactory = pivotResultFactory;
    }
}
