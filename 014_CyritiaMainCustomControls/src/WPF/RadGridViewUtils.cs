/*
 * Attached properties that switch on extra behaviour for a Telerik RadGridView: column resize and
 * reorder callbacks, keyboard and mouse navigation, copy and paste hooks, a sort that is frozen
 * into a per-item index, double-click and Space commands, a distinct-value limit for filters, and
 * one-way mirrors of the selection. Many change callbacks register one shared listener instance
 * with weak event managers for the grid, and ReceiveWeakEvent routes each raised event by manager
 * type to a static handler. Per-grid state lives in attached properties on the grid itself, such
 * as the remembered sort paths and the bound selection list. Sorting and Sorted work as a pair:
 * Sorted swaps each sort descriptor to an index property and saves the real path, and the next
 * Sorting restores it.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.GridColumns;
using Cyritia.Main.Common.RadGridView;
using Cyritia.Main.CustomControls.Utils;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.CustomControls.WPF.RadGridColumns;
using Cyritia.Main.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Implements IWeakEventListener so that one static instance can be registered with every weak
    /// event manager used here; the handlers are static and take the grid from the sender or event
    /// arguments.
    /// </summary>
    public class RadGridViewUtils : IWeakEventListener
    {
        /// <summary>
        /// When set to true on a RadGridView, subscribes to column width changes and reorders; the
        /// handlers look for an IColumnSizeHandler in each column's Tag and report the new width or
        /// display index to it.
        /// </summary>
        public static readonly DependencyProperty HandleColumnResizeProperty =
            DependencyProperty.RegisterAttached("HandleColumnResize", typeof(bool), typeof(RadGridViewUtils),
                new PropertyMetadata(false, OnHandleColumnResizePropertyChanged));


        public static bool GetHandleColumnResize(DependencyObject d)
        {
            return (bool)d.GetValue(HandleColumnResizeProperty);
        }

        public static void SetHandleColumnResize(DependencyObject d, bool value)
        {
            d.SetValue(HandleColumnResizeProperty, value);
        }

        public static readonly DependencyProperty ColumnInSizeChangeProperty =
            DependencyProperty.RegisterAttached("ColumnInSizeChange", typeof(GridViewColumn), typeof(RadGridViewUtils),
                new PropertyMetadata(null, OnColumnInSizeChangePropertyChanged));

        public static GridViewColumn GetColumnInSizeChange(DependencyObject d)
        {
            return (GridViewColumn)d.GetValue(ColumnInSizeChangeProperty);
        }

        public static void SetColumnInSizeChange(DependencyObject d, GridViewColumn value)
        {
            d.SetValue(ColumnInSizeChangeProperty, value);
        }

        public static readonly DependencyProperty ColumnSizeHandlerProperty =
            DependencyProperty.RegisterAttached("ColumnSizeHandler", typeof(IColumnSizeHandler), typeof(RadGridViewUtils),
                new PropertyMetadata(null, OnColumnSizeHandlerPropertyChanged));

        public static IColumnSizeHandler GetColumnSizeHandler(DependencyObject d)
        {
            return (IColumnSizeHandler)d.GetValue(ColumnSizeHandlerProperty);
        }

        public static void SetColumnSizeHandler(DependencyObject d, IColumnSizeHandler value)
        {
            d.SetValue(ColumnSizeHandlerProperty, value);
        }

        /// <summary>
        /// Per-grid memory of the real SortMemberPath and direction of each sorted column, filled
        /// by the Sorted handler and read back by the Sorting handler;
        /// GetOrCreateSortDirectionMemory creates it on first use.
        /// </summary>
        public static readonly DependencyProperty SortSelectionMemoryProperty =
            DependencyProperty.RegisterAttached("SortSelectionMemory", typeof(Dictionary<GridViewColumn, Tuple<string, ListSortDirection>>), typeof(RadGridViewUtils),
                new PropertyMetadata(null));


        public static Dictionary<GridViewColumn, Tuple<string, ListSortDirection>> GetSortSelectionMemory(DependencyObject d)
        {
            return (Dictionary<GridViewColumn, Tuple<string, ListSortDirection>>)d.GetValue(SortSelectionMemoryProperty);
        }

        public static void SetSortSelectionMemory(DependencyObject d, Dictionary<GridViewColumn, Tuple<string, ListSortDirection>> value)
        {
            d.SetValue(SortSelectionMemoryProperty, value);
        }

        private static void OnColumnSizeHandlerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void OnColumnInSizeChangePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// The single listener passed to every weak event manager in this class. It is held in a
        /// static field, so it stays alive even though the managers reference their listeners
        /// weakly.
        /// </summary>
        private static readonly RadGridViewUtils _handler = new RadGridViewUtils();

        /// <summary>
        /// WPF runs this callback only when the value actually changes, and only a true value does
        /// anything; a target that is not a RadGridView is ignored.
        /// </summary>
        private static void OnHandleColumnResizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                if (!(d is RadGridView grid))
                {
                    return;
                }

                ColumnWidthChangedWeakEventManager.AddListener(grid, _handler);
                ColumnReorderedWeakEventManager.AddListener(grid, _handler);
            }
        }

        /// <summary>
        /// e is null when ReceiveWeakEvent could not cast the arguments. The work runs through the
        /// application dispatcher at Render priority and Invoke blocks until it completes; any
        /// exception inside is logged and never reaches the grid's event.
        /// </summary>
        private static void grid_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    if (e.Column.Tag is IColumnSizeHandler handler)
                    {
                        // We need to set explicitly.
                        // Even when you click on the grid view, the columns length is `Auto`.
                        // Which makes no sense at all, but that is what you get.
                        // Doing this makes it keep its width.
                        e.Column.Width = e.Column.ActualWidth;

                        // The second argument is true only when Shift alone is held, because the
                        // comparison is exact: Ctrl+Shift gives false. For example, dragging a
                        // column to 120.5 pixels with Shift held calls NewWidth(120.5, true).
                        handler.NewWidth(e.Column.ActualWidth, Keyboard.Modifiers == ModifierKeys.Shift);
                    }
                }
                catch (Exception ex)
                {
                    Util.LogError(ex);
                }
            }), System.Windows.Threading.DispatcherPriority.Render);
        }

        /// <summary>
        /// Reports the column's DisplayIndex after the move. Columns whose Tag is not an
        /// IColumnSizeHandler are skipped.
        /// </summary>
        private static void grid_ColumnReordered(object sender, GridViewColumnEventArgs e)
        {
            if (e.Column.Tag is IColumnSizeHandler handler)
            {
                handler.NewOrder(e.Column.DisplayIndex);
            }
        }

        /// <summary>
        /// Reads the non-public instance property DataGridOwner from the column's runtime type
        /// through reflection. The result is null when the owner is not a RadGridView; if the type
        /// has no such property, GetProperty returns null and the chained GetValue throws
        /// NullReferenceException.
        /// </summary>
        public static RadGridView GetDataGridParent(GridViewColumn column)
        {
            return
                column
                    .GetType()
                    .GetProperty("DataGridOwner", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(column, null)
                        as RadGridView;
        }

        public static void SetSpaceKeyPressCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(SpaceKeyPressCommandProperty, value);
        }

        public static ICommand GetSpaceKeyPressCommand(DependencyObject target)
        {
            return (ICommand)target.GetValue(SpaceKeyPressCommandProperty);
        }

        /// <summary>
        /// Command run on Space. A non-null value subscribes the grid to KeyDown and setting it
        /// back to null unsubscribes; swapping one command for another keeps the existing
        /// subscription, because grid_KeyDown reads the current value on each key press.
        /// </summary>
        public static DependencyProperty SpaceKeyPressCommandProperty =
            DependencyProperty.RegisterAttached("SpaceKeyPressCommand", typeof(ICommand), typeof(RadGridViewUtils),
                new FrameworkPropertyMetadata(null, SpaceKeyPressCommandChanged));

        private static void SpaceKeyPressCommandChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            if (!(target is RadGridView grid))
            {
                return;
            }

            // Only the null-to-value and value-to-null transitions change the subscription, so a
            // grid is registered at most once through this property.
            if (e.NewValue != null && e.OldValue == null)
            {
                KeyDownWeakEventManager.AddListener(grid, _handler);
            }
            else if (e.NewValue == null && e.OldValue != null)
            {
                KeyDownWeakEventManager.RemoveListener(grid, _handler);
            }
        }

        /// <summary>
        /// Only Space does anything here. The command gets the grid's SelectedItem, or null when
        /// nothing is selected, and the event is not marked handled, so the grid's own Space
        /// handling still runs.
        /// </summary>
        private static void grid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if (!(sender is RadGridView rgv))
                    {
                        return;
                    }

                    object selectedItem = null;

                    if (rgv.SelectedItem != null)
                    {
                        selectedItem = rgv.SelectedItem;
                    }

                    // The command is read from the attached property at key time rather than
                    // captured at wiring time, so a replaced command takes effect at once.
                    ICommand command = (ICommand)((UIElement)sender).GetValue(SpaceKeyPressCommandProperty);
                    command.Execute(selectedItem);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// One PreviewKeyDown handler serves three features, checked in this order: custom keyboard
        /// commands, custom copy and paste, and improved navigation. A copy or paste shortcut
        /// returns before the navigation checks, and each feature is checked against its own flag,
        /// so wiring by one property does not switch on the others.
        /// </summary>
        private static void grid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                RadGridView rgv = sender as RadGridView;
                if (rgv == null)
                {
                    return;
                }

                if (GetCustomKeyboardCommands(rgv))
                {
                    if (rgv.DataContext is IRadGridViewCustomKeyboardCommands commands)
                    {
                        // KeyInterop.VirtualKeyFromKey gives the Win32 virtual-key code, and many
                        // ConsoleKey values share those codes; for example Key.A becomes 0x41,
                        // which is ConsoleKey.A. Every key reaches the view model, modifier keys
                        // included, and the event is not marked handled.
                        ConsoleKey key = (ConsoleKey)KeyInterop.VirtualKeyFromKey(e.Key);

                        commands.CustomKeyboardCommands(key);
                    }
                }

                if (GetCustomCopyPaste(rgv))
                {
                    // Matches Ctrl+C, Ctrl+V, Ctrl+A, Ctrl+Insert and Shift+Insert with an exact
                    // modifier match, so Ctrl+Shift+C does not count. The pending cell edit is
                    // committed first, and the event is left unhandled, so the grid's own copy or
                    // paste still runs.
                    if ((Keyboard.Modifiers == ModifierKeys.Control && (e.Key == Key.C || e.Key == Key.V || e.Key == Key.A || e.Key == Key.Insert)) || ((Keyboard.Modifiers == ModifierKeys.Shift) && e.Key == Key.Insert))
                    {
                        rgv?.CurrentCell?.CommitEdit();
                        return;
                    }
                }

                if (GetImprovedGridNavigation(rgv))
                {
                    if (e.Key == Key.Tab)
                    {
                        // In a cell editor that contains several TextBoxes, Tab from any but the
                        // last one is left alone so focus can move inside the cell. When there is
                        // no current cell the chain yields null, so any TextBox source returns
                        // here as well.
                        if (e.OriginalSource is TextBox textBox && textBox != rgv.CurrentCell?.ChildrenOfType<TextBox>().LastOrDefault())
                        {
                            return;
                        }
                        // The grid's default Tab handling is replaced by a queued command
                        // sequence: move to the next cell, or the previous one with Shift alone,
                        // select it and start editing. Marking the event handled stops the grid
                        // from acting on the key a second time.
                        rgv.PendingCommands.Clear();
                        if (Keyboard.Modifiers == ModifierKeys.Shift)
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.MovePrevious);
                        }
                        else
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.MoveNext);
                        }
                        rgv.PendingCommands.Add(RadGridViewCommands.SelectCurrentUnit);
                        rgv.PendingCommands.Add(RadGridViewCommands.BeginEdit);
                        rgv.ExecutePendingCommand();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Return)
                    {
                        //Autocomplete ('Return')
                        if (e.OriginalSource is TextBox textBox && AutoComplete.GetAutoCompleteProvider(textBox) != null && textBox.Text.Length > 0)
                        {
                            //The TextBox is for a AutoCompleteProvider (INeoAutoCompleteDataSource has been set) AND its Text Length is greater than zero
                            if ((textBox.SelectedText != textBox.Text) && (textBox.CaretIndex != 0))
                            {
                                //if SelectedText == Text then "Pick" has hightlighted all the Text of textBox to replace it. In this case, "Enter" will overwrite the text of textBox...
                                //if CaretIndex == 0 (start) then only "Pick" has been used to move text all to textBox... and is not typed into it...
                                return;
                            }
                        }

                        //Avoid overwriting if a ComboBox is open.
                        ComboBox c = (e.OriginalSource as FrameworkElement)?.GetVisualParent<ComboBox>();

                        // GetVisualParent searches upward from the element that got the key; when
                        // an enclosing ComboBox has its drop-down open, Return is left unhandled
                        // for the drop-down. A source that is not a FrameworkElement gives null
                        // and the row move goes ahead.
                        if (c != null && c.IsDropDownOpen)
                        {
                            return;
                        }

                        // Return moves down one row, or up with Shift alone, then selects the new
                        // cell and begins editing it, the same command pattern as Tab.
                        rgv.PendingCommands.Clear();
                        if (Keyboard.Modifiers == ModifierKeys.Shift)
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.MoveUp);
                        }
                        else
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.MoveDown);
                        }
                        rgv.PendingCommands.Add(RadGridViewCommands.SelectCurrentUnit);
                        rgv.PendingCommands.Add(RadGridViewCommands.BeginEdit);
                        rgv.ExecutePendingCommand();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Up)
                    {
                        // The open-drop-down check is skipped when Shift alone is held. When the
                        // key came from the ComboBox itself it is used directly; otherwise its
                        // visual parent is searched.
                        if (Keyboard.Modifiers != ModifierKeys.Shift)
                        {
                            //Avoid overwriting if a ComboBox is open.
                            ComboBox c;
                            if ((e.OriginalSource is ComboBox z))
                            {
                                c = z;
                            }
                            else
                            {
                                c = (e.OriginalSource as FrameworkElement)?.GetVisualParent<ComboBox>();
                            }
                            
                            if (c != null && c.IsDropDownOpen)
                            {
                                return;
                            }
                        }

                        //Autocomplete ('Up')
                        if (e.OriginalSource is TextBox textBox)
                        {
                            // For a TextBox with an autocomplete provider and some text, Up stays
                            // with the TextBox unless all its text is selected or the caret is at
                            // the start. Example: text "abc", caret at 3, nothing selected: ""
                            // differs from "abc" and the caret is not 0, so the method returns and
                            // the grid does not move. This check does not depend on Shift.
                            if (AutoComplete.GetAutoCompleteProvider(textBox) != null)
                            {
                                //The TextBox is for a AutoCompleteProvider (INeoAutoCompleteDataSource has been set)
                                if (textBox.Text.Length > 0)
                                {
                                    //If the Text Length is greater than zero
                                    if ((textBox.SelectedText != textBox.Text) && (textBox.CaretIndex != 0))
                                    {
                                        //if SelectedText == Text then "Pick" has hightlighted all the Text of textBox to replace it. In this case, "Enter" will overwrite the text of textBox...
                                        //if CaretIndex == 0 (start) then only "Pick" has been used to move text all to textBox... and is not typed into it...
                                        return;
                                    }
                                }
                            }
                        }

                        //Handle row colour when cursor moves to line where match was made (in Customer Search AND Make Cyritia Booking).

                        if (e.OriginalSource is TextBox textBox2)
                        {
                            if (textBox2.LineCount > 1)
                            {
                                if (textBox2.GetLineIndexFromCharacterIndex(textBox2.CaretIndex) != 0)
                                {
                                    return;
                                }
                            }
                        }

                        // Shift+Up extends the selection to the row above without starting an
                        // edit; plain Up selects the new cell and begins editing it.
                        rgv.PendingCommands.Clear();
                        rgv.PendingCommands.Add(RadGridViewCommands.MoveUp);
                        if (Keyboard.Modifiers == ModifierKeys.Shift)
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.ExtendSelectionToCurrentUnit);
                        }
                        else
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.SelectCurrentUnit);
                            rgv.PendingCommands.Add(RadGridViewCommands.BeginEdit);
                        }
                        rgv.ExecutePendingCommand();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Down)
                    {
                        // Same drop-down guard as for Up: skipped with Shift alone, and using the
                        // source ComboBox directly when there is one.
                        if (Keyboard.Modifiers != ModifierKeys.Shift)
                        {
                            //Avoid overwriting if a ComboBox is open.
                            ComboBox c;
                            FrameworkElement fele = e.OriginalSource as FrameworkElement;
                            if ((e.OriginalSource is ComboBox z))
                            {
                                c = z;
                            }
                            else
                            {
                                c = fele.GetVisualParent<ComboBox>();
                            }

                            if (c != null && c.IsDropDownOpen)
                            {
                                return;
                            }
                        }

                        //Autocomplete ('Down')
                        if (e.OriginalSource is TextBox textBox)
                        {
                            // Same autocomplete rule as for Up: a non-empty autocomplete TextBox
                            // keeps Down unless all its text is selected or the caret is at index
                            // 0.
                            if (AutoComplete.GetAutoCompleteProvider(textBox) != null)
                            {
                                //The TextBox is for a AutoCompleteProvider (INeoAutoCompleteDataSource has been set)
                                if (textBox.Text.Length > 0)
                                {
                                    //if the Text Length is greater than zero
                                    if ((textBox.SelectedText != textBox.Text) && (textBox.CaretIndex != 0))
                                    {
                                        //if SelectedText == Text then "Pick" has hightlighted all the Text of textBox to replace it. In this case, "Enter" will overwrite the text of textBox...
                                        //if CaretIndex == 0 (start) then only "Pick" has been used to move text all to textBox... and is not typed into it...
                                        return;
                                    }
                                }
                            }
                        }

                        //Handle row colour when cursor moves to line where match was made (in Customer Search AND Make Cyritia Booking).
                        if (e.OriginalSource is TextBox textBox2)
                        {
                            if (textBox2.LineCount > 1)
                            {
                                if (textBox2.GetLineIndexFromCharacterIndex(textBox2.CaretIndex) != textBox2.LineCount - 1)
                                {
                                    return;
                                }
                            }
                        }

                        // As for Up: Shift extends the selection downward, and otherwise the cell
                        // below is selected and put into edit.
                        rgv.PendingCommands.Clear();
                        rgv.PendingCommands.Add(RadGridViewCommands.MoveDown);
                        if (Keyboard.Modifiers == ModifierKeys.Shift)
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.ExtendSelectionToCurrentUnit);
                        }
                        else
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.SelectCurrentUnit);
                            rgv.PendingCommands.Add(RadGridViewCommands.BeginEdit);
                        }
                        rgv.ExecutePendingCommand();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Left)
                    {
                        if (e.OriginalSource is TextBox textBox)
                        {
                            // Left leaves a TextBox only when the caret is at index 0 and nothing
                            // is selected. For "abc" with the caret at 0 the grid moves one cell
                            // left; with the caret at 2, or with any text selected, the TextBox
                            // handles the key.
                            if (textBox.CaretIndex != 0 || textBox.SelectedText.Length > 0)
                            {
                                return;
                            }
                        }
                        
                        rgv.PendingCommands.Clear();
                        rgv.PendingCommands.Add(RadGridViewCommands.MoveLeft);
                        if (Keyboard.Modifiers == ModifierKeys.Shift)
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.ExtendSelectionToCurrentUnit);
                        }
                        else
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.SelectCurrentUnit);
                            rgv.PendingCommands.Add(RadGridViewCommands.BeginEdit);
                        }
                        rgv.ExecutePendingCommand();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Right)
                    {
                        if (e.OriginalSource is TextBox textBox)
                        {
                            // Right leaves a TextBox only when the caret is at the end of its
                            // text; for "abc" that is caret index 3. Unlike Left, a selection is
                            // not checked here.
                            if (textBox.CaretIndex != textBox.Text.Length)
                            {
                                return;
                            }
                        }
                        rgv.PendingCommands.Clear();
                        rgv.PendingCommands.Add(RadGridViewCommands.MoveRight);
                        if (Keyboard.Modifiers == ModifierKeys.Shift)
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.ExtendSelectionToCurrentUnit);
                        }
                        else
                        {
                            rgv.PendingCommands.Add(RadGridViewCommands.SelectCurrentUnit);
                            rgv.PendingCommands.Add(RadGridViewCommands.BeginEdit);
                        }
                        rgv.ExecutePendingCommand();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Escape)
                    {
                        // Escape commits the current edit instead of cancelling it, then clears
                        // both cell and row selection. The one-way mirrors are refreshed directly
                        // because the SelectedCellsChanged listener is only wired by
                        // CustomCopyPaste or OneWaySelectedItems, not by this feature.
                        rgv.CurrentCell?.CommitEdit();
                        rgv.SelectedCells?.Clear();
                        rgv.SelectedItems?.Clear();
                        UpdateOneWaySelectedItems(rgv);
                        UpdateOneWaySelectedItem(rgv);
                        e.Handled = true;
                    }
                    else if (e.Key == Key.LeftShift || e.Key == Key.RightShift)
                    {
                        // A Shift press that comes from a ComboBox is marked handled, so it goes
                        // no further than this preview handler.
                        if (e.OriginalSource is ComboBox)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Wired only by ImprovedGridNavigation. A press on a cell other than the current one
        /// commits the pending edit. With Ctrl alone held, the clicked cell is toggled in
        /// SelectedCells by hand and the event is handled so the grid does not apply its own click
        /// selection; without Ctrl the grid processes the click normally.
        /// </summary>
        private static void grid_PreviewMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                RadGridView grid = sender as RadGridView;
                if (grid == null)
                {
                    return;
                }

                GridViewCell gridViewCell = (e.OriginalSource as FrameworkElement).ParentOfType<GridViewCell>();
                if (gridViewCell != null && gridViewCell != grid.CurrentCell)
                {
                    // The GridViewCellInfo built from the clicked cell is the value added to or
                    // removed from SelectedCells below.
                    GridViewCellInfo newCell = new GridViewCellInfo(gridViewCell);

                    grid.CurrentCell?.CommitEdit();

                    if (Keyboard.Modifiers == ModifierKeys.Control)
                    {
                        if (gridViewCell.IsSelected)
                        {
                            grid.SelectedCells.Remove(newCell);
                        }
                        else
                        {
                            grid.SelectedCells.Add(newCell);
                        }

                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        public static bool GetImprovedGridNavigation(DependencyObject d)
        {
            return (bool)d.GetValue(ImprovedGridNavigationProperty);
        }

        public static void SetImprovedGridNavigation(DependencyObject d, bool value)
        {
            d.SetValue(ImprovedGridNavigationProperty, value);
        }

        /// <summary>
        /// Switches on the navigation branch of grid_PreviewKeyDown and the Ctrl-click handling in
        /// grid_PreviewMouseDown.
        /// </summary>
        public static readonly DependencyProperty ImprovedGridNavigationProperty =
            DependencyProperty.RegisterAttached("ImprovedGridNavigation", typeof(bool), typeof(RadGridViewUtils),
                new PropertyMetadata(false, OnHandleImprovedGridNavigationPropertyChanged));

        private static void OnHandleImprovedGridNavigationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                if (!(d is RadGridView grid))
                {
                    return;
                }

                // CustomCopyPaste, CustomKeyboardCommands and this property all wire the same
                // PreviewKeyDown listener. Removing it before adding keeps a single registration,
                // so grid_PreviewKeyDown runs once per key however many of these features are on.
                PreviewKeyDownWeakEventManager.RemoveListener(grid, _handler); // Avoid double wire up.
                PreviewKeyDownWeakEventManager.AddListener(grid, _handler);
                PreviewMouseDownWeakEventManager.AddListener(grid, _handler);
            }
        }

        /// <summary>
        /// Only checks that the sender is a RadGridView; the sorting action itself takes the grid
        /// from the event's OriginalSource.
        /// </summary>
        private static void grid_Sorting(object sender, GridViewSortingEventArgs e)
        {
            try
            {
                if (!(sender is RadGridView))
                {
                    return;
                }

                RadGridViewSortingEventAction(e);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Only checks that the sender is a RadGridView; the grid itself is taken from the event's
        /// OriginalSource in RadGridViewSortedEventAction.
        /// </summary>
        private static void grid_Sorted(object sender, GridViewSortedEventArgs e)
        {
            try
            {
                if (!(sender is RadGridView))
                {
                    return;
                }

                RadGridViewSortedEventAction(e);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Supplies the values listed in a column's filter drop-down through GetDistinctValues,
        /// passing the grid's DistinctValuesLoading setting, 1000 unless set otherwise, as the last
        /// argument.
        /// </summary>
        private static void grid_DistinctValuesLoading(object sender, GridViewDistinctValuesLoadingEventArgs e)
        {
            var grid = sender as RadGridView;
            if (grid == null)
            {
                return;
            }

            int? distinctValuesLoading = GetDistinctValuesLoading(grid);

            e.ItemsSource = grid.GetDistinctValues(e.Column, true, distinctValuesLoading);
        }

        private readonly Dictionary<GridViewColumn, Tuple<string, ListSortDirection>> _originalSortingStateLookup = new Dictionary<GridViewColumn, Tuple<string, ListSortDirection>>();

        /// <summary>
        /// Creates the per-grid dictionary the first time it is needed and stores it back on the
        /// grid, so both sort handlers later share the same instance.
        /// </summary>
        private static Dictionary<GridViewColumn, Tuple<string, ListSortDirection>> GetOrCreateSortDirectionMemory(DependencyObject d)
        {
            var dict = GetSortSelectionMemory(d);

            if (dict == null)
            {
                dict = new Dictionary<GridViewColumn, Tuple<string, ListSortDirection>>();
                SetSortSelectionMemory(d, dict);
            }

            return dict;
        }

        /// <summary>
        /// Runs before the grid applies a new sort. Each column descriptor that Sorted switched to
        /// the index placeholder gets its saved SortMemberPath and direction back, and so does the
        /// clicked column's path. Example: after a descending sort on a Name column the descriptor
        /// reads CustomSortIndex and Ascending while the dictionary holds ("Name", Descending);
        /// this step puts ("Name", Descending) back before the grid continues. Columns with no
        /// saved entry are left unchanged.
        /// </summary>
        private static void RadGridViewSortingEventAction(GridViewSortingEventArgs e)
        {

            if (!(e.OriginalSource is RadGridView rgv))
            {
                return;
            }

            var dict = GetOrCreateSortDirectionMemory(rgv);
            foreach (var item in rgv.SortDescriptors)
            {
                if (item is ColumnSortDescriptor colSorter)
                {
                    if (dict.ContainsKey(colSorter.Column))
                    {
                        colSorter.Column.SortMemberPath = dict[colSorter.Column].Item1;
                        colSorter.SortDirection = dict[colSorter.Column].Item2;
                    }
                }
            }

            if (dict.ContainsKey(e.Column))
            {
                e.Column.SortMemberPath = dict[e.Column].Item1;
            }
        }

        /// <summary>
        /// Runs after a sort has been applied. Items in their new view order that implement
        /// ICustomSortIndex are numbered 0, 1, 2 and so on, and items that do not implement it are
        /// skipped without using up a number. For example, a view sorted to B, C, A gives B 0, C 1
        /// and A 2.
        /// </summary>
        private static void RadGridViewSortedEventAction(GridViewSortedEventArgs e)
        {
            if (!(e.OriginalSource is RadGridView rgv))
            {
                return;
            }

            var dict = GetOrCreateSortDirectionMemory(rgv);
            int customSortIndex = 0;
            foreach (var item in rgv.Items)
            {
                if (item is ICustomSortIndex index)
                {
                    index.CustomSortIndex = customSortIndex;
                    customSortIndex++;
                }
            }

            // Only when at least one item got an index are the descriptors swapped. The real path
            // and direction of each column descriptor are saved, overwriting older entries, and
            // the descriptor is pointed at CustomSortIndex ascending. The view then stays in the
            // order that was just computed, and the next Sorting restores the real values.
            if (customSortIndex != 0)
            {

                foreach (var item in rgv.SortDescriptors)
                {
                    if (item is ColumnSortDescriptor colSorter)
                    {
                        dict[colSorter.Column] = new Tuple<string, ListSortDirection>(colSorter.Column.SortMemberPath, colSorter.SortDirection);
                        colSorter.Column.SortMemberPath = "CustomSortIndex";
                        colSorter.SortDirection = ListSortDirection.Ascending;
                    }
                }
            }
        }




        public static bool GetCustomSortActions(DependencyObject d)
        {
            return (bool)d.GetValue(CustomSortActionsProperty);
        }

        public static void SetCustomSortActions(DependencyObject d, bool value)
        {
            d.SetValue(CustomSortActionsProperty, value);
        }

        public static readonly DependencyProperty CustomSortActionsProperty =
            DependencyProperty.RegisterAttached("CustomSortActions", typeof(bool), typeof(RadGridViewUtils),
                new PropertyMetadata(false, OnHandleCustomSortActionsPropertyChanged));

        /// <summary>
        /// Sorting and Sorted are wired together because each one undoes the other's descriptor
        /// changes; with only one of them, descriptors would either stay on the index property or
        /// never be switched to it.
        /// </summary>
        private static void OnHandleCustomSortActionsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                if (!(d is RadGridView grid))
                {
                    return;
                }

                SortedWeakEventManager.AddListener(grid, _handler);
                SortingWeakEventManager.AddListener(grid, _handler);
            }
        }



        public static void SetDoubleClickCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(DoubleClickCommandProperty, value);
        }

        public static ICommand GetDoubleClickCommand(DependencyObject target)
        {
            return (ICommand)target.GetValue(DoubleClickCommandProperty);
        }

        /// <summary>
        /// Command run when a cell is double-clicked. It is subscribed and unsubscribed on the null
        /// and non-null transitions, in the same way as SpaceKeyPressCommand.
        /// </summary>
        public static DependencyProperty DoubleClickCommandProperty =
            DependencyProperty.RegisterAttached("DoubleClickCommand", typeof(ICommand), typeof(RadGridViewUtils),
                new FrameworkPropertyMetadata(null, DoubleClickCommandChanged));

        private static void DoubleClickCommandChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            if (!(target is RadGridView grid))
            {
                return;
            }

            if (e.NewValue != null && e.OldValue == null)
            {
                MouseDoubleClickWeakEventManager.AddListener(grid, _handler);
            }
            else if (e.NewValue == null && e.OldValue != null)
            {
                MouseDoubleClickWeakEventManager.RemoveListener(grid, _handler);
            }
        }

        /// <summary>
        /// A double-click inside a CheckBox or a ComboBox, or outside any GridViewCell, is ignored,
        /// so clicks on the editors inside cells do not run the command. Otherwise the command
        /// receives the cell's DataContext, and it is read from the grid at click time.
        /// </summary>
        private static void grid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (!(sender is RadGridView rgv))
                {
                    return;
                }

                GridViewCell gridViewCell = VisualTreeHelperWrapper.FindAncestor<GridViewCell>(e.OriginalSource as DependencyObject);

                if (VisualTreeHelperWrapper.FindAncestor<CheckBox>(e.OriginalSource as DependencyObject) != null)
                {
                    return;
                }

                if (VisualTreeHelperWrapper.FindAncestor<ComboBox>(e.OriginalSource as DependencyObject) != null)
                {
                    return;
                }

                if (gridViewCell == null)
                {
                    return;
                }

                object dataContext = null;
                if (gridViewCell != null)
                {
                    dataContext = gridViewCell.DataContext;
                }

                ICommand command = (ICommand)((UIElement)sender).GetValue(DoubleClickCommandProperty);
                command.Execute(dataContext);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }



        public static bool GetClearSelection(DependencyObject d)
        {
            return (bool)d.GetValue(ClearSelectionProperty);
        }

        /// <summary>
        /// Uses SetCurrentValue rather than SetValue, so a binding on the property stays in place
        /// when the callback resets it.
        /// </summary>
        public static void SetClearSelection(DependencyObject d, bool value)
        {
            d.SetCurrentValue(ClearSelectionProperty, value);
        }

        /// <summary>
        /// A one-shot trigger: setting it to true clears SelectedItem and SelectedCells, and the
        /// callback then sets it back to false so that the next true fires again. The reset
        /// re-enters the callback with false, which does nothing.
        /// </summary>
        public static readonly DependencyProperty ClearSelectionProperty =
            DependencyProperty.RegisterAttached("ClearSelection", typeof(bool), typeof(RadGridViewUtils),
                new PropertyMetadata(false, OnClearSelectionPropertyChanged));

        private static void OnClearSelectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue)
                {
                    RadGridView radGridView = d as RadGridView;
                    if (radGridView != null)
                    {
                        radGridView.SelectedItem = null;
                        radGridView.SelectedCells.Clear();
                    }

                    // The reset also happens on targets that are not RadGridViews, so the property
                    // always falls back to false after a true value is set.
                    SetClearSelection(d, false);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        public static List<GridViewColumnData> GetColumns(DependencyObject d)
        {
            return (List<GridViewColumnData>)d.GetValue(ColumnsProperty);
        }

        public static void SetColumns(DependencyObject d, List<GridViewColumnData> value)
        {
            d.SetValue(ColumnsProperty, value);
        }

        /// <summary>
        /// Building columns happens only when a RadGridView gets a non-null list. The callback
        /// fires only when a different list instance is assigned, so adding items to the same list
        /// does not rebuild the columns.
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty =
            DependencyProperty.RegisterAttached("Columns", typeof(List<GridViewColumnData>), typeof(RadGridViewUtils),
                new PropertyMetadata(null, OnColumnsPropertyChanged));

        private static void OnColumnsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                RadGridView rgv = d as RadGridView;
                List<GridViewColumnData> cols = e.NewValue as List<GridViewColumnData>;

                if (rgv == null || cols == null)
                {
                    return;
                }

                RadGridColumnsCreator.CreateColumns(rgv, cols);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }





        public static bool GetCustomCopyPaste(DependencyObject d)
        {
            return (bool)d.GetValue(CustomCopyPasteProperty);
        }

        public static void SetCustomCopyPaste(DependencyObject d, bool value)
        {
            d.SetValue(CustomCopyPasteProperty, value);
        }

        /// <summary>
        /// Setting this to true wires four listeners: PreviewKeyDown, for the shortcut commits;
        /// Pasting and CopyingCellClipboardContent, forwarded to RadGridCustomCopyPaste; and
        /// SelectedCellsChanged. It also adds a generic weak handler for AddingNewDataItem.
        /// </summary>
        public static readonly DependencyProperty CustomCopyPasteProperty =
            DependencyProperty.RegisterAttached("CustomCopyPaste", typeof(bool), typeof(RadGridViewUtils),
                new PropertyMetadata(false, OnHandleCustomCopyPastePropertyChanged));

        private static void OnHandleCustomCopyPastePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                if (!(d is RadGridView grid))
                {
                    return;
                }

                PreviewKeyDownWeakEventManager.RemoveListener(grid, _handler); // Avoid double wire up.
                PreviewKeyDownWeakEventManager.AddListener(grid, _handler);
                PastingWeakEventManager.AddListener(grid, _handler);
                CopyingCellClipboardContentWeakEventManager.AddListener(grid, _handler);
                SelectedCellsChangedWeakEventManager.RemoveListener(grid, _handler); // Avoid double wire up.
                SelectedCellsChangedWeakEventManager.AddListener(grid, _handler);

                // The generic WeakEventManager finds the event by its name string and holds the
                // static handler; a misspelt name would only fail at run time.
                WeakEventManager<RadGridView, GridViewAddingNewEventArgs>.AddHandler(grid, "AddingNewDataItem", Rgv_AddingNewDataItem);
            }
        }



        #region KeyBoard Action

        public static bool GetCustomKeyboardCommands(DependencyObject d)
        {
            return (bool)d.GetValue(CustomKeyboardCommandsProperty);
        }

        public static void SetCustomKeyboardCommands(DependencyObject d, bool value)
        {
            d.SetValue(CustomKeyboardCommandsProperty, value);
        }

        /// <summary>
        /// Switches on forwarding of every PreviewKeyDown key to a DataContext that implements
        /// IRadGridViewCustomKeyboardCommands.
        /// </summary>
        public static readonly DependencyProperty CustomKeyboardCommandsProperty =
            DependencyProperty.RegisterAttached("CustomKeyboardCommands", typeof(bool), typeof(RadGridViewUtils),
                new PropertyMetadata(false, OnHandleCustomKeyboardCommandsPropertyChanged));

        private static void OnHandleCustomKeyboardCommandsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                if (!(d is RadGridView grid))
                {
                    return;
                }

                PreviewKeyDownWeakEventManager.RemoveListener(grid, _handler); // Avoid double wire up.
                PreviewKeyDownWeakEventManager.AddListener(grid, _handler);
            }
        }

        #endregion KeyBoard Action

        /// <summary>
        /// When Shift alone is held, the edit in the current cell is committed while the selection
        /// is extended. Every change then refreshes the one-way selection mirrors.
        /// </summary>
        private static void grid_SelectedCellsChanged(object sender, GridViewSelectedCellsChangedEventArgs e)
        {
            RadGridView grid = sender as RadGridView;
            if (grid == null)
            {
                return;
            }

            if (Keyboard.Modifiers == ModifierKeys.Shift)
            {
                grid.CurrentCell?.CommitEdit();
            }
            UpdateOneWaySelectedItems(grid);
            UpdateOneWaySelectedItem(grid);
        }

        /// <summary>
        /// The view model that implements IRadGridViewAddingNewDataItem decides what object the
        /// grid inserts. When its result asks for it, a commit and a new edit are queued through
        /// BeginInvoke, so they run only after this handler has returned and the grid has finished
        /// adding the row.
        /// </summary>
        private static void Rgv_AddingNewDataItem(object sender, GridViewAddingNewEventArgs e)
        {
            RadGridView grid = sender as RadGridView;
            IRadGridViewAddingNewDataItem viewModel = grid?.DataContext as IRadGridViewAddingNewDataItem;
            if (viewModel != null)
            {
                var result = viewModel.AddingNewDataItem(grid.DataContext);

                // A null result leaves NewObject unset.
                e.NewObject = result?.NewObject;

                if (result?.CommitAndEditAndBeginEdit == true)
                {
                    Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        // Lets pending UI work run before the new row is committed and edited
                        // again.
                        ClientUtil.AllowUIToUpdate();

                        e.OwnerGridViewItemsControl.CommitEdit();

                        e.OwnerGridViewItemsControl.BeginEdit();
                    }));
                }
            }
        }

        #region SelectedItems TwoWayProperty

        public static ICommand GetSelectedItemsChangedHandler(DependencyObject element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            return element.GetValue(SelectedItemsChangedHandlerProperty) as ICommand;
        }

        public static void SetSelectedItemsChangedHandler(DependencyObject element, ICommand value)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            element.SetValue(SelectedItemsChangedHandlerProperty, value);
        }

        public static readonly DependencyProperty SelectedItemsChangedHandlerProperty =
            DependencyProperty.RegisterAttached("SelectedItemsChangedHandler", typeof(ICommand), typeof(RadGridViewUtils),
                new FrameworkPropertyMetadata(OnSelectedItemsChangedHandlerChanged));

        /// <summary>
        /// Unlike the other features this uses a direct event subscription, not a weak manager. It
        /// is subscribed on the null-to-command transition and unsubscribed on command-to-null;
        /// swapping one command for another keeps the existing subscription.
        /// </summary>
        private static void OnSelectedItemsChangedHandlerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as RadGridView;
            if (e.OldValue == null && e.NewValue != null)
            {
                control.SelectedCellsChanged += ItemsControl_SelectionChanged;
            }
            if (e.OldValue != null && e.NewValue == null)
            {
                control.SelectedCellsChanged -= ItemsControl_SelectionChanged;
            }
        }

        /// <summary>
        /// On every selected-cells change the current command gets the grid's SelectedItems
        /// collection.
        /// </summary>
        public static void ItemsControl_SelectionChanged(object sender, GridViewSelectedCellsChangedEventArgs e)
        {
            RadGridView grid = sender as RadGridView;
            GetSelectedItemsChangedHandler(grid).Execute(grid.SelectedItems);
        }

        #endregion SelectedItems TwoWayProperty

        #region OneWay SelectedItems

        public static IList GetOneWaySelectedItems(DependencyObject d)
        {
            return d.GetValue(OneWaySelectedItemsProperty) as IList;
        }

        public static void SetOneWaySelectedItems(DependencyObject d, IList value)
        {
            try
            {
                d.SetValue(OneWaySelectedItemsProperty, value);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// The bound IList belongs to the caller: this code clears and refills it but never
        /// replaces it, so whoever holds that list sees the selection. Assigning it wires
        /// SelectedCellsChanged so later changes keep it in step.
        /// </summary>
        public static readonly DependencyProperty OneWaySelectedItemsProperty =
        DependencyProperty.RegisterAttached("OneWaySelectedItems", typeof(IList), typeof(RadGridViewUtils),
            new FrameworkPropertyMetadata(OnOneWaySelectedItemsChanged));

        /// <summary>
        /// Fills the new list at once from the current selection, then registers
        /// SelectedCellsChanged, removing it first so the listener is never wired twice.
        /// </summary>
        private static void OnOneWaySelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                RadGridView grid = d as RadGridView;
                if (grid != null)
                {
                    UpdateOneWaySelectedItems(grid);
                    UpdateOneWaySelectedItem(grid);

                    // Need to wire up.
                    SelectedCellsChangedWeakEventManager.RemoveListener(grid, _handler); // Avoid double wiring up...
                    SelectedCellsChangedWeakEventManager.AddListener(grid, _handler);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Refills the bound list in place; when no list is bound nothing happens. In Extended mode
        /// it takes the distinct row items of the selected cells in first-seen order: cells (row1,
        /// A), (row1, B) and (row2, A) give [row1, row2]. Other selection modes copy
        /// rgv.SelectedItems. Callers can pass selectedCells to use a set other than the grid's
        /// current one.
        /// </summary>
        public static void UpdateOneWaySelectedItems(RadGridView rgv, IList<GridViewCellInfo> selectedCells = null)
        {
            IList selectedItems = GetOneWaySelectedItems(rgv);

            HashSet<object> firstSelectedRows = new HashSet<object>();

            if (selectedCells == null)
            {
                selectedCells = rgv.SelectedCells;
            }

            if (selectedItems != null)
            {
                selectedItems.Clear();

                // In Extended mode an empty cell selection leaves the list empty after the Clear
                // above.
                if (rgv.SelectionMode == System.Windows.Controls.SelectionMode.Extended)
                {
                    if (selectedCells != null && selectedCells.Count > 0)
                    {
                        foreach (var item in selectedCells)
                        {
                            if (!firstSelectedRows.Contains(item.Item))
                            {
                                selectedItems.Add(item.Item);
                                firstSelectedRows.Add(item.Item);
                            }
                        }
                    }
                }
                else
                {
                    foreach (object service in rgv.SelectedItems)
                    {
                        selectedItems.Add(service);
                    }
                }
            }
        }






        #endregion

        #region OneWay SelectedItem

        public static object GetOneWaySelectedItem(DependencyObject d)
        {
            return d.GetValue(OneWaySelectedItemProperty);
        }

        public static void SetOneWaySelectedItem(DependencyObject d, object value)
        {
            try
            {
                d.SetValue(OneWaySelectedItemProperty, value);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        public static readonly DependencyProperty OneWaySelectedItemProperty =
            DependencyProperty.RegisterAttached("OneWaySelectedItem", typeof(object), typeof(RadGridViewUtils));

        /// <summary>
        /// Mirrors the item of the first selected cell, or null when no cell is selected; for
        /// example, cells from row2 and then row1 give row2. SetCurrentValue keeps any binding on
        /// the property, and SelectedCells is used whatever the selection mode.
        /// </summary>
        public static void UpdateOneWaySelectedItem(RadGridView rgv)
        {
            if (rgv.SelectedCells != null)
            {
                if (rgv.SelectedCells.Count == 0)
                {
                    rgv.SetCurrentValue(OneWaySelectedItemProperty, null);
                    return;
                }

                rgv.SetCurrentValue(OneWaySelectedItemProperty, rgv.SelectedCells[0].Item);
            }
        }

        #endregion OneWay SelectedItem

        public static GridViewColumnData GetColumnData(DependencyObject d)
        {
            return (GridViewColumnData)d.GetValue(ColumnDataProperty);
        }

        public static void SetColumnData(DependencyObject d, GridViewColumnData value)
        {
            d.SetValue(ColumnDataProperty, value);
        }

        public static readonly DependencyProperty ColumnDataProperty =
        DependencyProperty.RegisterAttached("ColumnData", typeof(GridViewColumnData), typeof(RadGridViewUtils));

        public static int? GetDistinctValuesLoading(DependencyObject d)
        {
            return (int?)d.GetValue(DistinctValuesLoadingProperty);
        }

        public static void SetDistinctValuesLoading(DependencyObject d, int? value)
        {
            d.SetValue(DistinctValuesLoadingProperty, value);
        }

        /// <summary>
        /// The default limit is 1000. The listener is added only in the change callback, so it is
        /// wired only when the value is set to something different from the current one; assigning
        /// 1000 to a grid still at the default does not fire it.
        /// </summary>
        public static readonly DependencyProperty DistinctValuesLoadingProperty =
        DependencyProperty.RegisterAttached("DistinctValuesLoading", typeof(int?), typeof(RadGridViewUtils),
            new PropertyMetadata(1000, OnHandleDistinctValuesLoadingPropertyChanged));

        private static void OnHandleDistinctValuesLoadingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = d as RadGridView;
            if (grid == null)
            {
                return;
            }

            DistinctValuesLoadingWeakEventManager.AddListener(grid, _handler);
        }

        /// <summary>
        /// Routes each weak event by the type of its manager to the matching handler, casting the
        /// arguments with as, so a mismatch passes null. It returns true for every manager type,
        /// including ones it does not recognise.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(ColumnWidthChangedWeakEventManager))
            {
                grid_ColumnWidthChanged(sender, e as ColumnWidthChangedEventArgs);
            }
            else if (managerType == typeof(ColumnReorderedWeakEventManager))
            {
                grid_ColumnReordered(sender, e as GridViewColumnEventArgs);
            }

            // Mouse Double Click Command.
            else if (managerType == typeof(MouseDoubleClickWeakEventManager))
            {
                grid_MouseDoubleClick(sender, e as MouseButtonEventArgs);
            }

            // Space Key Press Command.
            else if (managerType == typeof(KeyDownWeakEventManager))
            {
                grid_KeyDown(sender, e as KeyEventArgs);
            }

            // Custom Copy/Paste
            else if (managerType == typeof(PreviewKeyDownWeakEventManager))
            {
                grid_PreviewKeyDown(sender, e as KeyEventArgs);
            }

            // Improved Navigation.
            else if (managerType == typeof(PreviewMouseDownWeakEventManager))
            {
                grid_PreviewMouseDown(sender, e as MouseEventArgs);
            }

            // Custom Copy/Paste
            else if (managerType == typeof(PastingWeakEventManager))
            {
                // The paste can change the selection many times, so the SelectedCellsChanged
                // listener is removed while the paste runs and added again afterwards; this stops
                // grid_SelectedCellsChanged from running for each change made during the paste.
                SelectedCellsChangedWeakEventManager.RemoveListener(sender, _handler);
                RadGridCustomCopyPaste.Pasting(sender, e as GridViewClipboardEventArgs);
                SelectedCellsChangedWeakEventManager.AddListener(sender, _handler);
            }

            // Custom Copy/Paste
            else if (managerType == typeof(CopyingCellClipboardContentWeakEventManager))
            {
                // Copying needs no selection suppression and is forwarded directly to the shared
                // copy and paste helper.
                RadGridCustomCopyPaste.CopyingCellClipboardContent(sender, e as GridViewCellClipboardEventArgs);
            }

            // Custom Copy/Paste, One Way SelectedItems
            else if (managerType == typeof(SelectedCellsChangedWeakEventManager))
            {
                // SelectedCellsChanged serves both CustomCopyPaste and OneWaySelectedItems, so a
                // grid with either feature gets the same commit-on-Shift and mirror refresh.
                grid_SelectedCellsChanged(sender, e as GridViewSelectedCellsChangedEventArgs);
            }

            else if (managerType == typeof(SortingWeakEventManager))
            {
                grid_Sorting(sender, e as GridViewSortingEventArgs);
            }

            else if (managerType == typeof(SortedWeakEventManager))
            {
                grid_Sorted(sender, e as GridViewSortedEventArgs);
            }

            else if (managerType == typeof(DistinctValuesLoadingWeakEventManager))
            {
                grid_DistinctValuesLoading(sender, e as GridViewDistinctValuesLoadingEventArgs);
            }

            return true;
        }
    }
}
