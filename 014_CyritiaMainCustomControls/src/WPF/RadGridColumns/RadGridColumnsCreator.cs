/*
 * Builds the columns of a Telerik RadGridView or a WPF DataGrid from a list of GridViewColumnData
 * descriptions. Each overload clears the grid and walks the list in order. It skips entries whose
 * IsVisible is false and turns each remaining entry into a configured column with read-only state,
 * width, header, sort path, styles and bindings, then sets the frozen column count from the
 * leading frozen entries. A column with plain text types binds its cell directly to a value, while
 * any other display or edit type gets cell templates built as FrameworkElementFactory trees by the
 * builder that GetTemplateControl picks. Every builder asks GetAdjustedValue which of EditValue or
 * DisplayValue to bind. Some steps write defaults such as converters and update triggers back onto
 * the column descriptions, so those settings stay on the objects the caller passed in.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;
using System;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;
using System.Windows.Data;
using System.Collections.Generic;
using Cyritia.Main.Common.GridColumns;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using Cyritia.Main.CustomControls.Converters;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Cyritia.Main.CustomControls.WPF.RadGridColumns
{
    public partial class RadGridColumnsCreator
    {
        /// <summary>
        /// Rebuilds the RadGridView's columns from scratch: existing columns are removed, and each
        /// entry with IsVisible true becomes one GridViewDataColumn appended in list order. Entries
        /// with IsVisible false produce nothing at all, unlike ColumnIsVisible further down, which
        /// only hides a column that is still created. An empty list leaves the grid with no columns
        /// and a frozen count of zero.
        /// </summary>
        public static void CreateColumns(RadGridView grid, List<GridViewColumnData> columns)
        {
            grid.Columns.Clear();
            foreach (var column in columns)
            {
                if (column.IsVisible)
                {
                    var ctlColumn = new GridViewDataColumn();

                    ctlColumn.Name = column.Name;

                    if (column.IsReadOnly.Binding != null)
                    {
                        // A bound read-only flag goes to IsReadOnlyBinding so that each row can be
                        // read-only or editable on its own. The cast yields null if
                        // GetBindingOrValue returns something other than a Binding. A fixed flag
                        // applies to the whole column.
                        ctlColumn.IsReadOnlyBinding = column.IsReadOnly.GetBindingOrValue() as Binding;
                    }
                    else
                    {
                        ctlColumn.IsReadOnly = column.IsReadOnly.Value;
                    }

                    RadGridViewUtils.SetColumnData(ctlColumn, column);
                    // Grouping is turned off for every column whatever the description says, while
                    // filtering and resizing follow the description.
                    ctlColumn.IsGroupable = false;
                    ctlColumn.IsFilterable = column.IsFilterable;
                    ctlColumn.OptimizeDistinctFilterQuery = true;
                    ctlColumn.IsResizable = column.IsResizable;

                    if (column.ColumnSizeHandler != null)
                        RadGridViewUtils.SetColumnSizeHandler(ctlColumn, column.ColumnSizeHandler);

                    // The cell style must exist from here on, because the BasedOn step, the
                    // background and foreground setters, the triggers and the font settings all
                    // add to ctlColumn.CellStyle.
                    if (ctlColumn.CellStyle == null)
                    {
                        ctlColumn.CellStyle = new Style(typeof(GridViewCell));
                    }

                    // CellStyleBasedOn is a resource key that is looked up from the grid's nearest
                    // UserControl ancestor. If there is no such ancestor, or the key does not
                    // resolve to a Style, the cell style is left without a base and no error is
                    // raised.
                    if (!String.IsNullOrEmpty(column.CellStyleBasedOn))
                    {
                        var parentGrid = grid.TryFindParent<UserControl>();
                        if (parentGrid != null)
                        {
                            var style = parentGrid.TryFindResource(column.CellStyleBasedOn) as Style;
                            if (style != null)
                            {
                                ctlColumn.CellStyle.BasedOn = style;
                            }
                        }
                    }

                    if (ctlColumn.HeaderCellStyle == null)
                    {
                        // The header style is based on the GridViewHeaderCellStyle resource found
                        // from the grid; if that lookup fails, the cast gives null and the new
                        // style has no base.
                        ctlColumn.HeaderCellStyle = new Style(typeof(GridViewHeaderCell), grid.TryFindResource("GridViewHeaderCellStyle") as Style);
                    }

                    if (ctlColumn.FooterCellStyle == null)
                    {
                        ctlColumn.FooterCellStyle = new Style(typeof(GridViewFooterCell));
                    }

                    // When HeaderCellStyleBasedOn is set, a Style found from the nearest
                    // UserControl replaces the header style built above entirely rather than
                    // becoming its base. If nothing is found, the header style from the step above
                    // stays.
                    if (!String.IsNullOrEmpty(column.HeaderCellStyleBasedOn))
                    {
                        var parentGrid = grid.TryFindParent<UserControl>();
                        if (parentGrid != null)
                        {
                            var style = parentGrid.TryFindResource("columnTemplate") as Style;
                            if (style != null)
                            {
                                ctlColumn.HeaderCellStyle = style;
                            }
                        }
                    }

                    // Adds at most one aggregate function per column, chosen by
                    // AggregateFunctionType, and None adds nothing. Only Sum gets further
                    // settings; the other functions are added with their defaults.
                    SumFunction function;
                    switch (column.AggregateFunctionType)
                    {
                        case GridViewColumnData.AggregateFunctionTypes.None:
                            break;
                        case GridViewColumnData.AggregateFunctionTypes.Count:
                            ctlColumn.AggregateFunctions.Add(new CountFunction());
                            break;
                        case GridViewColumnData.AggregateFunctionTypes.Average:
                            ctlColumn.AggregateFunctions.Add(new AverageFunction());
                            break;
                        case GridViewColumnData.AggregateFunctionTypes.First:
                            ctlColumn.AggregateFunctions.Add(new FirstFunction());
                            break;
                        case GridViewColumnData.AggregateFunctionTypes.Last:
                            ctlColumn.AggregateFunctions.Add(new LastFunction());
                            break;
                        case GridViewColumnData.AggregateFunctionTypes.Max:
                            ctlColumn.AggregateFunctions.Add(new MaxFunction());
                            break;
                        case GridViewColumnData.AggregateFunctionTypes.Min:
                            ctlColumn.AggregateFunctions.Add(new MinFunction());
                            break;
                        case GridViewColumnData.AggregateFunctionTypes.Sum:
                            function = new SumFunction();

                            // The sum reads the same member the column sorts on: the explicit
                            // SortMemberPath if one is given, otherwise the first bound path among
                            // AlternativeValue, DisplayValue and EditValue.
                            if (!String.IsNullOrEmpty(column.SortMemberPath))
                            {
                                function.SourceField = column.SortMemberPath;
                            }
                            else
                            {
                                function.SourceField = GetSortMemberPath(column);
                            }

                            // Integer and Decimal set the field type; any other source field type
                            // leaves SourceFieldType unset.
                            switch (column.AggregateFunctionSourceFieldType)
                            {
                                case GridViewColumnData.AggregateFunctionSourceFieldTypes.Integer:
                                    function.SourceFieldType = typeof(int);
                                    break;
                                case GridViewColumnData.AggregateFunctionSourceFieldTypes.Decimal:
                                    function.SourceFieldType = typeof(decimal);
                                    // Decimal sums show group separators and between two and six
                                    // decimals. For example, 1234.5 shows as 1,234.50 and
                                    // 0.1234567 as 0.123457, using the current culture's
                                    // separators.
                                    function.ResultFormatString = "{0:###,###,###,###,##0.00####}";
                                    break;
                            }
                            ctlColumn.AggregateFunctions.Add(function);
                            break;
                    }

                    // Footer text follows the column's TextAlignment and falls back to left when
                    // none is set.
                    ctlColumn.FooterTextAlignment = GetTextAlignment(column);
                    
                    ctlColumn.IsCustomSortingEnabled = column.IsCustomSortingEnabled;

                    if (column.Background != null)
                    {
                        // A missing converter is filled in on the column description itself, so
                        // the ColorToBrushConverter default stays on that object for any later
                        // build that reuses it.
                        column.Background.Converter = column.Background.Converter ?? Cyritia.Main.Common.Converters.ColorToBrushConverter;
                        column.Background.SetValue(ctlColumn.CellStyle, Control.BackgroundProperty, true);
                    }

                    // While a cell is selected its background is set to transparent. In a WPF
                    // style, triggers take precedence over the style's own setters, so this wins
                    // over the Background value applied above.
                    var trig = new Trigger { Property = GridViewCell.IsSelectedProperty, Value = true };
                    trig.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.Transparent));
                    ctlColumn.CellStyle.Triggers.Add(trig);

                    // The gray trigger is added after the selection trigger. When both match, the
                    // later trigger in the collection wins in WPF, so a selected read-only cell
                    // stays light gray. A bound flag uses a DataTrigger on the row's data, a fixed
                    // true flag uses a plain setter, and a fixed false flag adds nothing.
                    if (column.IsReadonlyGray)
                    {
                        if (column.IsReadOnly.Binding != null)
                        {
                            var trigger = new DataTrigger { Binding = new Binding(column.IsReadOnly.Binding), Value = true };
                            trigger.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.LightGray));
                            ctlColumn.CellStyle.Triggers.Add(trigger);
                        }
                        else
                        {
                            if (column.IsReadOnly.Value)
                            {
                                ctlColumn.CellStyle.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.LightGray));
                            }
                        }
                    }

                    if (column.Foreground != null)
                    {
                        // Same converter default as for the background, again written back onto
                        // the description.
                        column.Foreground.Converter = column.Foreground.Converter ?? Cyritia.Main.Common.Converters.ColorToBrushConverter;
                        column.Foreground.SetValue(ctlColumn.CellStyle, Control.ForegroundProperty, true);
                    }

                    if (column.Tooltip != null)
                    {
                        column.Tooltip.SetValue(ctlColumn.CellStyle, FrameworkElement.ToolTipProperty);
                    }
                    
                    if (column.Tag != null)
                    {
                        ctlColumn.Tag = column.Tag;
                    }

                    // The sorting state is converted by a cast, so the description's enumeration
                    // has to use the same numeric values as Telerik's SortingState.
                    if (column.SortingState.HasValue)
                    {
                        ctlColumn.SortingState = (SortingState)column.SortingState.Value;
                    }

                    // A width below zero means auto-size to content, and zero or more is a fixed
                    // width. For example, -1 gives Auto and 120 gives a width of 120.
                    if (column.Width < 0)
                    {
                        ctlColumn.Width = new GridViewLength(1, GridViewLengthUnitType.Auto);
                    }
                    else
                    {
                        ctlColumn.Width = column.Width;
                    }

                    // The column is created either way and only its visibility is set here. A
                    // non-empty binding path binds IsVisible to that path with the optional mode
                    // and null substitute; otherwise the fixed value is used. A null
                    // ColumnIsVisible leaves IsVisible untouched.
                    if (column.ColumnIsVisible != null)
                    {
                        if (!String.IsNullOrEmpty(column.ColumnIsVisible.Binding))
                        {
                            var b = new Binding(column.ColumnIsVisible.Binding);

                            if (column.ColumnIsVisible.BindingMode != null)
                            {
                                // The mode is cast by numeric value to WPF's BindingMode.
                                b.Mode = (BindingMode)column.ColumnIsVisible.BindingMode.Value;
                            }

                            if (column.ColumnIsVisible.TargetNullValue != null)
                            {
                                b.TargetNullValue = column.ColumnIsVisible.TargetNullValue;
                            }

                            ctlColumn.SetBinding(GridViewColumn.IsVisibleProperty, b);
                        }
                        else
                        {
                            ctlColumn.IsVisible = column.ColumnIsVisible.Value;
                        }
                    }

                    if (column.Header != null)
                        ctlColumn.Header = column.Header.GetBindingOrValue();

                    // An explicit SortMemberPath wins. Otherwise the first non-empty binding path
                    // from AlternativeValue, DisplayValue or EditValue is used, or null if none of
                    // them has one.
                    if (!String.IsNullOrEmpty(column.SortMemberPath))
                    {
                        ctlColumn.SortMemberPath = column.SortMemberPath;
                    }
                    else
                    {
                        ctlColumn.SortMemberPath = GetSortMemberPath(column);
                    }

                    // The filter path ignores AlternativeValue: it uses the explicit
                    // FilterMemberPath, else DisplayValue's path, else EditValue's path.
                    if (!String.IsNullOrEmpty(column.FilterMemberPath))
                    {
                        ctlColumn.FilterMemberPath = column.FilterMemberPath;
                    }
                    else
                    {
                        ctlColumn.FilterMemberPath = GetFilterMemberPath(column);
                    }

                    // Editing starts with a single click on the current cell.
                    ctlColumn.EditTriggers = GridViewEditTriggers.CurrentCellClick;

                    // Plain text columns bind the cell directly. For example, a column with no
                    // column types and EditValue bound to a path gets its DataMemberBinding from
                    // that path. This branch also replaces the sort path chosen above with the
                    // binding path of the value GetAdjustedValue picks, EditValue first.
                    if (!GetIsTemplatedColumn(column))
                    {
                        var linkedValue = GetAdjustedValue(column, true);
                        if (linkedValue != null)
                        {
                            ctlColumn.DataMemberBinding = linkedValue.GetBindingOrValue() as Binding;
                            ctlColumn.SortMemberPath = linkedValue.Binding;
                        }
                    }
                    else
                    {
                        // Templated columns get separate display and edit templates. The visual
                        // trees have to be assigned before Seal, because a sealed template can no
                        // longer be changed.
                        ctlColumn.CellTemplate = new DataTemplate();
                        ctlColumn.CellEditTemplate = new DataTemplate();

                        ctlColumn.CellTemplate.VisualTree = GetDisplayTemplate(column);
                        ctlColumn.CellEditTemplate.VisualTree = GetEditTemplate(column);

                        ctlColumn.CellTemplate.Seal();
                        ctlColumn.CellEditTemplate.Seal();
                    }

                    // These go on GridViewCell through the cell style. FontWeight and FontStyle
                    // are inherited properties, so cell content that does not set its own values
                    // picks them up.
                    if (column.FontWeight != null)
                        column.FontWeight.SetValue(ctlColumn.CellStyle, Control.FontWeightProperty);

                    if (column.FontStyle != null)
                        column.FontStyle.SetValue(ctlColumn.CellStyle, Control.FontStyleProperty);

                    // Add final column to the grid control.
                    grid.Columns.Add(ctlColumn);
                }
            }

            // Computed from the full list after the loop; GetFrozenColumnsCount explains how
            // hidden entries are treated.
            grid.FrozenColumnCount = GetFrozenColumnsCount(columns);

            // Forces a synchronous layout pass, so the new columns are measured and arranged
            // before the method returns.
            grid.UpdateLayout();
        }

        /// <summary>
        /// DataGrid version of the same build. It applies a smaller set of options: no aggregates,
        /// filtering, style bases, selection or gray triggers, fonts, tags, sorting state or bound
        /// visibility.
        /// </summary>
        public static void CreateColumns(DataGrid grid, List<GridViewColumnData> columns)
        {
            grid.Columns.Clear();
            foreach (var column in columns)
            {
                if (column.IsVisible)
                {
                    DataGridColumn ctlColumn;

                    // The column class is chosen up front because DataGrid uses different column
                    // types for bound text and templated cells; the same test picks the matching
                    // branch again further down.
                    if (GetIsTemplatedColumn(column))
                    {
                        ctlColumn = new DataGridTemplateColumn();
                    }
                    else
                    {
                        ctlColumn = new DataGridTextColumn();
                    }

                    // This overload applies only the fixed IsReadOnly value; a binding on it is
                    // not consulted here.
                    ctlColumn.IsReadOnly = column.IsReadOnly.Value;
                    ctlColumn.CanUserResize = column.IsResizable;


                    if (column.ColumnSizeHandler != null)
                        DataGridUtils.SetColumnSizeHandler(ctlColumn, column.ColumnSizeHandler);

                    // Created without a target type; the later setters only use Control and
                    // FrameworkElement properties.
                    if (ctlColumn.CellStyle == null)
                        ctlColumn.CellStyle = new Style();

                    if (column.Background != null)
                    {
                        column.Background.Converter = column.Background.Converter ?? Cyritia.Main.Common.Converters.ColorToBrushConverter;
                        column.Background.SetValue(ctlColumn.CellStyle, Control.BackgroundProperty);
                    }

                    if (column.Foreground != null)
                    {
                        column.Foreground.Converter = column.Foreground.Converter ?? Cyritia.Main.Common.Converters.ColorToBrushConverter;
                        column.Foreground.SetValue(ctlColumn.CellStyle, Control.ForegroundProperty, true);
                    }

                    if (column.Tooltip != null)
                    {
                        column.Tooltip.SetValue(ctlColumn.CellStyle, FrameworkElement.ToolTipProperty, true);
                    }

                    if (column.Width < 0)
                    {
                        ctlColumn.Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                    }
                    else
                    {
                        ctlColumn.Width = column.Width;
                    }

                    if (column.Header != null)
                        ctlColumn.Header = column.Header.GetBindingOrValue();

                    if (!String.IsNullOrEmpty(column.SortMemberPath))
                    {
                        ctlColumn.SortMemberPath = column.SortMemberPath;
                    }
                    else
                    {
                        ctlColumn.SortMemberPath = GetSortMemberPath(column);
                    }
                    

                    // A new header style is created for every column. It carries only
                    // HorizontalContentAlignment, taken from TextAlignment and left when none is
                    // set.
                    ctlColumn.HeaderStyle = new Style();
                    ctlColumn.HeaderStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, GetHorizontalAlignment(column)));
                    
                    // The as casts match the types chosen at the top of the loop, so each null
                    // check passes in the branch it guards.
                    if (!GetIsTemplatedColumn(column))
                    {
                        var dTxtCol = ctlColumn as DataGridTextColumn;
                        if (dTxtCol != null)
                        {
                            var linkedValue = GetAdjustedValue(column, true);
                            if (linkedValue != null)
                            {
                                dTxtCol.Binding = linkedValue.GetBindingOrValue() as Binding;
                                dTxtCol.SortMemberPath = linkedValue.Binding;
                            }
                        }
                    }
                    else
                    {
                        var dTmplCol = ctlColumn as DataGridTemplateColumn;
                        if (dTmplCol != null)
                        {
                            dTmplCol.CellTemplate = new DataTemplate();
                            dTmplCol.CellEditingTemplate = new DataTemplate();

                            dTmplCol.CellTemplate.VisualTree = GetDisplayTemplate(column);
                            dTmplCol.CellEditingTemplate.VisualTree = GetEditTemplate(column);

                            dTmplCol.CellTemplate.Seal();
                            dTmplCol.CellEditingTemplate.Seal();
                        }
                    }

                    // Add final column to the grid control.
                    grid.Columns.Add(ctlColumn);
                }
            }

            // Same frozen count rule as the RadGridView overload; no UpdateLayout call follows
            // here.
            grid.FrozenColumnCount = GetFrozenColumnsCount(columns);
        }

        /// <summary>
        /// A column with no types set, or with both set to StandardText, is a plain bound text column;
        /// any other type needs a template.
        /// </summary>
        private static bool GetIsTemplatedColumn(GridViewColumnData itm)
        {
            // For example, DisplayColumnType StandardText with EditColumnType TemplatedCheckBox is
            // templated, while both null is not.
            return ((itm.DisplayColumnType ?? GridViewColumnData.ColumnTypes.StandardText) != GridViewColumnData.ColumnTypes.StandardText ||
                    (itm.EditColumnType ?? GridViewColumnData.ColumnTypes.StandardText) != GridViewColumnData.ColumnTypes.StandardText);
        }

        /// <summary>
        /// Counts the frozen columns at the left edge. Visible entries are scanned in order, and
        /// counting stops at the first visible one that is not frozen. Entries with IsVisible false
        /// are skipped, since they produce no column. Example: frozen, hidden unfrozen, frozen,
        /// unfrozen, frozen gives 2, and a list whose first visible entry is not frozen gives 0.
        /// </summary>
        private static int GetFrozenColumnsCount(List<GridViewColumnData> columns)
        {
            var result = 0;

            foreach (var column in columns)
            {
                if (column.IsVisible)
                {
                    if (column.IsFrozen)
                        result++;
                    else
                        return result;
                }
            }

            return result;
        }

        /// <summary>
        /// The display type falls back to the edit type, then to TemplatedTextBlock. Example: a
        /// column with only EditColumnType TemplatedDate gets a date picker for display too.
        /// DisplayColumnType StandardText with a templated edit type reaches GetTemplateControl as
        /// StandardText and lands in its default text box branch.
        /// </summary>
        private static FrameworkElementFactory GetDisplayTemplate(GridViewColumnData itm)
        {
            return GetTemplateControl(itm, itm.DisplayColumnType ?? (itm.EditColumnType ?? GridViewColumnData.ColumnTypes.TemplatedTextBlock), false);
        }

        /// <summary>
        /// Mirror of the display rule: the edit type falls back to the display type, then to
        /// TemplatedTextBlock. preferEditValue is true, so the edit value is bound first.
        /// </summary>
        private static FrameworkElementFactory GetEditTemplate(GridViewColumnData itm)
        {
            return GetTemplateControl(itm, itm.EditColumnType ?? (itm.DisplayColumnType ?? GridViewColumnData.ColumnTypes.TemplatedTextBlock), true);
        }

        /// <summary>
        /// Maps a column type to the builder of its element tree. StandardText and any type not
        /// listed fall through to the default, which builds a text box.
        /// </summary>
        private static FrameworkElementFactory GetTemplateControl(GridViewColumnData itm,  GridViewColumnData.ColumnTypes type, bool preferEditValue)
        {
            switch (type)
            {
                case GridViewColumnData.ColumnTypes.TemplatedCheckBox:
                    return CreateCheckBox(itm, preferEditValue);
                case GridViewColumnData.ColumnTypes.TemplatedImage:
                    return CreateImage(itm, preferEditValue);
                case GridViewColumnData.ColumnTypes.TemplatedTextBlock:
                    return CreateTextBlock(itm, preferEditValue);
                case GridViewColumnData.ColumnTypes.TemplatedDate:
                    return CreateDatePicker(itm, preferEditValue);
                case GridViewColumnData.ColumnTypes.TemplatedTime:
                    return CreateTimePicker(itm, preferEditValue);
                case GridViewColumnData.ColumnTypes.TemplatedTextBox:
                    return CreateTextBox(itm, preferEditValue);
                case GridViewColumnData.ColumnTypes.TemplatedCombobox:
                    return CreateComboBox(itm, preferEditValue);
                case GridViewColumnData.ColumnTypes.TemplatedButton:
                    return CreateButton(itm, preferEditValue);
                case GridViewColumnData.ColumnTypes.TemplatedResourcePicker:
                    return CreateResourcePicker(itm, preferEditValue);
                case GridViewColumnData.ColumnTypes.TemplatedRating:
                    return CreateRatingControl(itm, preferEditValue);
                default:
                    return CreateTextBox(itm, preferEditValue);
            }
        }

        /// <summary>
        /// Returns the first non-empty binding path in the order AlternativeValue, DisplayValue,
        /// EditValue. A value that has no binding path is skipped, and null comes back when none
        /// has one.
        /// </summary>
        private static string GetSortMemberPath(GridViewColumnData itm)
        {
            if (itm.AlternativeValue != null && !String.IsNullOrEmpty(itm.AlternativeValue.Binding))
            {
                return itm.AlternativeValue.Binding;
            }
            else if (itm.DisplayValue != null && !String.IsNullOrEmpty(itm.DisplayValue.Binding))
            {
                return itm.DisplayValue.Binding;
            }
            else if (itm.EditValue != null && !String.IsNullOrEmpty(itm.EditValue.Binding))
            {
                return itm.EditValue.Binding;
            }

            return null;
        }

        /// <summary>
        /// Same search as GetSortMemberPath but without AlternativeValue.
        /// </summary>
        private static string GetFilterMemberPath(GridViewColumnData itm)
        {
            if (itm.DisplayValue != null && !String.IsNullOrEmpty(itm.DisplayValue.Binding))
            {
                return itm.DisplayValue.Binding;
            }
            else if (itm.EditValue != null && !String.IsNullOrEmpty(itm.EditValue.Binding))
            {
                return itm.EditValue.Binding;
            }

            return null;
        }

        /// <summary>
        /// A null item or missing TextAlignment gives Left. Right and Center map across, and every
        /// other alignment value also gives Left.
        /// </summary>
        private static HorizontalAlignment GetHorizontalAlignment(GridViewColumnData itm)
        {
            if (itm?.TextAlignment == null)
                return HorizontalAlignment.Left;

            switch (itm.TextAlignment.Value)
            {
                case GridTextAlignment.Right:
                    return HorizontalAlignment.Right;
                case GridTextAlignment.Center:
                    return HorizontalAlignment.Center;
                default:
                    return HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// Same mapping as GetHorizontalAlignment, into TextAlignment for footer text.
        /// </summary>
        private static TextAlignment GetTextAlignment(GridViewColumnData itm)
        {
            if (itm?.TextAlignment == null)
                return TextAlignment.Left;

            switch (itm.TextAlignment.Value)
            {
                case GridTextAlignment.Right:
                    return TextAlignment.Right;
                case GridTextAlignment.Center:
                    return TextAlignment.Center;
                default:
                    return TextAlignment.Left;
            }
        }

        /// <summary>
        /// Chooses which value a template element binds to: edit templates prefer EditValue and
        /// display templates prefer DisplayValue, each falling back to the other. Returns null only
        /// when both are null, and callers check for that before binding.
        /// </summary>
        private static ValueOrBinding<object> GetAdjustedValue(GridViewColumnData itm, bool preferEditValue)
        {
            if (preferEditValue)
            {
                if (itm.EditValue != null)
                    return itm.EditValue;
                else
                    return itm.DisplayValue;
            }
            else
            {
                if (itm.DisplayValue != null)
                    return itm.DisplayValue;
                else
                    return itm.EditValue;
            }
        }

        /// <summary>
        /// IsChecked follows the chosen value. A bound read-only flag reaches IsEnabled through
        /// NegateBooleanConverter, so a row whose flag is true gets a disabled box. A fixed true
        /// disables every box, and a fixed false leaves them enabled.
        /// </summary>
        private static FrameworkElementFactory CreateCheckBox(GridViewColumnData itm, bool preferEditValue)
        {
            var ctl = new FrameworkElementFactory(typeof(CheckBox));
            SetGeneralValues(ctl, itm);

            var adjustedValue = GetAdjustedValue(itm, preferEditValue);
            if (adjustedValue != null)
                adjustedValue.SetValue(ctl, ToggleButton.IsCheckedProperty, GridUpdateSourceTrigger.PropertyChanged);

            if (itm.IsReadOnly.Binding != null)
            {
                ctl.SetBinding(UIElement.IsEnabledProperty, new Binding(itm.IsReadOnly.Binding) { Converter = new NegateBooleanConverter() });
            }
            else
            {
                if (itm.IsReadOnly.Value)
                {
                    ctl.SetValue(UIElement.IsEnabledProperty, false);
                }
            }
            // Centered in the cell on both axes.
            ctl.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            ctl.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);

            return ctl;
        }

        /// <summary>
        /// The image source comes from the chosen value, and a size is set only when ImageWidth or
        /// ImageHeight is given. Image has no command of its own, so Command and CommandParameter
        /// go to ImageUtils attached properties.
        /// </summary>
        private static FrameworkElementFactory CreateImage(GridViewColumnData itm, bool preferEditValue)
        {
            var ctl = new FrameworkElementFactory(typeof(Image));
            SetGeneralValues(ctl, itm);

            var adjustedValue = GetAdjustedValue(itm, preferEditValue);
            if (adjustedValue != null)
                adjustedValue.SetValue(ctl, Image.SourceProperty, GridUpdateSourceTrigger.PropertyChanged);

            if (itm.ImageWidth != null)
                ctl.SetValue(FrameworkElement.WidthProperty, itm.ImageWidth.Value);

            if (itm.ImageHeight != null)
                ctl.SetValue(FrameworkElement.HeightProperty, itm.ImageHeight.Value);

            if (itm.Command != null)
                itm.Command.SetValue(ctl, ImageUtils.MouseDownCommandProperty, GridUpdateSourceTrigger.PropertyChanged);

            if (itm.CommandParameter != null)
                itm.CommandParameter.SetValue(ctl, ImageUtils.MouseDownCommandParameterProperty, GridUpdateSourceTrigger.PropertyChanged);

            return ctl;
        }

        /// <summary>
        /// With an AlternativeValue binding, both texts go to TextAlternatorUtil attached
        /// properties instead of Text, with the chosen value as the primary text. Otherwise the
        /// chosen value binds straight to Text. The branch test only checks the path for null, so
        /// an empty path still selects the first branch.
        /// </summary>
        private static FrameworkElementFactory CreateTextBlock(GridViewColumnData itm, bool preferEditValue)
        {
            var ctl = new FrameworkElementFactory(typeof(TextBlock));
            SetGeneralValues(ctl, itm);

            if (itm.TextAlignment != null)
                itm.TextAlignment.SetValue(ctl, TextBlock.TextAlignmentProperty, GridUpdateSourceTrigger.PropertyChanged);

            var adjustedValue = GetAdjustedValue(itm, preferEditValue);

            if (itm?.AlternativeValue?.Binding != null)
            {
                itm.AlternativeValue.SetValue(ctl, TextAlternatorUtil.AlternativeTextProperty, GridUpdateSourceTrigger.PropertyChanged);

                if (adjustedValue != null)
                    adjustedValue.SetValue(ctl, TextAlternatorUtil.PrimaryTextProperty, GridUpdateSourceTrigger.PropertyChanged);
            }
            else
            {
                if (adjustedValue != null)
                    adjustedValue.SetValue(ctl, TextBlock.TextProperty, GridUpdateSourceTrigger.PropertyChanged);
            }

            return ctl;
        }

        private static FrameworkElementFactory CreateDatePicker(GridViewColumnData itm, bool preferEditValue)
        {
            var ctl = new FrameworkElementFactory(typeof(RadDateTimePicker));
            SetGeneralValues(ctl, itm);

            // Short date display with date-only input, so no time part is shown or entered.
            ctl.SetValue(RadDateTimePicker.DisplayFormatProperty, DateTimePickerFormat.Short);
            ctl.SetValue(RadDateTimePicker.InputModeProperty, InputMode.DatePicker);

            var adjustedValue = GetAdjustedValue(itm, preferEditValue);
            if (adjustedValue != null)
            {
                // In the edit template the date is only written back to the source, and never read
                // from it. The mode is set on the shared value definition only while this binding
                // is made, and the previous mode is put back afterwards.
                var previousBindingMode = adjustedValue.BindingMode;
                if (preferEditValue == true)
                {
                    adjustedValue.BindingMode = GridBindingMode.OneWayToSource;
                }
                adjustedValue.SetValue(ctl, RadDateTimePicker.SelectedDateProperty, GridUpdateSourceTrigger.PropertyChanged);
                adjustedValue.BindingMode = previousBindingMode;
            }

            return ctl;
        }

        /// <summary>
        /// The time column is a plain TextBox. A missing converter is set to ShortTimeConverter on
        /// the shared value definition and stays there. The display template is built first, so an
        /// edit template that picks the same value finds the converter already set.
        /// </summary>
        private static FrameworkElementFactory CreateTimePicker(GridViewColumnData itm, bool preferEditValue)
        {
            var ctl = new FrameworkElementFactory(typeof(TextBox));
            SetGeneralValues(ctl, itm);

            var linkedValue = GetAdjustedValue(itm, preferEditValue);

            if (linkedValue != null)
            {
                if (linkedValue.Converter == null)
                {
                    linkedValue.Converter = Cyritia.Main.Common.Converters.ShortTimeConverter;
                }

                linkedValue.SetValue(ctl, TextBox.TextProperty, GridUpdateSourceTrigger.PropertyChanged);
            }

            return ctl;
        }

        private static FrameworkElementFactory CreateTextBox(GridViewColumnData itm, bool preferEditValue)
        {
            var ctl = new FrameworkElementFactory(typeof(TextBox));
            SetGeneralValues(ctl, itm);

            if (itm.MaxLength != null)
                ctl.SetValue(TextBox.MaxLengthProperty, itm.MaxLength.Value);

            // Only a positive MaxHeight is applied. The property's type is double, and
            // FrameworkElementFactory.SetValue rejects a value of another type such as a boxed
            // int, hence the cast.
            if (itm.MaxHeight > 0)
                ctl.SetValue(FrameworkElement.MaxHeightProperty, (double)itm.MaxHeight);

            if (itm.SetSearchOnFocus)
                ctl.SetValue(AutoComplete.SearchOnFocusProperty, true);

            // Multi-line text wraps and shows a vertical scroll bar only when the content
            // overflows.
            if (itm.MultiLine)
            {
                ctl.SetValue(FormFlow.MultiLineProperty, true);
                ctl.SetValue(TextBox.TextWrappingProperty, TextWrapping.Wrap);
                ctl.SetValue(TextBox.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            }

            var adjustedValue = GetAdjustedValue(itm, preferEditValue);

            if (adjustedValue != null)
                adjustedValue.SetValue(ctl, TextBox.TextProperty, GridUpdateSourceTrigger.PropertyChanged);

            if (itm.AutoComplete != null)
                itm.AutoComplete.SetValue(ctl, AutoComplete.AutoCompleteProviderProperty, GridUpdateSourceTrigger.PropertyChanged);

            return ctl;
        }

        private static FrameworkElementFactory CreateComboBox(GridViewColumnData itm, bool preferEditValue)
        {
            var ctl = new FrameworkElementFactory(typeof(ComboBox));
            SetGeneralValues(ctl, itm);

            if (itm.ListValue != null)
                itm.ListValue.SetValue(ctl, ComboBox.ItemsSourceProperty, GridUpdateSourceTrigger.PropertyChanged);

            // Turned off so that rows sharing one items source do not all move to the same current
            // item when the selection in one row changes.
            ctl.SetValue(ComboBox.IsSynchronizedWithCurrentItemProperty, false);
            ctl.SetValue(ComboBox.DisplayMemberPathProperty, itm.DisplayMemberPath);
            ctl.SetValue(ComboBox.SelectedValuePathProperty, itm.SelectedValuePath);

            // Editability is applied only together with ComboBoxText, so IsComboBoxEditable has no
            // effect when ComboBoxText is null.
            if (itm.ComboBoxText != null)
            {
                if (itm.IsComboBoxEditable != null)
                {
                    itm.IsComboBoxEditable.SetValue(ctl, ComboBox.IsEditableProperty, GridUpdateSourceTrigger.PropertyChanged);
                }

                itm.ComboBoxText.SetValue(ctl, ComboBox.TextProperty, GridUpdateSourceTrigger.PropertyChanged);
            }
            // The row's value is bound through ComboBoxUtil.SelectedValueProperty only when
            // SetComboBoxSelectedValue is true; otherwise no selection is bound at all.
            if (itm.SetComboBoxSelectedValue)
            {
                var linkedValue = GetAdjustedValue(itm, preferEditValue);

                if (linkedValue != null)
                    linkedValue.SetValue(ctl, ComboBoxUtil.SelectedValueProperty, GridUpdateSourceTrigger.PropertyChanged);
            }

            return ctl;
        }

        private static FrameworkElementFactory CreateButton(GridViewColumnData itm, bool preferEditValue)
        {
            var ctl = new FrameworkElementFactory(typeof(Button));
            SetGeneralValues(ctl, itm);

            if (itm.Command != null)
                itm.Command.SetValue(ctl, ButtonBase.CommandProperty, GridUpdateSourceTrigger.PropertyChanged);

            if (itm.CommandParameter != null)
                itm.CommandParameter.SetValue(ctl, ButtonBase.CommandParameterProperty, GridUpdateSourceTrigger.PropertyChanged);

            if (itm.TextAlignment != null)
            {
                ctl.SetValue(Control.HorizontalContentAlignmentProperty, GetHorizontalAlignment(itm));
            }

            // A ContentGeometry draws a black-outlined Path scaled uniformly to fill a borderless,
            // transparent, unpadded button, and then the chosen value is not used. Without a
            // geometry, the chosen value becomes the button's content.
            if (itm.ContentGeometry != null)
            {
                var path = new FrameworkElementFactory(typeof(Path));

                itm.ContentGeometry.SetValue(path, Path.DataProperty, GridUpdateSourceTrigger.PropertyChanged);
                path.SetValue(Path.StretchProperty, Stretch.Uniform);
                // Written as 1.0 because the factory needs a double for StrokeThickness.
                path.SetValue(Path.StrokeThicknessProperty, 1.0);
                path.SetValue(Path.StrokeProperty, System.Windows.Media.Brushes.Black);
                path.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
                path.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch);
                path.SetValue(FrameworkElement.MarginProperty, new Thickness(0));

                ctl.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
                ctl.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch);
                ctl.SetValue(Control.BorderThicknessProperty, new Thickness(0));
                ctl.SetValue(Control.BackgroundProperty, System.Windows.Media.Brushes.Transparent);
                ctl.SetValue(FrameworkElement.MarginProperty, new Thickness(0));
                ctl.SetValue(Control.PaddingProperty, new Thickness(0));

                ctl.AppendChild(path);
            }
            else
            {
                var linkedValue = GetAdjustedValue(itm, preferEditValue);
                if (linkedValue != null)
                    linkedValue.SetValue(ctl, ContentControl.ContentProperty, GridUpdateSourceTrigger.PropertyChanged);
            }

            return ctl;
        }

        /// <summary>
        /// The WrapPanel holds the picker for this column and, when SecondaryResource is set, a
        /// second picker built from that description. Both pickers sit side by side in the same
        /// panel and wrap when the cell is too narrow.
        /// </summary>
        private static FrameworkElementFactory CreateResourcePicker(GridViewColumnData itm, bool preferEditValue)
        {
            var panel = new FrameworkElementFactory(typeof(WrapPanel));
            SetGeneralValues(panel, itm);

            InnerCreateResourcePicker(itm, panel, preferEditValue);
            if (itm.SecondaryResource != null)
                InnerCreateResourcePicker(itm.SecondaryResource, panel, preferEditValue);

            return panel;
        }

        /// <summary>
        /// Appends up to two children to the panel: a text box when a value is found, then an image
        /// when ResourceImage is set. Either one can be missing on its own.
        /// </summary>
        private static void InnerCreateResourcePicker(GridViewColumnData itm, FrameworkElementFactory fef, bool preferEditValue)
        {
            var linkedValue = GetAdjustedValue(itm, preferEditValue);
            if (linkedValue != null)
            {
                var tb = new FrameworkElementFactory(typeof(TextBox));
                SetGeneralValues(tb, itm);
                // Written as 50.0 because the factory needs the exact double type for MinWidth.
                tb.SetValue(FrameworkElement.MinWidthProperty, 50.0);

                // When the value has no update trigger of its own, LostFocus is stored on it, so
                // typed text reaches the source when focus leaves. This default stays on the
                // description afterwards, and an explicit trigger is left alone.
                if (!linkedValue.UpdateSourceTrigger.HasValue)
                    linkedValue.UpdateSourceTrigger = GridUpdateSourceTrigger.LostFocus;
                linkedValue.SetValue(tb, TextBox.TextProperty, GridUpdateSourceTrigger.PropertyChanged);

                if (itm.AutoComplete != null)
                    itm.AutoComplete.SetValue(tb, AutoComplete.AutoCompleteProviderProperty, GridUpdateSourceTrigger.PropertyChanged);

                fef.AppendChild(tb);
            }
            if (itm.ResourceImage != null)
            {
                // A 16 by 16 icon after the text box, with a 3-unit gap on its left.
                var img = new FrameworkElementFactory(typeof(Image));
                img.SetValue(FrameworkElement.MarginProperty, new Thickness(3, 0, 0, 0));
                img.SetValue(FrameworkElement.WidthProperty, 16.0);
                img.SetValue(FrameworkElement.HeightProperty, 16.0);

                if (itm.ResourceImageToolTip != null)
                {
                    img.SetValue(FrameworkElement.ToolTipProperty, itm.ResourceImageToolTip);
                }

                itm.ResourceImage.SetValue(img, Image.SourceProperty, GridUpdateSourceTrigger.PropertyChanged);

                // The context menu is a dynamic resource reference whose key is the
                // ResourceContextMenu binding string, so it follows later changes to that
                // resource.
                img.SetResourceReference(FrameworkElement.ContextMenuProperty, itm.ResourceContextMenu.Binding);

                if (itm.ResourceContextMenuTag != null)
                {
                    itm.ResourceContextMenuTag.SetValue(img, FrameworkElement.TagProperty, GridUpdateSourceTrigger.PropertyChanged);
                }

                if (itm.ResourceImageToolTip != null)
                {
                    itm.ResourceImageToolTip.SetValue(img, FrameworkElement.ToolTipProperty, GridUpdateSourceTrigger.PropertyChanged);
                }

                fef.AppendChild(img);
            }
        }

        /// <summary>
        /// Only the value and the read-only state are set, and unlike the other element builders
        /// this one does not call SetGeneralValues.
        /// </summary>
        private static FrameworkElementFactory CreateRatingControl(GridViewColumnData itm, bool preferEditValue)
        {
            var ctl = new FrameworkElementFactory(typeof(RadRating));
            var val = GetAdjustedValue(itm, preferEditValue);
            if (val != null)
                val.SetValue(ctl, RadRating.ValueProperty, GridUpdateSourceTrigger.PropertyChanged);
            itm.IsReadOnly.SetValue(ctl, RadRating.IsReadOnlyProperty, GridUpdateSourceTrigger.PropertyChanged);

            return ctl;
        }
    }
}
