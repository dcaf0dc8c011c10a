/*
 * Holds either a fixed Value or a binding description. The binding side is a path with optional
 * converter, converter parameter, mode, relative source, command source, string format and update
 * trigger, plus nested MultiBindings of the same type. The constructors fill one side or the
 * other, and nothing checks that only one is set. TargetNullValue converts a MAUI color to a
 * System.Drawing color whenever it is read.
 */
namespace Cyritia.Main.Common.GridColumns
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Class describing either a single value or a binding for value together with converter specification.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ValueOrBinding<T>
    {
        private object _targetNullValue;

        public ValueOrBinding()
        {
        }

        public ValueOrBinding(T value)
        {
            Value = value;
        }
        /// <summary>
        /// Value stays at default(T), and RelativeSource, StringFormat, UpdateSourceTrigger, Source
        /// and MultiBindings keep their defaults.
        /// </summary>
        public ValueOrBinding(
            string binding,
            Converters? converter,
            GridBindingMode? bindingMode = null,
            CommandSourceData commandSource = null,
            bool setDataContextToSelf = false,
            object converterParameter = null)
        {
            Binding = binding;
            Converter = converter;
            ConverterParameter = converterParameter;
            BindingMode = bindingMode;
            SetDataContextToSelf = setDataContextToSelf;
			CommandSourceData = commandSource;
        }

        public T Value { get; set; }
        public string Binding { get; set; }
        public Converters? Converter { get; set; }
        public object ConverterParameter { get; set; }
        public GridBindingMode? BindingMode { get; set; }
        public GridRelativeSource RelativeSource { get; set; }
        public CommandSourceData CommandSourceData { get; set; }
        public bool SetDataContextToSelf { get; set; }
        public bool SetDataContextAsCommandParameter { get; set; }
        public string StringFormat { get; set; }
        /// <summary>
        /// This is the only property that starts non-default, and no constructor changes it.
        /// </summary>
        public bool ValidateOnDataErrors { get; set; } = true; // default value
        public GridUpdateSourceTrigger? UpdateSourceTrigger { get; set; }
        public bool MultiLine { get; set; }
        public object TargetNullValue 
        {
            get
            {
                //not nice but can't find a way to do this within the xaml based on the grid property type
				if (this._targetNullValue is Microsoft.Maui.Graphics.Color mauiColor)
				{
					// MAUI channels are fractions from 0 to 1, and each is scaled to 0–255 and
					// truncated by the int cast. For example, 0.5 gives 127.5, which becomes 127.
					// The stored object is left unchanged, so the conversion repeats on every
					// read.
					return System.Drawing.Color.FromArgb(
						(int)(mauiColor.Alpha * 255),
						(int)(mauiColor.Red * 255),
						(int)(mauiColor.Green * 255),
						(int)(mauiColor.Blue * 255));
				}
				// Any value that is not a MAUI color, including null, is returned exactly as
				// stored.
				return this._targetNullValue;
            }
            set
            { 
                _targetNullValue = value;
            }
        }
        public object Source { get; set; }
        public List<ValueOrBinding<T>> MultiBindings { get; set; }
	}
}
