/*
 * Holds display and editing settings as plain properties: binding paths for view, edit, tooltip,
 * list, auto-complete, command and filter/sort, plus combo box, mandatory, read-only, length,
 * image size, converter, aggregation and paste-order options. The only logic is EditBinding's
 * fallback to ViewBinding, so callers fill in the object and then read it. The ValueOrBinding
 * fields that have initializers start with only Value set.
 */
using Cyritia.Main.Common.GridColumns;
using static Cyritia.Main.Common.GridColumns.GridViewColumnData;

namespace Cyritia.Main.Common
{
    public class BindingInfo
    {
        private string _viewBinding;
        private string _editBinding = null;

        private bool _setComboBoxSelectedValue = true;
        /// <summary>
        /// Unlike the other ValueOrBinding fields this one has no initializer, so
        /// ComboBoxEditableBinding is null until assigned.
        /// </summary>
        private ValueOrBinding<bool> _comboBoxEditableBinding; 

        private ValueOrBinding<bool> _mandatoryBinding = new ValueOrBinding<bool>() { Value = false };
        private ValueOrBinding<System.Drawing.Color> _mandatoryColorBinding = new ValueOrBinding<System.Drawing.Color>() { Value = System.Drawing.Color.Transparent };
        /// <summary>
        /// Read-only defaults to true, so editing has to be switched on explicitly.
        /// </summary>
        private ValueOrBinding<bool> _isReadOnly = new ValueOrBinding<bool>() { Value = true };

        /// <summary>
        /// Default limit of 50 applies whenever MaxLength is not set.
        /// </summary>
        private int _maxLength = 50;

        private ControlTypes _controlType = ControlTypes.StringTextBox;

        public string ViewBinding { get => _viewBinding; set => _viewBinding = value; }
        /// <summary>
        /// A null or empty edit path falls back to the view path; e.g. ViewBinding "Name" with
        /// EditBinding unset reads back "Name", and assigning "" also yields "Name".
        /// </summary>
        public string EditBinding { get => string.IsNullOrEmpty(_editBinding) ? _viewBinding : _editBinding; set => _editBinding = value; }
        public string AlternativeTextBinding { get; set; } = null;
        public string FilterMemberPath { get; set; } = null;
        public string SortMemberPath { get; set; } = null;
        public bool SetComboBoxSelectedValue { get => _setComboBoxSelectedValue; set => _setComboBoxSelectedValue = value; }
        public ValueOrBinding<bool> ComboBoxEditableBinding { get => _comboBoxEditableBinding; set => _comboBoxEditableBinding = value; }
        public string TooltipBinding { get; set; } = null;
        public string ListBinding { get; set; } = null;
        public string AutoCompleteBinding { get; set; } = null;
        public string CommandBinding { get; set; } = null;
        public string CommandParameterBinding { get; set; } = null;
        public ValueOrBinding<bool> MandatoryBinding { get => _mandatoryBinding; set => _mandatoryBinding = value; }
        public ValueOrBinding<System.Drawing.Color> MandatoryColorBinding { get => _mandatoryColorBinding; set => _mandatoryColorBinding = value; }

        public ValueOrBinding<bool> IsReadOnly { get => _isReadOnly; set => _isReadOnly = value; }
        public bool MultiLine { get; set; } = false;
        public int MaxHeight { get; set; } = 0;
        public string StringFormat { get; set; } = null;

        public int MaxLength { get => _maxLength; set => _maxLength = value; }
        public int ImageHeight { get; set; } = 0;
        public int ImageWidth { get; set; } = 0;

        /// <summary>
        /// Null means no converter was chosen, which is distinct from any Converters member.
        /// </summary>
        public Converters? Converter { get; set; } = null;
        public Converters? ListConverter { get; set; } = null;


        public ControlTypes ControlType { get => _controlType; set => _controlType = value; }
        public AggregateFunctionTypes AggregateFunctionType { get; set; } = AggregateFunctionTypes.None;

        public AggregateFunctionSourceFieldTypes AggregateFunctionSourceFieldType { get; set; } = AggregateFunctionSourceFieldTypes.AsIs;

        public int CustomPasteOrder { get; set; } = 0;
        
        public GridUpdateSourceTrigger UpdateSourceTrigger { get; set; } = GridUpdateSourceTrigger.Default;

        /// <summary>
        /// Members start at 1, so default(ControlTypes) is 0 and matches no named member; the field
        /// initializer picks StringTextBox instead.
        /// </summary>
        public enum ControlTypes
        {
            StringTextBox = 1,
            DecimalTextBox = 2,
            CheckBox = 3,
            ComboBox = 4,
            Date = 5,
            Time = 6,
            DateTime = 7,
            Button = 8,
            ResourcePicker = 9,
            Custom = 10,
            Image = 11
        }
    }
}
