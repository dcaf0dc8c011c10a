/*
 * Builds the cells of one pivot result row, one per column. InitializeData replaces the Data array
 * with a new one sized to the column list and fills each slot with a fresh view model from the
 * factory. Each view model is stamped with the given OFF_Id, the row key, its column's key and the
 * parent. RowColumnData holds a key, display names and an optional order.
 */
using Cyritia.Main.Common.ViewModel;

namespace Cyritia.Main.Common.PivotGenerator
{
    public class PivotResultRow<TModel, TViewModel, TValueType>
        where TViewModel : PivotResultData<TModel, TValueType>
    {
        /// <summary>
        /// Starts as an empty array, so Data is not null before InitializeData runs.
        /// </summary>
        private PivotResultData<TModel, TValueType>[] _data = Array.Empty<PivotResultData<TModel, TValueType>>();

        public string Key { get; set; }
        public string DisplayName { get; set; }
        public string DisplayName2 { get; set; }
        public int Order { get; set; }

        public PivotResultData<TModel, TValueType>[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public void InitializeData(int OFF_Id, string rowKey, List<PivotResultColumn> columns, IPivotResultRowViewModelFactory<TModel, TViewModel, TValueType> viewModelFactory, ViewModelBase parent = null)
        {
            // Any earlier cells are discarded; with an empty column list, Data becomes an empty
            // array.
            _data = new PivotResultData<TModel, TValueType>[columns.Count];

            for (int column = 0; column < columns.Count; column++)
            {
                // The factory is called once per column, so each cell is its own instance, and its
                // index matches the column index: for columns with keys A and B, Data[1].ColumnKey
                // is "B".
                TViewModel viewModel = viewModelFactory.Create();
                viewModel.OFF_Id = OFF_Id;
                viewModel.RowKey = rowKey;
                viewModel.ColumnKey = columns[column].Key;
                viewModel.Parent = parent;
                _data[column] = viewModel;
            }
        }
    }

    public class RowColumnData
    {
        public string Key { get; set; }
        public string DisplayName { get; set; }
        public string DisplayName2 { get; set; }
        public int? Order { get; set; }
    }
}
