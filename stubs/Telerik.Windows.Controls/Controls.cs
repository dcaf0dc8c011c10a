// Stands in for the input and tree controls of Telerik UI for WPF (RadDateTimePicker, RadRating,
// RadTreeView), its visual-tree extensions and LocalizationManager, as far as CustomControls calls
// them. The controls draw nothing of their own; they derive from plain WPF controls.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public enum DateTimePickerFormat { Long, Short }

    public enum InputMode { DatePicker, TimePicker, DateTimePicker }

    /// <summary>
    /// The picker draws nothing and parses no text, so ParseDateTimeValue is never raised in this
    /// stub. Telerik raises it while it parses typed input.
    /// </summary>
    public class RadDateTimePicker : Control
    {
        public static readonly DependencyProperty SelectedDateProperty =
            DependencyProperty.Register(nameof(SelectedDate), typeof(DateTime?), typeof(RadDateTimePicker), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedDateChanged));

        public static readonly DependencyProperty DisplayFormatProperty =
            DependencyProperty.Register(nameof(DisplayFormat), typeof(DateTimePickerFormat), typeof(RadDateTimePicker), new PropertyMetadata(DateTimePickerFormat.Long));

        public static readonly DependencyProperty InputModeProperty =
            DependencyProperty.Register(nameof(InputMode), typeof(InputMode), typeof(RadDateTimePicker), new PropertyMetadata(InputMode.DateTimePicker));

        public DateTime? SelectedDate
        {
            get => (DateTime?)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        public DateTimePickerFormat DisplayFormat
        {
            get => (DateTimePickerFormat)GetValue(DisplayFormatProperty);
            set => SetValue(DisplayFormatProperty, value);
        }

        public InputMode InputMode
        {
            get => (InputMode)GetValue(InputModeProperty);
            set => SetValue(InputModeProperty, value);
        }

        /// <summary>Raised when SelectedDate changes.</summary>
        public event SelectionChangedEventHandler SelectionChanged;

        private static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (RadDateTimePicker)d;
            picker.SelectionChanged?.Invoke(picker, new SelectionChangedEventArgs(Selector.SelectionChangedEvent,
                e.OldValue == null ? Array.Empty<object>() : new[] { e.OldValue },
                e.NewValue == null ? Array.Empty<object>() : new[] { e.NewValue }));
        }

        /// <summary>Raised when typed text is parsed; a handler may set Result.</summary>
        public event EventHandler<ParseDateTimeEventArgs> ParseDateTimeValue;
    }

    public class RadRating : ItemsControl
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(double?), typeof(RadRating), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(RadRating), new PropertyMetadata(false));

        public double? Value
        {
            get => (double?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }
    }

    public class RadTreeView : TreeView
    {
    }

    public class RadTreeViewItem : TreeViewItem
    {
    }

    /// <summary>Finds elements up and down the visual tree.</summary>
    public static class ParentOfTypeExtensions
    {
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            for (var parent = element == null ? null : VisualTreeHelper.GetParent(element); parent != null; parent = VisualTreeHelper.GetParent(parent))
            {
                if (parent is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public static T GetVisualParent<T>(this DependencyObject element) where T : DependencyObject => element.ParentOfType<T>();
    }

    public static class ChildrenOfTypeExtensions
    {
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var count = element == null ? 0 : VisualTreeHelper.GetChildrenCount(element);
            for (var i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                if (child is T found)
                {
                    yield return found;
                }
                foreach (var descendant in child.ChildrenOfType<T>())
                {
                    yield return descendant;
                }
            }
        }
    }

    /// <summary>Localized strings of the controls; with no resources here, a key reads as itself.</summary>
    public class LocalizationManager
    {
        /// <summary>
        /// Gives back the key unchanged in every case, unlike Telerik's LocalizationManager, which
        /// looks the key up in the controls' localized resources.
        /// </summary>
        public static string GetString(string key) => key;
    }
}
