/*
 * Describes one grid column as plain data: the column kinds for display and edit mode, layout and
 * styling flags, filter and aggregation settings, and many ValueOrBinding properties holding a
 * fixed value or a binding path with converter. The constructor sets baseline defaults, and
 * CreateImageColumn builds an image column on top of them. SetTemplatedControl overwrites the
 * display and edit types and values for one general control type. Nested types list the column
 * kinds, filter operators, filter definitions and aggregation options.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using static Cyritia.Main.Common.GridColumns.GridViewColumnData;

namespace Cyritia.Main.Common.GridColumns
{
    /// <summary>
    /// The Column definition template for the Data model Column generation.
    /// </summary>
    public class GridViewColumnData
    {

        /// <summary>
        /// Baseline for every column: plain text in both modes, editable, resizable, filterable
        /// with field filters, unfrozen and visible. All other properties keep their type defaults,
        /// so Width is 0, the aggregation enums are None and AsIs, and ValueOrBinding properties
        /// other than IsReadOnly are null.
        /// </summary>
        public GridViewColumnData()
        {
            EditColumnType = ColumnTypes.StandardText;
            DisplayColumnType = ColumnTypes.StandardText;
            // IsReadOnly is given a fixed false value with Binding left null, rather than a
            // binding.
            IsReadOnly = new ValueOrBinding<bool>() { Value = false };
            IsResizable = true;
            IsFilterable = true;
            ShowFieldFilters = true;
            IsFrozen = false;
            IsVisible = true;
            // Default item paths for combobox columns: items show Name and supply Id as the
            // selected value. SetTemplatedControl's combobox case replaces DisplayMemberPath but
            // leaves SelectedValuePath at Id.
            DisplayMemberPath = "Name";
            SelectedValuePath = "Id";
            SetComboBoxSelectedValue = true;
        }

		public IColumnSizeHandler ColumnSizeHandler { get; set; }

		public string Name { get; set; }
        public bool IsVisible { get; set; }
        public bool IsFilterable { get; set; }
        public bool ShowFieldFilters { get; set; }
        public bool IsResizable { get; set; }
        public bool IsFrozen { get; set; }
        public double Width { get; set; }
        public int MaxHeight { get; set; }
        public ValueOrBinding<bool> IsReadOnly { get; set; }
        public bool IsReadonlyGray { get; set; }
        public ValueOrBinding<Object> Header { get; set; }
        public ValueOrBinding<string> Tooltip { get; set; }
        public ValueOrBinding<Color> Background { get; set; }
        public ValueOrBinding<Color> Foreground { get; set; }
        public ValueOrBinding<GridFontWeight> FontWeight { get; set; }
        public ValueOrBinding<GridFontStyles> FontStyle { get; set; }
        public string SortMemberPath { get; set; }
        public string FilterMemberPath { get; set; }
        public object Tag { get; set; }
        public GridSortingState? SortingState { get; set; }
        public bool IsCustomSortingEnabled { get; set; }
        public string CellStyleBasedOn { get; set; }
        public string HeaderCellStyleBasedOn { get; set; }
        public string FilteringControlStyleBasedOn { get; set; }
        public GridHorizontalAlignment? HorizontalAlignment { get; set; }
        public GridVerticalAlignment? VerticalAlignment { get; set; }
        public AggregateFunctionTypes AggregateFunctionType { get; set; }
        public AggregateFunctionSourceFieldTypes AggregateFunctionSourceFieldType { get; set; }

        /// <summary>
        /// Explicit numbers keep each member's value fixed even if members are added or reordered.
        /// </summary>
        public enum AggregateFunctionSourceFieldTypes
        {
            AsIs = 0,
            Integer = 1,
			Decimal = 2
        }

		/// <summary>
		/// None is 0, and it is what a column has unless AggregateFunctionType is assigned.
		/// </summary>
		public enum AggregateFunctionTypes
        {
            None = 0,
            Average = 1,
            Count = 2,
            First = 3,
            Last = 4,
            Max = 5,
            Min = 6,
            Sum = 7
        }

        public int CustomPasteOrder { get; set; }
        public ValueOrBinding<bool> ColumnIsVisible { get; set; }
        public ColumnTypes? DisplayColumnType { get; set; }
        public ColumnTypes? EditColumnType { get; set; }
        public GridThickness Margin { get; set; }
        public ValueOrBinding<Object> DisplayValue { get; set; }
        public ValueOrBinding<Object> EditValue { get; set; }
        public ValueOrBinding<bool> Mandatory { get; set; }
        public ValueOrBinding<bool> MajorStop { get; set; }
        public ValueOrBinding<bool> ExitContentMajorStop { get; set; }
        public ValueOrBinding<GridVisibility> Visibility { get; set; }
        public bool IgnoreCopyPaste { get; set; }
        public bool IsThreeState { get; set; }
        public ValueOrBinding<GridTextAlignment> TextAlignment { get; set; }
        public ValueOrBinding<Object> AlternativeValue { get; set; }
        public int? MaxLength { get; set; }
        public bool MultiLine { get; set; }
        public bool SetSearchOnFocus { get; set; }
        public ValueOrBinding<Object> AutoComplete { get; set; }
        public ValueOrBinding<Object> ListValue { get; set; }
        public string DisplayMemberPath { get; set; }
        public string SelectedValuePath { get; set; }
        public bool SetComboBoxSelectedValue { get; set; }
        public ValueOrBinding<bool> IsComboBoxEditable { get; set; }
        public ValueOrBinding<Object> ComboBoxText { get; set; }
        public ValueOrBinding<System.Windows.Input.ICommand> Command { get; set; }
        public ValueOrBinding<Object> CommandParameter { get; set; }
        public ValueOrBinding<string> ContentGeometry { get; set; }
        public ValueOrBinding<Object> ResourceImage { get; set; }
        public ValueOrBinding<Object> ResourceImageToolTip { get; set; }

        public ValueOrBinding<Object> ResourceContextMenu { get; set; }
        public ValueOrBinding<Object> ResourceContextMenuTag { get; set; }
        /// <summary>
        /// A nested definition of the same type, so one column can carry a second full set of
        /// column settings. It is null unless assigned.
        /// </summary>
        public GridViewColumnData SecondaryResource { get; set; }
        public bool IgnoreExcelExport { get; set; }
        public double? ImageWidth { get; set; }
        public double? ImageHeight { get; set; }

        public ValueOrBinding<Object> ResourceImageVisibility { get; set; }
        public BindingInfo.ControlTypes? ControlType { get; set; }

        /// <summary>
        /// Optional preset filters, each pairing a value with an operator. These are null by
        /// default, and EnableDistinctValuesFiltering is false until set.
        /// </summary>
        public IList<GridViewColumnData.GridFilterDefinitions> GridFilters { get; set; }
		public IList<object> DistictValues { get; set; }
		public bool EnableDistinctValuesFiltering { get; set; }

		/// <summary>
		/// Both the display and edit values bind to the same path, and width may be null while
		/// height is required. The object initializer runs after the parameterless constructor, so
		/// defaults such as visible and filterable still apply. For example,
		/// CreateImageColumn("Icon", null, 16) gives TemplatedImage in both modes, ImageWidth null
		/// and ImageHeight 16.
		/// </summary>
		public static GridViewColumnData CreateImageColumn(
            string binding,
            double? width,
            double height
        ) => new()
        {
            EditColumnType = ColumnTypes.TemplatedImage,
            DisplayColumnType = ColumnTypes.TemplatedImage,
            EditValue = new() { Binding = binding },
            DisplayValue = new() { Binding = binding },
            ImageWidth = width,
            ImageHeight = height
        };

		/// <summary>
		/// Properties a case does not assign keep their earlier values. For instance, calling this
		/// for Combobox and then Textbox leaves the combobox ListValue and DisplayMemberPath in
		/// place. Only Textbox, Combobox, Checkbox and DateTimePicker change anything.
		/// </summary>
		public void SetTemplatedControl(
            GCC_GeneralColumnControlType GCC_Id,
            string value,
            string valueBinding,
            string alternativeTextBinding,
            Converters? converter,
            string listBinding,
            string selectedNameBinding,
            string displayMemberPath,
            ValueOrBinding<bool> mandatory,
            ValueOrBinding<bool> majorStop)
        {
            switch (GCC_Id)
            {
                case GCC_GeneralColumnControlType.Textbox:
                    DisplayColumnType = ColumnTypes.TemplatedTextBlock;
                    EditColumnType = ColumnTypes.TemplatedTextBox;
                    // Display and edit get separate but identical ValueOrBinding objects built
                    // from the same value, binding and converter.
                    DisplayValue = new ValueOrBinding<object>
                    {
                        Value = value,
                        Binding = valueBinding,
                        Converter = converter
                    };
                    EditValue = new ValueOrBinding<object>
                    {
                        Value = value,
                        Binding = valueBinding,
                        Converter = converter
                    };
                    // AlternativeValue is replaced only when a binding path is given. If the path
                    // is null or empty, it keeps what it held, which is null on a fresh column.
                    if (!string.IsNullOrEmpty(alternativeTextBinding))
                    {
                        AlternativeValue = new ValueOrBinding<object>
                        {
                            Binding = alternativeTextBinding,
                            Converter = converter
                        };
                    }
                    Mandatory = mandatory;
                    MajorStop = majorStop;
                    // Text box columns are capped at 50 characters, while other cases leave
                    // MaxLength as it was (null by default).
                    MaxLength = 50;
                    break;
                case GCC_GeneralColumnControlType.Combobox:
                    DisplayColumnType = ColumnTypes.TemplatedTextBlock;
                    EditColumnType = ColumnTypes.TemplatedCombobox;
                    // In display mode the column shows the bound selected name, not the raw value,
                    // while EditValue binds the value itself.
                    DisplayValue = new ValueOrBinding<Object>
                    {
                        Binding = selectedNameBinding
                    };
                    EditValue = new ValueOrBinding<Object>
                    {
                        Value = value,
                        Binding = valueBinding,
                        Converter = converter
                    };
                    // The item list binds one way and receives the same converter as the value.
                    ListValue = new ValueOrBinding<Object>
                    {
                        Binding = listBinding,
                        BindingMode = GridBindingMode.OneWay,
                        Converter = converter
                    };
                    Mandatory = mandatory;
                    MajorStop = majorStop;
                    // This replaces the default Name path, and a null displayMemberPath is stored
                    // as null.
                    DisplayMemberPath = displayMemberPath;
                    break;
                case GCC_GeneralColumnControlType.Checkbox:
                    DisplayColumnType = ColumnTypes.TemplatedCheckBox;
                    EditColumnType = ColumnTypes.TemplatedCheckBox;
                    // Check box columns use no converter in either mode, so the converter argument
                    // is ignored here.
                    DisplayValue = new ValueOrBinding<Object>
                    {
                        Value = value,
                        Binding = valueBinding
                    };
                    EditValue = new ValueOrBinding<Object>
                    {
                        Value = value,
                        Binding = valueBinding
                    };
                    Mandatory = mandatory;
                    MajorStop = majorStop;
                    break;
                case GCC_GeneralColumnControlType.DateTimePicker:
                    DisplayColumnType = ColumnTypes.TemplatedTextBlock;
                    EditColumnType = ColumnTypes.TemplatedDate;
                    // Dates display through the given converter, or through
                    // Converters.DateConverter when none is passed. The edit value gets no
                    // converter.
                    DisplayValue = new ValueOrBinding<Object>
                    {
                        Value = value,
                        Binding = valueBinding,
                        Converter = converter ?? Converters.DateConverter
                    };
                    EditValue = new ValueOrBinding<Object>
                    {
                        Value = value,
                        Binding = valueBinding
                    };
                    Mandatory = mandatory;
                    MajorStop = majorStop;
                    break;
                // These types and any unlisted value leave the column unchanged, so it keeps
                // StandardText or whatever was set before.
                case GCC_GeneralColumnControlType.TurningButton:
                case GCC_GeneralColumnControlType.TextBlock:
                case GCC_GeneralColumnControlType.Label:
                default:
                    break;
            }
        }

        /// <summary>
        /// Being a record, two definitions with equal FilterValue and FilterOperator compare equal.
        /// </summary>
        public record GridFilterDefinitions
        {
            public string FilterValue { get; set; }
            public FilterOperator FilterOperator { get; set; }
        }

        /// <summary>
        /// Members after StandardText take implicit numbers in order, from TemplatedCheckBox 1
        /// through GenericColumn 19. Inserting or reordering members therefore changes the numbers
        /// of those that follow.
        /// </summary>
        public enum ColumnTypes
        {
            StandardText = 0,
            TemplatedCheckBox,
            TemplatedImage,
            TemplatedTextBlock,
            TemplatedTextBox,
            TemplatedDate,
            TemplatedTime,
            TemplatedCombobox,
            TemplatedButton,
            TemplatedResourcePicker,
            TemplatedRating,
            TemplatedSVGImage,
            TemplatedTextBlockWithImage,
            ComboBoxWithText,
            DoubleMask,
            DoubleExMask,
            TimeSpanMask,
            TextMask,
            RowHeader,
            GenericColumn
        }
        public enum FilterOperator
        {
            IsLessThan = 0,
            IsLessThanOrEqualTo = 1,
            IsEqualTo = 2,
            IsNotEqualTo = 3,
            IsGreaterThanOrEqualTo = 4,
            IsGreaterThan = 5,
            StartsWith = 6,
            EndsWith = 7,
            Contains = 8,
            DoesNotContain = 9,
            IsContainedIn = 10,
            IsNotContainedIn = 11,
            IsNull = 12,
            IsNotNull = 13,
            IsEmpty = 14,
            IsNotEmpty = 15,
            IsBlank = 16,
            IsNotBlank = 17,
        }
    }
}
