namespace Cyritia.Main.CustomControls.WPF.RadGridColumns
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Cyritia.Main.Common;
    using Cyritia.Main.Common.GridColumns;
    using Cyritia.Main.Utility;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// Custom copy and paste handling for RadGridView
    /// </summary>
    public class RadGridCustomCopyPaste
    {
        /// <summary>
        /// Copying Cells Clipboard Content
        /// </summary>
        /// <param name="sender">RadGridView</param>
        /// <param name="e">CopyingCellClipboardContentEventArgs</param>
        public static void CopyingCellClipboardContent(object sender, GridViewCellClipboardEventArgs e)
        {
            try
            {
                GridViewColumnData gridColumnData = RadGridViewUtils.GetColumnData(e.Cell.Column);

                if (gridColumnData != null && !gridColumnData.IgnoreCopyPaste)
                {
                    e.Value = gridColumnData.DisplayValue.CopyPasteGetValueFromValueOrBinding(e.Cell.Item);

                    if (e.Value is null)
                    {
                        if (gridColumnData.AlternativeValue?.Binding != null)
                        {
                            e.Value = gridColumnData.AlternativeValue.CopyPasteGetValueFromValueOrBinding(e.Cell.Item);
                        }
                    }

                    if (e.Value is string && e.Value.ToString().Length > 0)
                    {
                        e.Value = e.Value.ToString().Replace("\r\n", " ");
                        e.Value = e.Value.ToString().Replace("\t", " ");

                        // remove all non-breaking space characters
                        e.Value = e.Value.ToString().Replace("\xA0", "");
                    }
                }
                else
                {
                    e.Value = null;
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Pasting FROM CLIPBOARD TO RadGrid
        /// </summary>
        /// <param name="sender">RadGridView</param>
        /// <param name="e">PastingEventArgs</param>
        public static async void Pasting(object sender, GridViewClipboardEventArgs e)
        {
            var rgv = sender as RadGridView;
            if (rgv == null)
            {
                e.Handled = true;

                return;
            }

            try
            {
                // The built-in paste is cancelled before any await, since the grid reads this flag
                // as soon as the handler yields.
                e.Cancel = true;

                var pasteData = ParseClipboardData();
                if (pasteData == null || pasteData.Count == 0)
                {
                    e.Handled = true;

                    return;
                }

                // Set to the wait cursor so the user knows something is happening
                if (rgv.DataContext is IRadGridDataContext)
                {
                    (rgv.DataContext as IRadGridDataContext).CurrentCursor = Common.Cursor.Cursors.Wait;
                    (rgv.DataContext as IRadGridDataContext).IsPasting = true;
                }

                var pasteRows = pasteData.Count;
                // Max runs before the SelectedCells.Count check, so it throws on an empty
                // selection. The catch below then logs it, and the finally block still cancels the
                // paste.
                var pasteEndRow = rgv.SelectedCells.Max(t => rgv.Items.IndexOf(t.Item));
                var pasteStartRow = 0;

                if (rgv.SelectedCells.Count > 0)
                {
                    pasteStartRow = rgv.SelectedCells.Min(t => rgv.Items.IndexOf(t.Item));
                }

                var endOffset = (pasteStartRow + pasteRows) - 1;
                var rowsSelected = pasteEndRow - pasteStartRow;               

                // Checks to see if the paste data overlaps or goes past the selected data.
                // If that's the case, we have to expand the columns to the right for the given number of rows.
                var expandedRows = pasteEndRow == pasteStartRow;

                // A single pasted row, or more rows than the selection spans (when the selection
                // covers several rows), is clipped to the last selected row. For a one-row
                // selection the range instead grows by pasteRows. Example: start 5, end 5, 3
                // pasted rows gives endOffset 7.
                if (pasteRows == 1 || (pasteRows > rowsSelected && !expandedRows))
                {
                    endOffset = pasteEndRow;
                }

                var numColsToPaste = pasteData[0].Count();
                var pasteEndColumn = rgv.SelectedCells.Max(t => t.Column.DisplayIndex);
                var pasteStartColumn = 0;

                if (rgv.SelectedCells.Count > 0)
                {
                    pasteStartColumn = rgv.SelectedCells.Min(t => t.Column.DisplayIndex);
                }

                var colOffset = pasteStartColumn + numColsToPaste - 1;
                var colsSelected = pasteEndColumn - pasteStartColumn;                

                // Checks to see if the paste data overlaps or goes past the selected data.
                // If that's the case, we have to expand the columns to the right for the given number of rows.
                var expandedCols = pasteEndColumn == pasteStartColumn;

                // Columns use the same rule as rows. Example: start column 2, end column 2, 4
                // pasted columns gives colOffset 5. With start 2, end 4 and 4 pasted columns, it
                // is clipped to 4.
                if (numColsToPaste == 1 || (numColsToPaste > colsSelected && !expandedCols))
                {
                    colOffset = pasteEndColumn;
                }

                // Limit the column offset if it falls off the end of the grid columns
                var numGridColumns = rgv.Columns.Count() - 1;
                // numGridColumns is the last valid DisplayIndex, not the column count. The column at
                // DisplayIndex i is looked up below, so that index has to stay in range.
                if (colOffset > numGridColumns)
                {
                    colOffset = numGridColumns;
                }

                var cellInfoLookup = new Dictionary<int, List<GridViewCellInfo>>();
                var columnDataLookup = new Dictionary<int, GridViewColumnData>();

                // A column will be added into the pasteDataColumnMapping dictionary
                // only if it is not found in the columnDataLookup dictionary.
                var pasteDataColumnMapping = new Dictionary<int, int>();

                // A row will be added into the pasteDataRowMapping dictionary
                // only if it is not found in the cellInfoLookup dictionary.
                var pasteDataRowMapping = new Dictionary<object, int>();

                var j = 0;

                for (var i = pasteStartColumn; i <= colOffset; i++)
                {
                    // To ensure no duplicate column will be added into the ColumnDataLookup dictionary,
                    // check whether the column to be pasted into has been added to the column data lookup
                    // dictionary.
                    // if yes, ignore it (leaving the column as an unpasted column)
                    // if no, add it to the column mapping.
                    if (!columnDataLookup.ContainsKey(i))
                    {
                        var columnData = RadGridViewUtils.GetColumnData(rgv.Columns.First(c => c.DisplayIndex == i));

                        // A skipped column does not consume a pasted value. j is held back so the
                        // next pasteable column gets the same source index. colOffset moves right
                        // by one so the data still fits, but it never goes past the last grid
                        // column.
                        if (columnData == null || columnData.IgnoreCopyPaste)
                        {
                            j--;
                            if (colOffset < numGridColumns)
                            {
                                colOffset++;
                            }
                        }
                        else
                        {
                            columnDataLookup.Add(i, columnData);

                            // Each paste data entry could either be for a specific column, or num data entries should equal num columns
                            if (pasteData[0].Count() == 1)
                            {
                                pasteDataColumnMapping.Add(i, 0);
                            }
                            else
                            {
                                pasteDataColumnMapping.Add(i, j);
                            }
                        }
                    }
                    
                    // j counts target columns walked, minus the skipped ones. It becomes the index
                    // into each pasted row.
                    j++;
                }

                // Are we adding new rows?
                var newRowsAdded = false;

                const int ONE = 1;

                // If we have one data entry and one column, loop through selected cells and perform paste.
                // Dirty code due to jobs and client account (hierarchy items are copied to rest of selected cells)
                if (pasteData.Count == ONE && pasteData[0].Count() == ONE)
                {
                    foreach (GridViewCellInfo cell in rgv.SelectedCells)
                    {
                        if (columnDataLookup.ContainsKey(cell.Column.DisplayIndex))
                        {
                            var pasteOrder = columnDataLookup[cell.Column.DisplayIndex].CustomPasteOrder;

                            // Cells are grouped by their column's CustomPasteOrder. Groups 1 and
                            // up are pasted in ascending order. Group 0 is pasted last, after the
                            // post-paste task.
                            if (!cellInfoLookup.ContainsKey(pasteOrder))
                            {
                                var cellInfo = new List<GridViewCellInfo> { cell };
                                cellInfoLookup.Add(pasteOrder, cellInfo);
                            }
                            else
                            {
                                cellInfoLookup[pasteOrder].Add(cell);
                            }
                        }
                    }
                }
                else
                {
                    for (var i = pasteStartRow; i <= endOffset; i++)
                    {
                        // Reaching ItemCount means the pasted data runs past the last row.
                        // BeginInsert adds a row at that index when inserting is allowed.
                        // Otherwise the remaining pasted rows are dropped.
                        if (i == rgv.Items.ItemCount)
                        {
                            if (rgv.CanUserInsertRows)
                            {
                                // This will allow us to paste into any new rows created. Anything other than new rows
                                // will silently be ignored. Or all rows if we cannot insert new rows.
                                (rgv as GridViewDataControl).BeginInsert();
                                newRowsAdded = true;
                            }
                            else
                            {
                                break;
                            }
                        }

                        if (rgv.Items[i] == null)
                        {
                            break;
                        }

                        // Each target row is added to the one-way selection, so view-model row
                        // logic sees every pasted row.
                        var source = RadGridViewUtils.GetOneWaySelectedItems(rgv);
                        if (!source.Contains(rgv.Items[i]))
                        {
                            source.Add(rgv.Items[i]);
                        }

                        if (!pasteDataRowMapping.ContainsKey(rgv.Items[i]))
                        {
                            // Items are the keys here. An item that appears twice keeps its first
                            // offset into pasteData.
                            pasteDataRowMapping.Add(rgv.Items[i], i - pasteStartRow);
                        }

                        for (var j1 = pasteStartColumn; j1 <= colOffset; j1++)
                        {
                            if (columnDataLookup.ContainsKey(j1))
                            {
                                var pasteOrder = columnDataLookup[j1].CustomPasteOrder;

                                if (!cellInfoLookup.ContainsKey(pasteOrder))
                                {
                                    // A cell is created for every pasteable column in the range,
                                    // whether or not it was selected. So this path fills the whole
                                    // rectangle.
                                    var cellInfo = new List<GridViewCellInfo> { new GridViewCellInfo(rgv.Items[i], rgv.Columns.First(c => c.DisplayIndex == j1), rgv) };
                                    cellInfoLookup.Add(pasteOrder, cellInfo);
                                }
                                else
                                {
                                    cellInfoLookup[pasteOrder].Add(new GridViewCellInfo(rgv.Items[i], rgv.Columns.First(c => c.DisplayIndex == j1), rgv));
                                }
                            }
                        }
                    }
                }

                var progressLookup = new HashSet<object>();

                IRadGridDataContext vm = null;
                if (rgv.DataContext is IRadGridDataContext)
                {
                    vm = rgv.DataContext as IRadGridDataContext;
                }

                vm?.PrePasteActionsAfterRowSelection();

                var cellsPasted = new List<GridViewCellInfo>();

                // Priority order columns are indexed at 0, so we start at 1 for remaining columns.
                for (var i = 1; i <= cellInfoLookup.Keys.Max(); i++)
                {
                    // Cancelling still commits pending edits, so rows edited so far are not left
                    // in edit mode.
                    if (vm?.CancelPaste == true)
                    {
                        CommitGridRows(rgv);

                        return;
                    }

                    if (cellInfoLookup.ContainsKey(i))
                    {
                        foreach (var cell in cellInfoLookup[i])
                        {
                            // Get the data for this cell.
                            if (pasteData.Count == ONE)
                            {
                                // With one pasted row, every target row reads pasteData[0],
                                // repeating that row down the selection.
                                Paste(cell.Item, pasteData[0][pasteDataColumnMapping[cell.Column.DisplayIndex]], columnDataLookup[cell.Column.DisplayIndex], rgv);
                                cellsPasted.Add(cell);
                            }
                            else
                            {
                                // pasteDataRowMapping gives each item's offset from the start row.
                                // That offset picks the matching clipboard line.
                                var rowData = pasteData[pasteDataRowMapping[cell.Item]];
                                var colIndex = pasteDataColumnMapping[cell.Column.DisplayIndex];
                                if (colIndex < rowData.Length)
                                {
                                    Paste(cell.Item, rowData[colIndex], columnDataLookup[cell.Column.DisplayIndex], rgv);
                                    cellsPasted.Add(cell);
                                }
                            }

                            // Progress counts distinct rows, not cells, so a row with many pasted
                            // columns advances the progress by one.
                            if (vm != null && !progressLookup.Contains(cell.Item))
                            {
                                progressLookup.Add(cell.Item);
                                vm.ProgressValue++;
                            }
                        }
                    }
                }

                if (rgv.DataContext is IRadGridDataContext dataContext)
                {
                    // This runs between the prioritized columns and column group 0, so group-0
                    // values are written after those actions complete.
                    var task = dataContext.PostPasteToPrioritizedColumnsPasteActions();
                    if (task != null)
                    {
                        await task;
                    }
                }

                // Rows added by BeginInsert may land in collapsed groups. Expanding keeps them
                // visible.
                if (newRowsAdded)
                {
                    (rgv as GridViewDataControl).ExpandAllGroups();
                }

                if (cellInfoLookup.ContainsKey(0))
                {
                    foreach (var cell in cellInfoLookup[0])
                    {
                        if (vm?.CancelPaste == true)
                        {
                            CommitGridRows(rgv);

                            return;
                        }

                        if (pasteData.Count == ONE)
                        {
                            Paste(cell.Item, pasteData[0][pasteDataColumnMapping[cell.Column.DisplayIndex]], columnDataLookup[cell.Column.DisplayIndex], rgv);
                            cellsPasted.Add(cell);
                        }
                        else
                        {
                            var rowData = pasteData[pasteDataRowMapping[cell.Item]];
                            var colIndex = pasteDataColumnMapping[cell.Column.DisplayIndex];
                            if (colIndex < rowData.Length)
                            {
                                Paste(cell.Item, rowData[colIndex], columnDataLookup[cell.Column.DisplayIndex], rgv);
                                cellsPasted.Add(cell);
                            }
                        }

                        if (vm != null && !progressLookup.Contains(cell.Item))
                        {
                            progressLookup.Add(cell.Item);
                            vm.ProgressValue++;
                        }
                    }
                }

                CommitGridRows(rgv);

                if (rgv.DataContext is IRadGridDataContext)
                {
                    (rgv.DataContext as IRadGridDataContext).IsPasting = false;
                }

                rgv.SelectedCells.Clear();

                if (cellsPasted == null)
                {
                    return;
                }

                // Reselecting is skipped for 1000 or more cells, presumably to avoid a slow UI.
                // The one-way selected items are still updated below.
                if (cellsPasted.Count < 1000)
                {
                    foreach (var cell in cellsPasted)
                    {
                        if (!rgv.SelectedCells.Contains(cell))
                        {
                            rgv.SelectedCells.Add(cell);
                        }
                    }
                }

                RadGridViewUtils.UpdateOneWaySelectedItems(rgv, cellsPasted);

                if (rgv.DataContext is IRadGridDataContext)
                {
                    (rgv.DataContext as IRadGridDataContext).PostPasteActions();
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
            finally
            {
                // Set back to arrow cursor so the user knows the action is completed
                if (rgv.DataContext is IRadGridDataContext)
                {
                    (rgv.DataContext as IRadGridDataContext).CurrentCursor = Common.Cursor.Cursors.Normal;
                    (rgv.DataContext as IRadGridDataContext).IsPasting = false;
                }

                // The built-in paste is always cancelled, even after an error, because this
                // handler has already done all the writing.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Commits Grid Rows
        /// </summary>
        /// <param name="rgv">RadGridView</param>
        private static void CommitGridRows(RadGridView rgv)
        {
            // Refresh the grid so it doesn't show the paste edit icon.
            // If we don't, it will show and affect the Checkbox Select column for non-selected rows.
            Application.Current.Dispatcher.Invoke(
                new Action(() =>
                {
                    try
                    {
#pragma warning disable WPF0041 // Set mutable dependency properties using SetCurrentValue.
                        if (rgv.DataContext is IRadGridDataContext)
                        {
                            (rgv.DataContext as IRadGridDataContext).CurrentCursor = Common.Cursor.Cursors.Normal;
                        }
#pragma warning restore WPF0041 // Set mutable dependency properties using SetCurrentValue.

                        rgv.CommitEdit();
                    }
                    catch (Exception ex)
                    {
                        Util.LogError(ex);
                    }
                }),
                System.Windows.Threading.DispatcherPriority.Render);
        }

        /// <summary>
        /// Parses clipboard data
        /// </summary>
        /// <returns>clipboard data</returns>
        public static List<string[]> ParseClipboardData()
        {
            try
            {
                var result = new List<string[]>();
                IDataObject iData = Clipboard.GetDataObject();

                if (iData != null && iData.GetFormats().Contains(DataFormats.Text))
                {
                    string input = (string)iData.GetData(DataFormats.Text);

                    // Text with no line break and no tab is treated as one cell. This keeps a
                    // single value whole instead of running it through the split.
                    if (input.Contains("\r\n") || input.Contains("\t"))
                    {
                        // Rows are split only on CRLF, so text with bare LF line breaks stays in
                        // one row.
                        string[] rows = input.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                        // only skip the last row when it is the empty remainder of a trailing line break
                        var rowCount = rows[rows.Length - 1].Length == 0 ? rows.Length - 1 : rows.Length;
                        // Example: "a\tb\r\nc\td\r\n" splits into three parts, the last one empty,
                        // so two rows are returned.
                        for (var i = 0; i < rowCount; i++)
                        {
                            // Rows can have different cell counts. The column mapping is built
                            // from the width of row 0, so a shorter later row can index out of
                            // range. Pasting skips the cells that such a row has no value for.
                            string[] cells = rows[i].Split(new string[] { "\t" }, StringSplitOptions.None);

                            if (cells != null)
                            {
                                result.Add(cells);
                            }
                        }
                    }
                    else
                    {
                        result.Add(new string[] { input });
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);

                // Null tells Pasting that reading the clipboard failed. Pasting treats null the
                // same as empty and handles the event without pasting.
                return null;
            }
        }

        /// <summary>
        /// Pastes cell
        /// </summary>
        /// <param name="item">item</param>
        /// <param name="value">value</param>
        /// <param name="columnData">column data</param>
        /// <param name="source">DependencyObject</param>
        private static void Paste(object item, object value, GridViewColumnData columnData, DependencyObject source)
        {
            try
            {
                if (columnData.IgnoreCopyPaste)
                {
                    return;
                }

                // If the cell is readonly, dont paste into the cell.
                if (columnData.IsReadOnly.CopyPasteGetValueFromValueOrBinding(item, source))
                {
                    return;
                }

                switch (columnData.EditColumnType)
                {
                    case GridViewColumnData.ColumnTypes.TemplatedImage:
                        break;
                    case GridViewColumnData.ColumnTypes.DoubleMask:
                    case GridViewColumnData.ColumnTypes.TimeSpanMask:
                    case GridViewColumnData.ColumnTypes.TextMask:
                        columnData.EditValue.CopyPasteSetValueToValueOrBinding(item, value);
                        break;
                    case GridViewColumnData.ColumnTypes.ComboBoxWithText:
                        if (!(columnData.ListValue.CopyPasteGetValueFromValueOrBinding(item, source) is IEnumerable collection))
                        {
                            return;
                        }

                        var continueOps = true;

                        // first try a straight match to the Display Value
                        if (columnData.SetComboBoxSelectedValue)
                        {
                            // The match is an exact, case-sensitive comparison of display text.
                            // The first match wins.
                            foreach (var dataItem in collection)
                            {
                                var displayItem = dataItem.GetObjectData(columnData.DisplayMemberPath);

                                // Empty pasted text maps to the first placeholder entry found
                                // (None, Default, Select, All or Any), using the localized terms.
                                if (displayItem.ToString() == value.ToString() ||
                                    (value.ToString() == string.Empty &&
                                    (displayItem.ToString() == TerminologyProvider.GetTerminology("COMMON_CBO_None") ||
                                    displayItem.ToString() == TerminologyProvider.GetTerminology("COMMON_CBO_Default") ||
                                    displayItem.ToString() == TerminologyProvider.GetTerminology("COMMON_CBO_Select") ||
                                    displayItem.ToString() == TerminologyProvider.GetTerminology("COMMON_CBO_All") ||
                                    displayItem.ToString() == TerminologyProvider.GetTerminology("COMMON_CBO_Any"))))
                                {
                                    // we found the display, now set the actual value
                                    var newvalue = dataItem.GetObjectData(columnData.SelectedValuePath);
                                    columnData.EditValue.CopyPasteSetValueToValueOrBinding(item, newvalue);
                                    continueOps = false;

                                    break;
                                }
                            }
                        }

                        // if a straight match doesn't work, try to see if editable then set this specific value
                        if (continueOps &&
                            columnData.IsComboBoxEditable != null &&
                            (bool)columnData.IsComboBoxEditable.CopyPasteGetValueFromValueOrBinding(item, source) &&
                            columnData.ComboBoxText != null)
                        {
                            columnData.ComboBoxText.CopyPasteSetValueToValueOrBinding(item, value);
                        }

                        break;
                    case GridViewColumnData.ColumnTypes.TemplatedCheckBox:
                        // Only the exact strings "True" and "False", or an actual bool, are
                        // accepted. Any other text, including lowercase, is ignored.
                        if (value.ToString() == bool.FalseString ||
                            value.ToString() == bool.TrueString ||
                            value is bool)
                        {
                            columnData.EditValue.CopyPasteSetValueToValueOrBinding(item, Convert.ToBoolean(value));
                        }

                        break;
                    case GridViewColumnData.ColumnTypes.DoubleExMask:
                        // The value is split on ", " into a primary and a secondary part. Example:
                        // "12.5, 3" sets 12.5 and 3.
                        var columnValue = value.ToString().Split(new string[] { ", " }, StringSplitOptions.None);
                        columnData.EditValue.CopyPasteSetValueToValueOrBinding(item, columnValue[0]);

                        if (columnValue.Length > 1 && columnData.SecondaryResource != null)
                        {
                            columnData.SecondaryResource.EditValue.CopyPasteSetValueToValueOrBinding(item, columnValue[1]);
                        }
                        else if (columnValue[0] == "" && columnData.SecondaryResource != null)
                        {
                            columnData.SecondaryResource.EditValue.CopyPasteSetValueToValueOrBinding(item, columnValue[0]);
                        }

                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                if (columnData?.Header != null)
                {
                    Util.LogError(ex, string.Format(TerminologyProvider.GetTerminology("RGV_ERR_Pasting"), value.ToString(), columnData.Header.GetBindingOrValue().ToString()));
                }
                else
                {
                    Util.LogError(ex);
                }
            }
        }
    }
}
