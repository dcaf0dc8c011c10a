/*
 * Adds a popup grid of search results under a text box, fed by the auto-complete provider attached
 * to that text box. The host control forwards its focus and key events to the public Handle
 * methods. Those methods decide when to call Search, which runs the provider's search and then
 * ShowSearchListView. The grid and popup are built on the first show and reused afterwards, with
 * only the items source refreshed. Preview key-down stores the text so key-up can tell whether
 * typing changed it. Grid events come back through weak event managers into ReceiveWeakEvent, and
 * the static InProgress flag is shared by every instance.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.CustomControls.Converters;
using Cyritia.Main.CustomControls.WeakEventManagers;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Implements IWeakEventListener so the grid's focus, mouse and key events reach this object
    /// through the weak event managers registered in ShowSearchListView.
    /// </summary>
    public class AutoCompleteFunctionality : IWeakEventListener
    {
        /// <summary>
        /// When set, this overrides the provider's minimum search length (see
        /// AdjustedMinSearchLength).
        /// </summary>
        public int? MinSearchLength { get; set; }
        /// <summary>
        /// When true, Return, Down and F4 still reach the second switch in HandlePreviewKeyDown
        /// while the popup is open.
        /// </summary>
        public bool ContinuePastCommand { get; set; }

        private DataGrid _searchResultListView;
        private Popup _searchResultPopup;
        /// <summary>
        /// Set in HandlePreviewKeyDown and cleared in HandleOnKeyUp, so a key-up only searches
        /// after a key-down seen by this object.
        /// </summary>
        private bool _keyDown;
        /// <summary>
        /// Static, so it is shared by all instances; set on show and cleared on hide.
        /// </summary>
        public static bool InProgress { get; set; }
        /// <summary>
        /// Text captured at key-down and compared at key-up to detect real edits.
        /// </summary>
        private string _keyDownText = "";
        private readonly TextBox _control;

        public AutoCompleteFunctionality(TextBox c)
        {
            _control = c;
        }

        /// <summary>
        /// Read from the attached property on every access; when no provider is attached most
        /// handlers return early.
        /// </summary>
        private AutoCompleteProviderBase AutoCompleteProvider
        {
            get
            {
                if (_control == null)
                {
                    return null;
                }
                return AutoComplete.GetAutoCompleteProvider(_control);
            }
        }

        private string Text
        {
            get
            {
                if (_control == null)
                {
                    return "";
                }
                return _control.Text;
            }
        }

        public DataGrid SearchResultListView => _searchResultListView;

        /// <summary>
        /// Picks the explicit MinSearchLength first, then the provider's value, then 0. For
        /// example, MinSearchLength unset with a provider minimum of 3 gives 3.
        /// </summary>
        private int AdjustedMinSearchLength
        {
            get
            {
                if (MinSearchLength.HasValue)
                {
                    return (int)MinSearchLength;
                }
                if (AutoCompleteProvider != null)
                {
                    return AutoCompleteProvider.MinSearchLength;
                }
                return 0;
            }
        }

        /// <summary>
        /// The first call builds the grid, its columns from the provider, the weak subscriptions
        /// and the popup. Later calls only replace ItemsSource and reopen the popup, so the columns
        /// stay as GetColumns returned them the first time.
        /// </summary>
        private void ShowSearchListView()
        {
            if (AutoCompleteProvider == null)
            {
                return;
            }
            if (_searchResultPopup == null)
            {
                _searchResultListView = new DataGrid
                {
                    IsReadOnly = true,
                    CanUserAddRows = false,
                    CanUserResizeRows = false,
                    SelectionMode = DataGridSelectionMode.Single,
                    HeadersVisibility = DataGridHeadersVisibility.Column,
                    GridLinesVisibility = DataGridGridLinesVisibility.None,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    MaxWidth = 800,
                    MaxHeight = 300,
                    EnableColumnVirtualization = true,
                    EnableRowVirtualization = true
                };
                foreach (var c in AutoCompleteProvider.GetColumns())
                {
                    // Image columns get a fixed 20-wide template column with a 16-wide Image whose
                    // source is bound through ImageFromEnumConverter; every other column type
                    // becomes a text column.
                    if (c.Type == ColumnInformation.Types.ImageColumn)
                    {
                        var image = new FrameworkElementFactory(typeof(Image));
                        var myBinding = new Binding(c.Binding)
                        { 
                            Converter = new ImageFromEnumConverter()
                        };
                        image.SetValue(Image.SourceProperty, myBinding);
                        image.SetValue(FrameworkElement.WidthProperty, 16D);

                        // The tooltip binding is added only when the column names one.
                        if (!string.IsNullOrEmpty(c.TooltipBinding))
                        {
                            var binding = new Binding(c.TooltipBinding);
                            image.SetValue(FrameworkElement.ToolTipProperty, binding);
                        }

                        var template = new DataTemplate
                        {
                            VisualTree = image
                        };

                        var column = new DataGridTemplateColumn
                        {
                            Header = "",
                            CellTemplate = template,
                            Width = 20D
                        };
                        _searchResultListView.Columns.Add(column);
                    }
                    else
                    {
                        var column = new DataGridTextColumn()
                        {
                            Header = c.Header,
                            Binding = new Binding(c.Binding)
                        };
                        _searchResultListView.Columns.Add(column);
                    }
                }

                var collectionConverter = new ObservableCollectionToSafeCollection();
                // The provider's collection view is passed through
                // ObservableCollectionToSafeCollection before it is used as the items source.
                _searchResultListView.ItemsSource = (IEnumerable)collectionConverter.Convert(AutoCompleteProvider.SearchResultCollectionView, null, null, null);

                // Subscribed once, when the grid is created; ReceiveWeakEvent dispatches on these
                // four manager types.
                LostFocusWeakEventManager.AddListener(_searchResultListView, this);
                LostKeyboardFocusWeakEventManager.AddListener(_searchResultListView, this);
                MouseDoubleClickWeakEventManager.AddListener(_searchResultListView, this);
                PreviewKeyDownWeakEventManager.AddListener(_searchResultListView, this);

                // FindResource throws if either style key cannot be resolved from the text box.
                _searchResultListView.CellStyle = _control.FindResource("AutoCompleteDataGridCellStyle") as Style;
                _searchResultListView.RowStyle = _control.FindResource("AutoCompleteDataGridRowStyle") as Style;

                // Width and Height are copied from the grid, which sets neither, so the popup
                // sizes to its content.
                _searchResultPopup = new Popup
                {
                    AllowsTransparency = true,
                    Visibility = Visibility.Visible,
                    Width = _searchResultListView.Width,
                    Height = _searchResultListView.Height,
                    Child = _searchResultListView,
                    PlacementTarget = _control,
                    IsOpen = true
                };

                // Initially select top item.
                if (_searchResultListView.Items.Count > 0)
                {
                    _searchResultListView.SelectedIndex = 0;
                }
            }
            else
            {
                // Reuse path: the same grid and popup, with fresh results from the provider.
                var collectionConverter = new ObservableCollectionToSafeCollection();
                _searchResultListView.ItemsSource = (IEnumerable)collectionConverter.Convert(AutoCompleteProvider.SearchResultCollectionView, null, null, null);
                _searchResultPopup.IsOpen = true;

                // Initially select top item.
                if (_searchResultListView.Items.Count > 0)
                {
                    _searchResultListView.SelectedIndex = 0;
                }
            }
            // Both the attached flag on the control and the static flag mark a search as open.
            AutoComplete.SetAutoCompleteInProgress(_control, true);
            InProgress = true;
        }
        /// <summary>
        /// Runs when the grid itself has keyboard focus; mirrors the Escape, Delete and Return
        /// handling in HandlePreviewKeyDown.
        /// </summary>
        private void _searchResultListView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    HideSearchListView();
                    e.Handled = true;
                    break;
                case Key.Delete:
                    DeleteCurrentSearchResult();
                    e.Handled = true;
                    break;
                case Key.Return:
                    SelectCurrentSearchResultAndClose();
                    e.Handled = true;
                    break;
            }
            
        }
        private void HideSearchListView()
        {
            if (_searchResultPopup != null)
            {
                _searchResultPopup.IsOpen = false;
            }
            AutoComplete.SetAutoCompleteInProgress(_control, false);
            InProgress = false;
        }
        /// <summary>
        /// Focus moving to an element whose DataGrid ancestor is this grid, such as its scroll bar,
        /// keeps the popup open. Any other focus target hides it.
        /// </summary>
        private void _searchResultListView_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            
            if (VisualTreeHelperWrapper.FindAncestor<DataGrid>(e.NewFocus as DependencyObject) == sender)
            {
                // This is here to prevent hiding the search window when scrolling
                // with the scroll bar.
                return;
            }
            HideSearchListView();
        }
        private void _searchResultListView_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Double clicks on a RepeatButton, such as a scroll bar arrow, are ignored. Rows, cells,
        /// text blocks or the grid itself commit the current selection.
        /// </summary>
        private void _searchResultListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var element = e.MouseDevice.DirectlyOver;

            if (element is RepeatButton)
            {
                return;
            }

            if (element is DataGridRow || element is DataGrid || element is DataGridCell || element is TextBlock)
            {
                SelectCurrentSearchResultAndClose();
            }
        }
        /// <summary>
        /// PageUp and PageDown move 10 rows and Up and Down move one, each clamped to the list. For
        /// example, with 25 items and index 20, PageDown gives Min(30, 24) = 24. The new selection
        /// is then scrolled into view.
        /// </summary>
        private void ChangeSearchResultSelection(Key key)
        {
            if (_searchResultListView == null)
            {
                return;
            }

            switch (key)
            {
                case Key.PageUp:
                    if (_searchResultListView.SelectedIndex > 0)
                    {
                        _searchResultListView.SelectedIndex = Math.Max(_searchResultListView.SelectedIndex - 10, 0);
                    }
                    if (_searchResultListView.SelectedItem != null)
                        _searchResultListView.ScrollIntoView(_searchResultListView.SelectedItem);
                    break;
                case Key.PageDown:
                    if (_searchResultListView.SelectedIndex < _searchResultListView.Items.Count - 1)
                    {
                        _searchResultListView.SelectedIndex = Math.Min(_searchResultListView.SelectedIndex + 10, _searchResultListView.Items.Count - 1);
                    }
                    if (_searchResultListView.SelectedItem != null)
                        _searchResultListView.ScrollIntoView(_searchResultListView.SelectedItem);
                    break;
                case Key.Up:
                    if (_searchResultListView.SelectedIndex > 0)
                    {
                        _searchResultListView.SelectedIndex--;
                    }
                    if (_searchResultListView.SelectedItem != null)
                        _searchResultListView.ScrollIntoView(_searchResultListView.SelectedItem);
                    break;
                case Key.Down:
                    if (_searchResultListView.SelectedIndex < _searchResultListView.Items.Count - 1)
                    {
                        _searchResultListView.SelectedIndex++;
                    }
                    if (_searchResultListView.SelectedItem != null)
                        _searchResultListView.ScrollIntoView(_searchResultListView.SelectedItem);
                    break;
            }
        }
        /// <summary>
        /// The item is removed from the provider's Data only when DeleteResultItem returns true.
        /// The grid and popup are hidden during these provider calls and shown again afterwards.
        /// </summary>
        private void DeleteCurrentSearchResult()
        {
            
            if (AutoCompleteProvider == null)
            {
                return;
            }
            var currentResult = _searchResultListView.SelectedItem as AutoCompleteItemBase;
            if (currentResult != null)
            {
                var selectedIndex = _searchResultListView.SelectedIndex;
                _searchResultListView.Visibility = Visibility.Hidden;
                _searchResultPopup.Visibility = Visibility.Hidden;

                if (AutoCompleteProvider.DeleteResultItem(currentResult))
                {
                    AutoCompleteProvider.Data.Remove(currentResult);
                }

                _searchResultPopup.Visibility = Visibility.Visible;
                _searchResultListView.Visibility = Visibility.Visible;
                if (_control != null)
                {
                    // Tells FormFlow to skip the next key event after a deletion.
                    FormFlow.IgnoreNextKeyEvent = true;
                }

                if (_searchResultListView.Items.Count > 0)
                {
                    // Keeps the same position, clamped to the new end. Deleting index 4 of 5 items
                    // leaves 4 items and selects Min(4, 3) = 3.
                    _searchResultListView.SelectedIndex = Math.Min(selectedIndex, _searchResultListView.Items.Count - 1);
                }
            }
        }
        /// <summary>
        /// FormFlow.SetExitContext runs only when the provider confirms the selection. The popup is
        /// hidden in every case where a provider exists, including when nothing is selected.
        /// </summary>
        private void SelectCurrentSearchResultAndClose()
        {
            if (AutoCompleteProvider == null)
            {
                return;
            }
            var currentResult = _searchResultListView.SelectedItem as AutoCompleteItemBase;
            if (currentResult != null)
            {
                var confirmed = AutoCompleteProvider.SelectResultItem(currentResult);
                if (confirmed)
                {
                    FormFlow.SetExitContext(_control, true);
                    
                }
            }
            HideSearchListView();
        }
        /// <summary>
        /// Returns false without searching in three cases: there is no provider; the keyword with
        /// '*' removed is shorter than the minimum and force is false; or ifAlreadyExists is set
        /// and the popup was built but is closed. For example, with a minimum of 3, "a*b" counts as
        /// length 2 and is rejected.
        /// </summary>
        private bool Search(bool force, bool ifAlreadyExists, string keyword)
        {
            if (AutoCompleteProvider == null)
            {
                return false;
            }
            if (AdjustedMinSearchLength > keyword.Replace("*", "").Length && !force)
            {
                return false;
            }
            if (ifAlreadyExists && _searchResultPopup != null && !_searchResultPopup.IsOpen)
            {
                return false;
            }
            var contol = _control;
            // The wait cursor is shown only around the provider's search.
            contol.Cursor = Cursors.Wait;
            AutoCompleteProvider.Search(keyword);
            contol.Cursor = Cursors.Arrow;
            ShowSearchListView();
            return true;
        }
        /// <summary>
        /// The provider can keep the popup open when the text box loses focus.
        /// </summary>
        public void HandleOnLostFocus(RoutedEventArgs e)
        {
            if (AutoCompleteProvider != null && AutoCompleteProvider.PreventHideOnLostFocus)
            {
                return;
            }
            HideSearchListView();
        }
        /// <summary>
        /// Searches only when SearchOnFocus is set on the event source.
        /// </summary>
        public void HandleOnGotFocus(RoutedEventArgs e)
        {
            var d = e.Source as DependencyObject;
            if (d == null)
            {
                return;
            }
            if (AutoComplete.GetSearchOnFocus(d) && AutoCompleteProvider != null)
            {
                // An empty keyword passes the length check only when the adjusted minimum is 0,
                // because force is false.
                Search(false, false, "");
                // Narrows the results to the current text.
                AutoCompleteProvider.FilterSearch(Text);
                if (_searchResultListView == null)
                {
                    return;
                }
                // If the current text matches nothing, the filter is cleared so that all results
                // show.
                if (_searchResultListView.Items.Count == 0)
                {
                    AutoCompleteProvider.FilterSearch("");
                }

                // Initially select top item.
                if (_searchResultListView.Items.Count > 0)
                {
                    _searchResultListView.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Works in two stages. While the popup is open, navigation, Delete, Escape and Return act
        /// on the results. Then, if the popup was closed or ContinuePastCommand is set, Return runs
        /// enterCommand (or searches when it cannot run), and Down or F4 search.
        /// </summary>
        public void HandlePreviewKeyDown(KeyEventArgs e, ICommand enterCommand)
        {
            if (AutoCompleteProvider == null)
            {
                return;
            }
            // Recorded for HandleOnKeyUp's text-changed check.
            _keyDown = true;
            _keyDownText = Text;
            // Captured before the first switch, so with ContinuePastCommand a Return that closes
            // the popup still falls through to the second switch.
            var searchResultVisible = _searchResultPopup != null && _searchResultPopup.IsOpen;
            if (searchResultVisible)
            {
                switch (e.Key)
                {
                    case Key.Prior: //pageup
                    case Key.Next: //pagedown
                    case Key.Up:
                    case Key.Down:
                        ChangeSearchResultSelection(e.Key);
                        e.Handled = true;
                        break;
                    // Left unhandled so the text box still deletes the character.
                    case Key.Back:
                        e.Handled = false;
                        break;
                        
                    case Key.Delete:
                        DeleteCurrentSearchResult();
                        e.Handled = true;
                        break;

                    case Key.Escape:
                        HideSearchListView();

                        e.Handled = true;
                        break;
                    case Key.Return:
                        SelectCurrentSearchResultAndClose();
                        e.Handled = true;
                        break;
                }
            }


            if (!searchResultVisible || (searchResultVisible && ContinuePastCommand))
            {
                switch (e.Key)
                {
                    case Key.Return:
                        if (enterCommand != null && enterCommand.CanExecute(null))
                        {
                            enterCommand.Execute(null);
                        }
                        else
                        {
                            Search(false, false, Text);
                        }
                        e.Handled = true;

                        break;

                    case Key.Down:
                    case Key.F4:
                        Search(false, false, Text);
                        e.Handled = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Makes sure Backspace key-up stays unhandled.
        /// </summary>
        public void HandleOnPreviewKeyUp(KeyEventArgs e)
        {
            if (AutoCompleteProvider == null)
            {
                return;
            }

            if (e.Key == Key.Back)
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// Return is swallowed, F4 searches, and Delete is swallowed only when a popup exists but
        /// is closed. Any other key searches only if the text differs from the text captured at
        /// key-down, so modifier keys alone do nothing.
        /// </summary>
        public void HandleOnKeyUp(KeyEventArgs e)
        {
            if (AutoCompleteProvider == null)
            {
                return;
            }
            switch (e.Key)
            {
                case Key.Return:
                    e.Handled = true;
                    break;
                case Key.F4:
                    Search(false, false, Text);
                    e.Handled = true;
                    break;
                case Key.Delete:
                    if (_searchResultPopup != null && !_searchResultPopup.IsOpen)
                    {
                        e.Handled = true;
                    }
                    break;
                default:
                    // Don't search when pressing keys like shift, alt, and so forth.
                    if (_keyDown && Text != _keyDownText)
                    {
                        bool ifAlreadyExists = Text.Length < AdjustedMinSearchLength;
                        Search(false, ifAlreadyExists, Text);
                    }
                    break;
            }
            // Reset so that the next key-up needs a fresh key-down before it can trigger a search.
            _keyDown = false;
            _keyDownText = null;
        }

        /// <summary>
        /// Public way for the host to close the results.
        /// </summary>
        public void StopSearch()
        {
            HideSearchListView();
        }

        // Event Listeners
        

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            // Routes each manager type to its grid handler and always reports the event as
            // handled.
            if (managerType == typeof(LostFocusWeakEventManager))
            {
                _searchResultListView_LostFocus(sender, e as RoutedEventArgs);
            }
            else if (managerType == typeof(LostKeyboardFocusWeakEventManager))
            {
                _searchResultListView_LostKeyboardFocus(sender, e as KeyboardFocusChangedEventArgs);
            }
            else if (managerType == typeof(MouseDoubleClickWeakEventManager))
            {
                _searchResultListView_MouseDoubleClick(sender, e as MouseButtonEventArgs);
            }
            else if (managerType == typeof(PreviewKeyDownWeakEventManager))
            {
                _searchResultListView_PreviewKeyDown(sender, e as KeyEventArgs);
            }
            return true;
        }
    }
}
