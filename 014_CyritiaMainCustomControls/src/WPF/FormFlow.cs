using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Form flow of the WPF screens: attached flags that mark the fields a form flow stops at
    /// (mandatory, major stops, multi-line fields) and the focusing of such a field, selecting the
    /// tab pages that hold it first.
    /// </summary>
    public static class FormFlow
    {
        /// <summary>
        /// Set when focus is moved in code, so the key event that caused the move is not handled a
        /// second time; the next key handler clears it.
        /// </summary>
        public static bool IgnoreNextKeyEvent { get; set; }

        public static readonly DependencyProperty FormFlowComponentProperty =
            DependencyProperty.RegisterAttached("FormFlowComponent", typeof(bool?), typeof(FormFlow), new PropertyMetadata(null));

        public static readonly DependencyProperty MandatoryProperty =
            DependencyProperty.RegisterAttached("Mandatory", typeof(bool), typeof(FormFlow), new PropertyMetadata(false));

        public static readonly DependencyProperty MajorStopProperty =
            DependencyProperty.RegisterAttached("MajorStop", typeof(bool), typeof(FormFlow), new PropertyMetadata(false));

        public static readonly DependencyProperty ExitContextMajorStopProperty =
            DependencyProperty.RegisterAttached("ExitContextMajorStop", typeof(bool), typeof(FormFlow), new PropertyMetadata(false));

        public static readonly DependencyProperty MultiLineProperty =
            DependencyProperty.RegisterAttached("MultiLine", typeof(bool), typeof(FormFlow), new PropertyMetadata(false));

        /// <summary>True while the field was left through its context (a pick confirmed), not by a key.</summary>
        public static readonly DependencyProperty ExitContextProperty =
            DependencyProperty.RegisterAttached("ExitContext", typeof(bool), typeof(FormFlow), new PropertyMetadata(false));

        public static bool? GetFormFlowComponent(DependencyObject d) => (bool?)d.GetValue(FormFlowComponentProperty);
        public static void SetFormFlowComponent(DependencyObject d, bool? value) => d.SetValue(FormFlowComponentProperty, value);
        public static bool GetMandatory(DependencyObject d) => (bool)d.GetValue(MandatoryProperty);
        public static void SetMandatory(DependencyObject d, bool value) => d.SetValue(MandatoryProperty, value);
        public static bool GetMajorStop(DependencyObject d) => (bool)d.GetValue(MajorStopProperty);
        public static void SetMajorStop(DependencyObject d, bool value) => d.SetValue(MajorStopProperty, value);
        public static bool GetExitContextMajorStop(DependencyObject d) => (bool)d.GetValue(ExitContextMajorStopProperty);
        public static void SetExitContextMajorStop(DependencyObject d, bool value) => d.SetValue(ExitContextMajorStopProperty, value);
        public static bool GetMultiLine(DependencyObject d) => (bool)d.GetValue(MultiLineProperty);
        public static void SetMultiLine(DependencyObject d, bool value) => d.SetValue(MultiLineProperty, value);
        public static bool GetExitContext(DependencyObject d) => (bool)d.GetValue(ExitContextProperty);
        public static void SetExitContext(DependencyObject d, bool value) => d.SetValue(ExitContextProperty, value);

        /// <summary>
        /// Selects every tab page between the element and the window that is not selected yet, so
        /// the element can be shown; true when a page was changed.
        /// </summary>
        public static bool SetTabs(DependencyObject element)
        {
            bool changed = false;
            for (var tabItem = VisualTreeHelperWrapper.FindAncestor<TabItem>(element.GetParentObject()); tabItem != null;
                 tabItem = VisualTreeHelperWrapper.FindAncestor<TabItem>(tabItem.GetParentObject()))
            {
                if (!tabItem.IsSelected)
                {
                    tabItem.IsSelected = true;
                    changed = true;
                }
            }
            return changed;
        }

        /// <summary>Focuses the field a FocusTool stored for a tab page, with its flags.</summary>
        public static bool SetFocus(FocusTool.FocusInformation focusInformation)
        {
            return SetFocus(focusInformation.Element, focusInformation.ExitContextMajorStop, focusInformation.SuppressNextKeyPress, true);
        }

        /// <summary>
        /// Focuses the element (selecting its tab pages first when setTabs is set); exitContextMajorStop
        /// marks it as left through its context, suppressNextKeyPress skips the next key event.
        /// True when the element took the keyboard focus.
        /// </summary>
        public static bool SetFocus(DependencyObject element, bool exitContextMajorStop, bool suppressNextKeyPress, bool setTabs)
        {
            if (!(element is IInputElement input))
            {
                return false;
            }
            if (setTabs)
            {
                SetTabs(element);
            }
            SetExitContext(element, exitContextMajorStop);
            IgnoreNextKeyEvent = suppressNextKeyPress;
            return Keyboard.Focus(input) == input;
        }
    }
}
