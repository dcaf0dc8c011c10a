/*
 * Adds opt-in DataGrid behaviours through WPF attached properties: a custom new-row item, a
 * bindable copy of the selected items, Excel export through a routed command, commit on cell
 * change, swallowing Enter, Ctrl-key navigation, single-click focus, column width reporting, a
 * double-click command and a one-shot selection reset. Most property-changed callbacks subscribe
 * the shared _handler instance through weak event managers, and ReceiveWeakEvent sends each event
 * on to a static handler chosen by manager type. The nested ExtraNavigationKeysHandler does the
 * same for the navigation keys. Helpers such as GetRow, GetCell and GetVisualChild create row and
 * cell containers when they are needed, so they work with virtualized grids.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.ExcelExporter.Data;
using Cyritia.Main.Utility.ExcelExporter.Exporters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;


namespace Cyritia.Main.CustomControls.WPF
{
	/// <summary>
	/// All public members are static; an instance exists only so that it can be passed as the
	/// IWeakEventListener for the weak event managers.
	/// </summary>
	public class DataGridUtils : IWeakEventListener
	{
		/// <summary>
		/// One listener serves every grid and every manager it is registered with; the sender
		/// passed to ReceiveWeakEvent tells which grid raised the event.
		/// </summary>
		private static readonly DataGridUtils _handler = new DataGridUtils();
		/// <summary>
		/// Kept separate from _handler because DisableEnter also listens to PreviewKeyDown and
		/// PreviewKeyUp through _handler, and this listener must be removable without touching that
		/// subscription.
		/// </summary>
		private static readonly ExtraNavigationKeysHandler _extraNavigationKeysHandler = new ExtraNavigationKeysHandler();

		/// <summary>
		/// Each grid with IsExportable set to true binds this command to ExecutedExportCommand; the
		/// command parameter must equal the grid's Name for an export to happen.
		/// </summary>
		public static RoutedCommand ExportCommand = new RoutedCommand();

		#region New Item Replaced

		/// <summary>
		/// The ICustomNewItem held here supplies the object used when the user adds a new row on a
		/// DataGrid or RadGridView.
		/// </summary>
		public static readonly DependencyProperty CustomCreatorProperty =
			DependencyProperty.RegisterAttached("CustomCreator",
				typeof(ICustomNewItem),
				typeof(DataGridUtils),
				new PropertyMetadata(null, OnCustomCreatorPropertyChanged));

		public static ICustomNewItem GetCustomCreator(DependencyObject dependencyObject)
		{
			return (ICustomNewItem)dependencyObject.GetValue(CustomCreatorProperty);
		}

		public static void SetCustomCreator(DependencyObject dependencyObject, ICustomNewItem value)
		{
			dependencyObject.SetValue(CustomCreatorProperty, value);
		}

		/// <summary>
		/// Every change subscribes, including a change to null. The handler reads the property
		/// again when the event fires, so a null creator leaves the grid's default item creation in
		/// place.
		/// </summary>
		private static void OnCustomCreatorPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			if (dependencyObject is DataGrid)
			{
				var dataGrid = dependencyObject as DataGrid;
				// The weak event manager finds the event by its name, so the string must match the
				// grid's event exactly.
				WeakEventManager<DataGrid, AddingNewItemEventArgs>.AddHandler(dataGrid, "AddingNewItem", DataGridAddingNewItem);
			}
			else if (dependencyObject is RadGridView)
			{
				var grid = dependencyObject as RadGridView;
				WeakEventManager<RadGridView, GridViewAddingNewEventArgs>.AddHandler(grid, "AddingNewDataItem", RadGridViewAddingNewItem);
			}
		}

		/// <summary>
		/// When the grid has no creator, NewItem is left as it is and the DataGrid creates the item
		/// itself.
		/// </summary>
		private static void DataGridAddingNewItem(object sender, AddingNewItemEventArgs eventArgs)
		{
			DependencyObject dependencyObject = sender as DependencyObject;
			if (dependencyObject == null)
				return;
			var customItem = GetCustomCreator(dependencyObject);
			if (customItem != null)
			{
				eventArgs.NewItem = customItem.CreateNew();
			}
		}

		/// <summary>
		/// Same as DataGridAddingNewItem, but for RadGridView, which takes the new item through
		/// NewObject.
		/// </summary>
		private static void RadGridViewAddingNewItem(object sender, GridViewAddingNewEventArgs e)
		{
			DependencyObject dependencyObject = sender as DependencyObject;
			if (dependencyObject == null)
				return;
			var customItem = GetCustomCreator(dependencyObject);
			if (customItem != null)
			{
				e.NewObject = customItem.CreateNew();
			}
		}
		#endregion

		#region SelectedItems
		/// <summary>
		/// Turning this on makes SelectedItems follow the grid's own SelectedItems, which is a
		/// read-only CLR property and so cannot be bound directly.
		/// </summary>
		public static readonly DependencyProperty SelectedItemsEnabledProperty =
			DependencyProperty.RegisterAttached("SelectedItemsEnabled",
				typeof(bool),
				typeof(DataGridUtils),
				new PropertyMetadata(false, OnSelectedItemsEnabledPropertyChanged));

		public static readonly DependencyProperty SelectedItemsProperty =
			DependencyProperty.RegisterAttached("SelectedItems",
				typeof(IList),
				typeof(DataGridUtils),
				new PropertyMetadata(null));


		public static bool GetSelectedItemsEnabled(DependencyObject d)
		{
			return (bool)d.GetValue(SelectedItemsEnabledProperty);
		}
		public static void SetSelectedItemsEnabled(DependencyObject d, bool value)
		{
			d.SetValue(SelectedItemsEnabledProperty, value);
		}
		/// <summary>
		/// The subscription is added on any change of the flag, including a change to false.
		/// </summary>
		private static void OnSelectedItemsEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is DataGrid grid)
			{
				WeakEventManager<DataGrid, SelectionChangedEventArgs>.AddHandler(grid, "SelectionChanged", Grid_SelectionChanged);
			}
		}
		public static IList GetSelectedItems(DependencyObject d)
		{
			return (IList)d.GetValue(SelectedItemsProperty);
		}
		public static void SetSelectedItems(DependencyObject d, IList value)
		{
			d.SetValue(SelectedItemsProperty, value);
		}
		/// <summary>
		/// The same live collection instance is stored each time, so after the first set a binding
		/// keeps the same list and sees the selection through that list's contents.
		/// </summary>
		private static void Grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (sender is DataGrid grid)
			{
				SetSelectedItems(grid, grid.SelectedItems);
			}
		}
		#endregion

		#region Excel exception

		/// <summary>
		/// The checks are not exclusive, but a manager type matches only one of them. Each cast
		/// uses "as", so arguments of an unexpected type reach the handler as null. Returning true
		/// reports the event as handled by this listener.
		/// </summary>
		public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
		{
			if (managerType == typeof(CurrentCellChangedWeakEventManager))
				grid_CurrentCellChanged(sender, e);
			if (managerType == typeof(PreviewKeyDownWeakEventManager))
				grid_PreviewKeyDown(sender, e as KeyEventArgs);
			if (managerType == typeof(PreviewKeyUpWeakEventManager))
				grid_PreviewKeyUp(sender, e as KeyEventArgs);
			if (managerType == typeof(PreparingCellForEditWeakEventManager))
				grid_PreparingCellForEdit(sender, e as DataGridPreparingCellForEditEventArgs);
			if (managerType == typeof(PreviewMouseLeftButtonDownWeakEventManager))
				cell_PreviewMouseLeftButtonDown(sender, e as MouseButtonEventArgs);
			if (managerType == typeof(LoadedWeakEventManager))
				dg_Loaded(sender, e as RoutedEventArgs);
			if (managerType == typeof(UnloadedWeakEventManager))
				dg_Unloaded(sender, e as RoutedEventArgs);
			if (managerType == typeof(PreviewMouseUpWeakEventManager))
				dg_PreviewMouseUp(sender, e as MouseButtonEventArgs);
			if (managerType == typeof(MouseDoubleClickWeakEventManager))
				DataGrid_MouseDoubleClick(sender, e as MouseButtonEventArgs);
			return true;
		}
		/// <summary>
		/// The worksheet puts headers in row 1 and data from row 2. Sheet columns are numbered from
		/// 1, and only exported columns are counted.
		/// </summary>
		private static void ExecutedExportCommand(object sender, ExecutedRoutedEventArgs e)
		{
			var grid = e.Source as DataGrid;
			if (grid == null)
				return;
			if (grid.Name.Equals(e.Parameter))
			{
				var exporter = new AutomationExporter(CyritiaLoggerCommon.Default);

				Workbook wb = new Workbook();
				Worksheet ws = new Worksheet();

				ws.AutoFitColumns = true;
				ws.AutoFitColStart = 1;

				// Skipped columns leave no gap. For example, with columns A visible, B hidden and
				// C visible, A goes to sheet column 1 and C to sheet column 2.
				int localPositionColumn = 1;
				foreach (var column in grid.Columns)
				{
					if (column.Visibility == Visibility.Visible && column.ClipboardContentBinding is Binding binding)
					{
						ws.AddCell(1, localPositionColumn, column.Header, StylesContainer.Header);
						// Only columns with a plain Binding as their ClipboardContentBinding are
						// exported. The path is read as a single property name on
						// the row item, so a nested path would not resolve with GetProperty.
						var propName = binding.Path.Path;

						// Grid row i is written to sheet row i + 2. A hidden row keeps its slot,
						// so a hidden row at index 1 leaves sheet row 3 empty. GetRow may scroll
						// the grid to create each row's container.
						for (int localPositionRow = 0; localPositionRow < grid.Items.Count; localPositionRow++)
						{
							var row = GetRow(grid, localPositionRow);
							if (row.Visibility == Visibility.Visible)
							{
								// The property is looked up on the item's runtime type. A null
								// value is written as an empty string, and any other value as its
								// ToString() text.
								var o = row.Item.GetType().GetProperty(propName).GetValue(row.Item, null);
								var value = o != null ? o.ToString() : string.Empty;
								ws.AddCell(localPositionRow+2, localPositionColumn, value, StylesContainer.General);
							}
						}
						localPositionColumn++;
					}
				}

				wb.AddWorksheet(ws);
				// The workbook is handed to the exporter only after every column has been written.
				exporter.OpenInExcel(wb);
			}
		}

		/// <summary>
		/// With row virtualization, items that are off screen have no container. The method forces
		/// a layout pass and scrolls the item into view, then asks again. It can still return null,
		/// and it changes the grid's scroll position as a side effect.
		/// </summary>
		public static DataGridRow GetRow(DataGrid grid, int index)
		{
			var row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
			if (row == null)
			{
				grid.UpdateLayout();
				grid.ScrollIntoView(grid.Items[index]);
				row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
			}
			return row;
		}

		/// <summary>
		/// CanExecute depends only on the source being a DataGrid; the name check against the
		/// parameter happens only when the command runs.
		/// </summary>
		private static void CanExecuteExportCommand(object sender, CanExecuteRoutedEventArgs e)
		{
			var grid = e.Source as DataGrid;
			if (grid != null)
				e.CanExecute = true;
			else
				e.CanExecute = false;
		}

		public static bool GetIsExportable(DependencyObject obj)
		{
			return (bool)obj.GetValue(IsExportableProperty);
		}
		public static void SetIsExportable(DependencyObject obj, bool value)
		{
			obj.SetValue(IsExportableProperty, value);
		}

		public static readonly DependencyProperty IsExportableProperty =
			DependencyProperty.RegisterAttached("IsExportable",
				typeof(bool),
				typeof(DataGridUtils),
				new UIPropertyMetadata(false, OnIsExportablePropertyChanged));

		/// <summary>
		/// Only a change to true is acted on; it adds a CommandBinding to the grid. Errors are
		/// logged and not rethrown.
		/// </summary>
		private static void OnIsExportablePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			try
			{
				var grid = d as DataGrid;

				if (grid == null)
					return;


				if ((bool)e.NewValue)
				{
					CommandBinding cb = new CommandBinding(ExportCommand, ExecutedExportCommand, CanExecuteExportCommand);
					grid.CommandBindings.Add(cb);
				}
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
			}
		}
		#endregion


		public static bool GetCommitEditOnCellChange(DependencyObject d)
		{
			return (bool)d.GetValue(CommitEditOnCellChangeProperty);
		}
		public static void SetCommitEditOnCellChange(DependencyObject d, bool value)
		{
			d.SetValue(CommitEditOnCellChangeProperty, value);
		}

		public static readonly DependencyProperty CommitEditOnCellChangeProperty =
			DependencyProperty.RegisterAttached("CommitEditOnCellChange",
				typeof(bool),
				typeof(DataGridUtils),
				new PropertyMetadata(false, OnCommitEditOnCellChangePropertyChanged));

		/// <summary>
		/// When set to true on a DataGrid, the shared listener is subscribed to CurrentCellChanged,
		/// so moving to another cell commits the pending edit through grid_CurrentCellChanged.
		/// </summary>
		private static void OnCommitEditOnCellChangePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			try
			{
				if ((bool)e.NewValue)
				{
					DataGrid grid = d as DataGrid;
					if (grid != null)
					{
						CurrentCellChangedWeakEventManager.AddListener(grid, _handler);
					}
				}
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
			}
		}

		public static bool GetDisableEnter(DependencyObject d)
		{
			return (bool)d.GetValue(DisableEnterProperty);
		}
		public static void SetDisableEnter(DependencyObject d, bool value)
		{
			d.SetValue(DisableEnterProperty, value);
		}
		public static readonly DependencyProperty DisableEnterProperty =
			DependencyProperty.RegisterAttached("DisableEnter",
				typeof(bool),
				typeof(DataGridUtils),
				new PropertyMetadata(false, OnDisableEnterPropertyChanged));
		
		/// <summary>
		/// Subscribes _handler to both preview key events when the value becomes true; only
		/// grid_PreviewKeyDown does any work.
		/// </summary>
		private static void OnDisableEnterPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			try
			{
				if ((bool)e.NewValue)
				{
					DataGrid grid = d as DataGrid;
					if (grid != null)
					{
						PreviewKeyDownWeakEventManager.AddListener(grid, _handler);
						PreviewKeyUpWeakEventManager.AddListener(grid, _handler);
					}
				}
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
			}
		}

		/// <summary>
		/// Return is marked handled in the preview phase, so the grid never sees it and does not
		/// commit and move down. It passes through while an autocomplete is in progress, and when
		/// it comes from an item of a ComboBox whose drop-down is open, so that the item can still
		/// be picked.
		/// </summary>
		private static void grid_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (AutoCompleteFunctionality.InProgress)
					return;

				if (e.Key == Key.Return)
				{
					if (e.OriginalSource is ComboBoxItem)
					{
						var item = e.OriginalSource as ComboBoxItem;
						var cmb = ItemsControl.ItemsControlFromItemContainer(item) as ComboBox;
						if (cmb != null)
						{
							if (cmb.IsDropDownOpen)
							{
								return;
							}
						}
					}
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
			}
		}

		private static void grid_PreviewKeyUp(object sender, KeyEventArgs e)
		{
		}


		public static bool GetExtraNavigationKeysEnabled(DependencyObject d)
		{
			return (bool)d.GetValue(ExtraNavigationKeysEnabledProperty);
		}
		public static void SetExtraNavigationKeysEnabled(DependencyObject d, bool value)
		{
			d.SetValue(ExtraNavigationKeysEnabledProperty, value);
		}
		public static readonly DependencyProperty ExtraNavigationKeysEnabledProperty =
			DependencyProperty.RegisterAttached("ExtraNavigationKeysEnabled",
				typeof(bool),
				typeof(DataGridUtils),
				new PropertyMetadata(false, OnExtraNavigationKeysEnabledPropertyChanged));

		/// <summary>
		/// Unlike the other switches here, setting this to false removes both listeners again.
		/// </summary>
		private static void OnExtraNavigationKeysEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			try
			{
				if (!(d is DataGrid grid))
					return;

				if ((bool)e.NewValue)
				{
					PreviewKeyDownWeakEventManager.AddListener(grid, _extraNavigationKeysHandler);
					PreviewKeyUpWeakEventManager.AddListener(grid, _extraNavigationKeysHandler);
				}
				else
				{
					PreviewKeyDownWeakEventManager.RemoveListener(grid, _extraNavigationKeysHandler);
					PreviewKeyUpWeakEventManager.RemoveListener(grid, _extraNavigationKeysHandler);
				}
				
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
			}
		}

		/// <summary>
		/// Receives the key events for grids with ExtraNavigationKeysEnabled and sends them to its
		/// two static handlers.
		/// </summary>
		private class ExtraNavigationKeysHandler : IWeakEventListener
		{
			public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
			{
				if (managerType == typeof(PreviewKeyDownWeakEventManager))
					grid_ExtraKeysPreviewKeyDown(sender, e as KeyEventArgs);
				if (managerType == typeof(PreviewKeyUpWeakEventManager))
					grid_ExtraKeysPreviewKeyUp(sender, e as KeyEventArgs);
				return true;
			}
			/// <summary>
			/// The arrow keys and minus act only with Control alone held down. Without it the
			/// method returns early and the grid's default handling goes on. Each move sets the
			/// current cell and then calls BeginEdit, so the target cell opens for editing.
			/// </summary>
			private static void grid_ExtraKeysPreviewKeyDown(object sender, KeyEventArgs e)
			{
				if (!(sender is DataGrid grid))
					return;

				switch (e.Key)
				{
					// [ctrl] + [Up]
					case Key.Up:
						if (Keyboard.Modifiers != ModifierKeys.Control)
							return;

						// The scan counts the items before the current one and then steps back by
						// one. For a current row at index 3 it counts 3 and gives 2; for row 0 it
						// gives -1, which the clamp raises to 0. If the item is not found, the
						// count reaches Items.Count and is clamped to the last row.
						var currCell = grid.CurrentCell;
						var prevRowIndex = 0;
						foreach (var item in grid.Items)
						{
							if (item == currCell.Item)
							{
								prevRowIndex--;
								break;
							}
							prevRowIndex++;
						}

						prevRowIndex = Math.Max(0, Math.Min(grid.Items.Count - 1, prevRowIndex));
						var prevRowCell = new DataGridCellInfo(grid.Items[prevRowIndex], currCell.Column);
						// The selection is moved before CurrentCell is set, so the selected row
						// and the current cell agree before scrolling and editing start.
						grid.CurrentItem = null;
						grid.SelectedItem = prevRowCell.Item;
						grid.CurrentCell = prevRowCell;
						grid.ScrollIntoView(prevRowCell.Item);
						grid.BeginEdit();
						e.Handled = true;
						break;

					// [ctrl] + [Down]
					case Key.Down:
						if (Keyboard.Modifiers != ModifierKeys.Control)
							return;

						var currCellDown = grid.CurrentCell;
						// This scan gives the index after the current row: a current row at index
						// 2 gives 3. At the last row the result equals Count, and the clamp keeps
						// it on the last row.
						var nextRowIndex = 0;
						foreach (var item in grid.Items)
						{
							if (item == currCellDown.Item)
							{
								nextRowIndex++;
								break;
							}
							nextRowIndex++;
						}

						nextRowIndex = Math.Max(0, Math.Min(grid.Items.Count - 1, nextRowIndex));
						var nextRowCell = new DataGridCellInfo(grid.Items[nextRowIndex], currCellDown.Column);
						grid.CurrentItem = null;
						grid.SelectedItem = nextRowCell.Item;
						grid.CurrentCell = nextRowCell;
						grid.ScrollIntoView(nextRowCell.Item);
						grid.BeginEdit();
						e.Handled = true;
						break;

					// [Ctrl] + [-] - remove row
					case Key.OemMinus:
						if (Keyboard.Modifiers != ModifierKeys.Control)
							return;

						// currRowIndex becomes the current row's index, or Items.Count when the
						// current item is not found.
						var currCellMinus = grid.CurrentCell;
						var currRowIndex = 0;
						foreach (var item in grid.Items)
						{
							if (item == currCellMinus.Item)
							{
								break;
							}
							currRowIndex++;
						}

						// The item removed is SelectedItem, which may differ from the current
						// cell's item, and it is removed from the list returned by GetList for
						// ItemsSource. Without an ItemsSource nothing is removed.
						if (grid.ItemsSource != null)
						{
							var list = grid.ItemsSource.GetList();
							if (list.Contains(grid.SelectedItem))
							{
								 list.Remove(grid.SelectedItem);
							}
						}

						// The index of the removed row now points at the row that followed it; the
						// clamp moves to the new last row when the removed row was the end. An
						// empty grid has no row to move to, so nothing more is done.
						if (grid.Items.Count == 0)
							break;
						currRowIndex = Math.Max(0, Math.Min(grid.Items.Count - 1, currRowIndex));
						var currRowCell = new DataGridCellInfo(grid.Items[currRowIndex], currCellMinus.Column);
						grid.CurrentItem = null;
						grid.SelectedItem = currRowCell.Item;
						grid.CurrentCell = currRowCell;
						grid.ScrollIntoView(currCellMinus.Item);
						grid.BeginEdit();
						// Unlike the other cases, this one does not mark the key as handled.
						break;

					// [ctrl] + [Left] - left one cell
					case Key.Left:
						if (Keyboard.Modifiers != ModifierKeys.Control)
							return;

						// The scan remembers the last column before the current one that is not
						// read-only. For example, with columns 0 read-only, 1 editable, 2
						// read-only and 3 current, the target is 1. If there is none, leftIndex
						// stays 0. Indices follow the Columns collection order, not DisplayIndex.
						var iCellLeft = grid.CurrentCell;
						var iCellLeftIndex = 0;
						var leftIndex = 0;

						foreach (var c in grid.Columns)
						{
							if (iCellLeft.Column == c)
								break;
							if (!grid.Columns[iCellLeftIndex].IsReadOnly)
								leftIndex = iCellLeftIndex;
							iCellLeftIndex++;
						}

						iCellLeftIndex = Math.Max(0, Math.Min(grid.Columns.Count - 1, leftIndex));
						var cellLeft = new DataGridCellInfo(iCellLeft.Item, grid.Columns[iCellLeftIndex]);
						grid.CurrentColumn = null;
						grid.CurrentItem = null;
						grid.CurrentCell = cellLeft;
						grid.ScrollIntoView(iCellLeft.Item);
						grid.BeginEdit();
						e.Handled = true;
						break;

					// [ctrl] + [Right] - right one cell
					case Key.Right when Keyboard.Modifiers == ModifierKeys.Control:
						// The when guard means Right without Control matches no case and falls
						// through to default handling. After the current column is found, the loop
						// stops at the first later column that is not read-only. For example, with
						// current column 1, column 2 read-only and column 3 editable, the result
						// is 3. If there is none, the index reaches Count and is clamped to the
						// last column.
						var iCell = grid.CurrentCell;
						var iCellIndex = 0;
						var found = false;
						foreach (var c in grid.Columns)
						{
							if (iCell.Column == c)
							{
								found = true;
							}
							else if (found && !grid.Columns[iCellIndex].IsReadOnly)
							{
								break;
							}
							iCellIndex++;
						}
						iCellIndex = Math.Max(0, Math.Min(grid.Columns.Count - 1, iCellIndex));
						var cell = new DataGridCellInfo(iCell.Item, grid.Columns[iCellIndex]);
						grid.CurrentColumn = null;
						grid.CurrentItem = null;
						grid.CurrentCell = cell;
						grid.ScrollIntoView(iCell.Item);
						grid.BeginEdit();
						e.Handled = true;
						break;
				}
			}
			/// <summary>
			/// On Space release, the first Button inside the current cell runs its command with its
			/// CommandParameter. The key is marked handled whether or not a button was found.
			/// </summary>
			private static void grid_ExtraKeysPreviewKeyUp(object sender, KeyEventArgs e)
			{
				if (!(sender is DataGrid grid))
					return;

				if (e.Key == Key.Space)
				{
					var cellLocation = GetRowAndColumn(grid);
					// GetRowAndColumn returns Count for an index it cannot find, so these bounds
					// checks skip the cell lookup in that case.
					var cellTemplButton = cellLocation.Item1 < grid.Items.Count && cellLocation.Item2 < grid.Columns.Count
						? GetVisualChild<Button>(GetCell(grid, cellLocation.Item1, cellLocation.Item2))
						: null;

					if (cellTemplButton != null)
					{
						if (cellTemplButton.Command != null)
							cellTemplButton.Command.Execute(cellTemplButton.CommandParameter);						
					}
					e.Handled = true;
				}
			}
		}


		/// <summary>
		/// Both scans compare by reference. An item or column that is not found yields Items.Count
		/// or Columns.Count.
		/// </summary>
		private static Tuple<int, int> GetRowAndColumn(DataGrid grid)
		{
			DataGridCellInfo selectedCell = grid.CurrentCell;

			int rowIndex = 0;
			foreach (object item in grid.Items)
			{
				if (item == selectedCell.Item)
				{
					break;
				}
				rowIndex++;
			}

			int columnIndex = 0;
			foreach (DataGridColumn column in grid.Columns)
			{
				if (column == selectedCell.Column)
				{
					break;
				}
				columnIndex++;
			}

			return new Tuple<int, int>(rowIndex, columnIndex);
		}

		/// <summary>
		/// Cell containers come from the row's DataGridCellsPresenter by index in the Columns
		/// collection. If column virtualization has not created that cell yet, the grid scrolls to
		/// the column and asks again. Returns null when the row container cannot be created.
		/// </summary>
		public static DataGridCell GetCell(DataGrid dataGrid, int row, int column)
		{
			var rowContainer = GetRow(dataGrid, row);
			if (rowContainer != null)
			{
				var presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
				var cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
				if (cell == null)
				{
					dataGrid.ScrollIntoView(rowContainer, dataGrid.Columns[column]);
					cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
				}
				return cell;
			}
			return null;
		}

		/// <summary>
		/// A depth-first search: each child's subtree is searched fully before the next sibling.
		/// The parent itself is never tested. Returns null when no descendant is of type T.
		/// </summary>
		public static T GetVisualChild<T>(Visual parent) where T : Visual
		{
			T child = default(T);
			var numVisuals = VisualTreeHelper.GetChildrenCount(parent);
			for (var i = 0; i < numVisuals; i++)
			{
				var v = (Visual)VisualTreeHelper.GetChild(parent, i);
				child = v as T;
				if (child == null)
				{
					child = GetVisualChild<T>(v);
				}
				if (child != null)
				{
					break;
				}
			}
			return child;
		}

		public static bool GetSingleClickEdit(DependencyObject d)
		{
			return (bool)d.GetValue(SingleClickEditProperty);
		}
		public static void SetSingleClickEdit(DependencyObject d, bool value)
		{
			d.SetValue(SingleClickEditProperty, value);
		}
		public static readonly DependencyProperty SingleClickEditProperty =
			DependencyProperty.RegisterAttached("SingleClickEdit",
				typeof(bool),
				typeof(DataGridUtils),
				new PropertyMetadata(false, OnSingleClickEditPropertyChanged));

		 /// <summary>
		 /// On a DataGrid, this makes entering edit mode move focus into the editing control. On a
		 /// DataGridCell, it makes a left mouse press focus and select the cell.
		 /// </summary>
		 private static void OnSingleClickEditPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		 {
			if ((bool)e.NewValue) 
			{
				if (d is DataGrid)
				{
					var grid = d as DataGrid;
					PreparingCellForEditWeakEventManager.AddListener(grid, _handler);
				}
				if (d is DataGridCell)
				{
					var grid = d as DataGridCell;
					PreviewMouseLeftButtonDownWeakEventManager.AddListener(grid, _handler);
				}
			}
		 }

		/// <summary>
		/// This is needed to set focus to the element with the data.
		/// The Default behaviour shows up the ComboBox Drop or DatePicker Calendar 
		/// </summary>
		public static void SetFocusToVisualChild(DependencyObject parent)
		{
			// Children are checked in order, and a match ends the loop at that level. An element
			// that is none of the listed types is searched in turn, deeper down.
			var count = VisualTreeHelper.GetChildrenCount(parent);
			for (var i = 0; i < count; i++)
			{
				var child = VisualTreeHelper.GetChild(parent, i);

				if (child is TextBox childTextBox)
				{
					Keyboard.Focus(childTextBox);
					return;
				}

				if (child is ComboBox childComboBox)
				{
					Keyboard.Focus(childComboBox);
					return;
				}

				if (child is Button childButton)
				{
					Keyboard.Focus(childButton);
					return;
				}

				if (child is CheckBox childCheckBox)
				{
					Keyboard.Focus(childCheckBox);
					return;
				}

				if (child is RadDateTimePicker childTimePicker)
				{
					Keyboard.Focus(childTimePicker);
					return;
				}

				SetFocusToVisualChild(child);
			}
		}

		/// <summary>
		/// For template columns the editing element is a ContentPresenter. Editing elements of
		/// other types are left to the grid's own focus handling.
		/// </summary>
		private static void grid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
		{
			if (e.EditingElement != null)
			{
				var presenter = e.EditingElement as ContentPresenter;
				if (presenter != null)
				{
					SetFocusToVisualChild(presenter);
				}
			}
		}

		/// <summary>
		/// Called through _handler for grids with CommitEditOnCellChange; errors from CommitEdit
		/// are logged and not rethrown.
		/// </summary>
		private static void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				var grid = sender as DataGrid;
				if (grid != null)
					grid.CommitEdit();
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
			}
		}

		/// <summary>
		/// Does nothing for a null, editing or read-only cell. Otherwise it focuses the cell, then
		/// selects the cell, or its whole row when the grid's SelectionUnit is FullRow. It does not
		/// itself call BeginEdit.
		/// </summary>
		public static void SpecialSetEditMode(DataGridCell cell)
		{
			if (cell != null && !cell.IsEditing && !cell.IsReadOnly)
			{
				if (!cell.IsFocused)
					cell.Focus();

				// find the grid
				var dataGrid = VisualTreeHelperWrapper.FindVisualParent<DataGrid>(cell);
				if (dataGrid != null)
				{
					if (dataGrid.SelectionUnit != DataGridSelectionUnit.FullRow)
					{
						if (!cell.IsSelected)
							cell.IsSelected = true;
					}
					else
					{
						var row = VisualTreeHelperWrapper.FindVisualParent<DataGridRow>(cell);
						if (row != null && !row.IsSelected)
						{
							row.IsSelected = true;
						}
					}
				}
			}
		}

		private static void cell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			SpecialSetEditMode(sender as DataGridCell);
		}

		#region ResizeColumn Workaround
		/// <summary>
		/// On a grid, this watches each column's ActualWidth. A width change marks the column in
		/// ColumnInSizeChange, and the next mouse-up on the grid reports the width to that column's
		/// ColumnSizeHandler and clears the mark.
		/// </summary>
		public static readonly DependencyProperty HandleColumnResizeProperty =
		DependencyProperty.RegisterAttached("HandleColumnResize",
			typeof(bool),
			typeof(DataGridUtils),
			new PropertyMetadata(false, OnHandleColumnResizePropertyChanged));

		/// <summary>
		/// Set on the grid; it holds the column whose width changed most recently and has not yet
		/// been reported.
		/// </summary>
		public static readonly DependencyProperty ColumnInSizeChangeProperty =
			DependencyProperty.RegisterAttached("ColumnInSizeChange",
				typeof(DataGridColumn),
				typeof(DataGridUtils),
				new PropertyMetadata(null, OnColumnInSizeChangePropertyChanged));

		/// <summary>
		/// Set on a column, not on the grid; dg_PreviewMouseUp reads it from the column.
		/// </summary>
		public static readonly DependencyProperty ColumnSizeHandlerProperty =
			DependencyProperty.RegisterAttached("ColumnSizeHandler",
				typeof(IColumnSizeHandler),
				typeof(DataGridUtils),
				new PropertyMetadata(null, OnColumnSizeHandlerPropertyChanged));


		public static bool GetHandleColumnResize(DependencyObject d)
		{
			return (bool)d.GetValue(HandleColumnResizeProperty);
		}

		public static void SetHandleColumnResize(DependencyObject d, bool value)
		{
			d.SetValue(HandleColumnResizeProperty, value);
		}

		public static DataGridColumn GetColumnInSizeChange(DependencyObject d)
		{
			return (DataGridColumn)d.GetValue(ColumnInSizeChangeProperty);
		}

		public static void SetColumnInSizeChange(DependencyObject d, DataGridColumn value)
		{
			d.SetValue(ColumnInSizeChangeProperty, value);
		}

		public static IColumnSizeHandler GetColumnSizeHandler(DependencyObject d)
		{
			return (IColumnSizeHandler)d.GetValue(ColumnSizeHandlerProperty);
		}

		public static void SetColumnSizeHandler(DependencyObject d, IColumnSizeHandler value)
		{
			d.SetValue(ColumnSizeHandlerProperty, value);
		}

		private static void OnColumnSizeHandlerPropertyChanged(
			DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}

		private static void OnColumnInSizeChangePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}

		private static void OnHandleColumnResizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if ((bool)e.NewValue)
			{
				if (!(d is DataGrid grid))
					return;

				// The width listeners are attached on Loaded and removed on Unloaded, so only the
				// columns present when the grid loads are watched.
				LoadedWeakEventManager.AddListener(grid, _handler);
				UnloadedWeakEventManager.AddListener(grid, _handler);
				PreviewMouseUpWeakEventManager.AddListener(grid, _handler);
			}
		}

		private static void dg_Unloaded(object sender, RoutedEventArgs e)
		{
			if (!(sender is DataGrid grid))
				return;

			UnregisterListeneres(grid);
		}

		private static void dg_Loaded(object sender, RoutedEventArgs e)
		{
			if (!(sender is DataGrid grid))
				return;

			RegisterListeneres(grid);
		}

		private static void dg_PreviewMouseUp(object sender, MouseButtonEventArgs e)
		{
			if (!(sender is DataGrid grid))
				return;

			var column = GetColumnInSizeChange(grid);
			if (column != null)
			{
				var handler = GetColumnSizeHandler(column);
				if (handler != null)
				{
					// The second argument tells the handler whether Shift was held when the mouse
					// button was released.
					handler.NewWidth(column.ActualWidth, Keyboard.Modifiers == ModifierKeys.Shift);
				}
				SetColumnInSizeChange(grid, null);
			}
		}

		/// <summary>
		/// Each column gets ColumnActualSizeChanged as a value-changed callback;
		/// UnregisterListeneres removes the same callback for each column.
		/// </summary>
		private static void RegisterListeneres(DataGrid grid)
		{
			var dpd = DependencyPropertyDescriptor
						  .FromProperty(DataGridColumn.ActualWidthProperty,
										typeof(DataGridColumn));

			foreach (DataGridColumn column in grid.Columns)
			{
				dpd.AddValueChanged(column, ColumnActualSizeChanged);
			}
		}

		private static void UnregisterListeneres(DataGrid grid)
		{
			var dpd = DependencyPropertyDescriptor
						  .FromProperty(DataGridColumn.ActualWidthProperty,
										typeof(DataGridColumn));

			foreach (DataGridColumn column in grid.Columns)
			{
				dpd.RemoveValueChanged(column, ColumnActualSizeChanged);
			}
		}

		/// <summary>
		/// The sender is the column whose width changed; its owning grid is found so that the mark
		/// can be stored on the grid.
		/// </summary>
		public static void ColumnActualSizeChanged(object sender, EventArgs e)
		{
			var column = sender as DataGridColumn;
			SetColumnInSizeChange(GetDataGridParent(column), column);
		}

		/// <summary>
		/// DataGridOwner is a non-public instance property of DataGridColumn, so it is read by
		/// reflection. The result is null when the column has no owning grid.
		/// </summary>
		public static DataGrid GetDataGridParent(DataGridColumn column)
		{
			PropertyInfo pi = column.GetType().GetProperty(
				"DataGridOwner",
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic
				);
			return pi.GetValue(column, null) as DataGrid;
		}
		#endregion

		public static void SetDoubleClickCommand(DependencyObject target, ICommand value)
		{
			target.SetValue(DoubleClickCommandProperty, value);
		}

		public static ICommand GetDoubleClickCommand(DependencyObject target)
		{
			return (ICommand)target.GetValue(DoubleClickCommandProperty);
		}

		public static DependencyProperty DoubleClickCommandProperty =
			DependencyProperty.RegisterAttached("DoubleClickCommand", typeof(ICommand),
			typeof(DataGridUtils), new FrameworkPropertyMetadata(null, DoubleClickCommandChanged));

		/// <summary>
		/// The listener is added only when a command first appears and removed only when it is
		/// cleared. Replacing one command with another keeps the single subscription, and the
		/// handler reads the current value at click time.
		/// </summary>
		private static void DoubleClickCommandChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
		{
			if (target is DataGrid grid)
			{
				if ((e.NewValue != null) && (e.OldValue == null))
				{
					MouseDoubleClickWeakEventManager.AddListener(grid, _handler);
				}
				else if ((e.NewValue == null) && (e.OldValue != null))
				{
					MouseDoubleClickWeakEventManager.RemoveListener(grid, _handler);
				}
			}
		}
		/// <summary>
		/// The parameter is the DataContext of the row that was clicked, which is normally that
		/// row's item. A double-click outside any row passes null.
		/// </summary>
		private static void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (!(sender is DataGrid dependencyObject))
				return;

			DataGridRow container = VisualTreeHelperWrapper.FindAncestor<DataGridRow>(e.OriginalSource as DependencyObject);
			object selectedObject = null;
			if (container != null)
			{
				selectedObject = container.DataContext;
			}
			ICommand command = (ICommand)((UIElement)sender).GetValue(DataGridUtils.DoubleClickCommandProperty);
			command.Execute(selectedObject);
		}
		/// <summary>
		/// ClearSelection is a one-shot trigger: setting it to true clears the selection and then
		/// resets the value to false.
		/// </summary>
		public static bool GetClearSelection(DependencyObject d)
		{
			return (bool)d.GetValue(ClearSelectionProperty);
		}
		public static void SetClearSelection(DependencyObject d, bool value)
		{
			// SetCurrentValue changes the value without removing a binding on the property, so a
			// bound source can set it to true again later.
			d.SetCurrentValue(ClearSelectionProperty, value);
		}
		public static readonly DependencyProperty ClearSelectionProperty =
			DependencyProperty.RegisterAttached("ClearSelection",
				typeof(bool),
				typeof(DataGridUtils),
				new PropertyMetadata(false, OnClearSelectionPropertyChanged));

		private static void OnClearSelectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			try
			{
				if ((bool)e.NewValue)
				{
					if (d is DataGrid grid)
					{
						grid.SelectedItem = null;
						grid.SelectedCells.Clear();
					}
					// The reset runs for any object that receives true, not only grids. It raises
					// this callback again with false, which does nothing.
					SetClearSelection(d, false);
				}
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
			}
		}
	}
}
