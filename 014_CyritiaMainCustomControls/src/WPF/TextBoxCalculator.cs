/*
 * Turns a TextBox into a small calculator. Setting Enabled to true registers one shared listener
 * for the box's key-down, got-focus and lost-focus events through the weak event managers.
 * ReceiveWeakEvent then routes each event to the matching static handler. Focusing an empty box
 * seeds it with "=". Pressing Enter or leaving the box hands any text that starts with "=" to
 * InfixConverter, and the result replaces the text. Errors raised during focus handling or
 * evaluation are logged rather than propagated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;


namespace Cyritia.Main.CustomControls.WPF
{
    public class TextBoxCalculator : IWeakEventListener
    {
        /// <summary>
        /// A single listener instance is shared by every enabled text box. The handlers find their
        /// box through the event sender, so this instance holds no per-box state.
        /// </summary>
        private static readonly TextBoxCalculator _handler = new TextBoxCalculator();

        #region Attached properties

        /// <summary>
        /// The default is false, and OnEnabled runs only when the value changes, so a box left at
        /// the default never gets listeners.
        /// </summary>
        public static readonly DependencyProperty EnabledProperty = DependencyProperty.RegisterAttached(
            "Enabled",
            typeof(bool),
            typeof(TextBoxCalculator),
            new UIPropertyMetadata(false, OnEnabled));

        public static bool GetEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(EnabledProperty);
        }
        public static void SetEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(EnabledProperty, value);
        }

        /// <summary>
        /// There is no change callback. The value is read fresh on each evaluation, so changing it
        /// affects only the next evaluation.
        /// </summary>
        public static readonly DependencyProperty AllowNegativeValuesProperty = DependencyProperty.RegisterAttached(
            "AllowNegativeValues",
            typeof(bool),
            typeof(TextBoxCalculator),
            new UIPropertyMetadata(false));

        public static bool GetAllowNegativeValues(DependencyObject obj)
        {
            return (bool)obj.GetValue(AllowNegativeValuesProperty);
        }
        public static void SetAllowNegativeValues(DependencyObject obj, bool value)
        {
            obj.SetValue(AllowNegativeValuesProperty, value);
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Anything other than a TextBox is ignored. True adds all three listeners and false
        /// removes all three, so the three registrations always change together.
        /// </summary>
        private static void OnEnabled(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            } 

            if ((bool)e.NewValue)
            {
                PreviewKeyDownWeakEventManager.AddListener(textBox, _handler);
                GotFocusWeakEventManager.AddListener(textBox, _handler);
                LostFocusWeakEventManager.AddListener(textBox, _handler);
            }
            else
            {
                PreviewKeyDownWeakEventManager.RemoveListener(textBox, _handler);
                GotFocusWeakEventManager.RemoveListener(textBox, _handler);
                LostFocusWeakEventManager.RemoveListener(textBox, _handler);
            }
        }

        private static void textBox_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                var textBox = sender as TextBox;
                if (textBox == null)
                {
                    return;
                }

                // Only a completely empty box is seeded. Existing text, even a plain number, is
                // left alone and is not evaluated later unless it already starts with "=".
                if (textBox.Text == string.Empty)
                {
                    textBox.Text += "=";
                    // Putting the caret after the "=" lets typing continue the expression instead
                    // of inserting before it.
                    textBox.CaretIndex = textBox.Text.Length;
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        private static void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            EvaluateExpression(sender,
                e);
        }

        private static void textBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // In WPF Key.Enter and Key.Return are the same value, so both tests match the same
            // key. The event is not marked handled, so the key press keeps routing.
            if (e.Key == Key.Enter ||
                e.Key == Key.Return)
            {
                EvaluateExpression(sender,
                    e);
            }
        }

        private static void EvaluateExpression(object sender, RoutedEventArgs e)
        {
            try
            {
                // A sender that is not a TextBox raises InvalidCastException here, which the catch
                // below logs.
                EvaluateExpression((TextBox)sender);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// This overload has no try/catch, so when it is called directly, exceptions from the
        /// converter reach the caller.
        /// </summary>
        public static void EvaluateExpression(TextBox textBox)
        {
            // Text without the leading "=" is left untouched. For example, "12+3" stays as typed,
            // while "=12+3" goes to the converter.
            if (!textBox.Text.StartsWith("="))
            {
                return;
            }

            var infixConverter = new InfixConverter();
            // The converter parameter carries this box's AllowNegativeValues flag, and whatever it
            // returns is turned into text with ToString.
            textBox.Text = infixConverter.Convert(textBox.Text, typeof(string), GetAllowNegativeValues(textBox), null).ToString();
            textBox.CaretIndex = textBox.Text.Length;
        }

        #endregion

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof (PreviewKeyDownWeakEventManager))
            {
                textBox_PreviewKeyDown(sender,
                    e as KeyEventArgs);
            }
            else if (managerType == typeof(GotFocusWeakEventManager))
            {
                textBox_GotFocus(sender,
                    e as RoutedEventArgs);
            }
            else if (managerType == typeof(LostFocusWeakEventManager))
            {
                textBox_LostFocus(sender,
                    e as RoutedEventArgs);
            }

            // True is returned for every manager type, including ones that are not dispatched
            // above.
            return true;
        }

    }
}
