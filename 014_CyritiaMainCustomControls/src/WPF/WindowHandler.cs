/*
 * Adds three attached properties for windows. DialogResult closes the window when set to true,
 * CurrentCursor copies its value onto the window's Cursor, and DragMove registers a shared
 * listener for left-button-down so pressing on the window drags it. Each change callback ignores
 * targets that are not a Window. Errors from closing, setting the cursor or dragging are logged
 * rather than thrown.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;


namespace Cyritia.Main.CustomControls.WPF
{
    [CodeIsUsed]
    public class WindowHandler : IWeakEventListener
    {
        /// <summary>
        /// One listener instance serves every window, and the handler acts on the event sender
        /// rather than on stored state.
        /// </summary>
        private static readonly WindowHandler _handler = new WindowHandler();

        /// <summary>
        /// The property is nullable, so a bound view model can hold null to mean no result yet.
        /// </summary>
        public static readonly DependencyProperty DialogResultProperty = DependencyProperty.RegisterAttached(
            "DialogResult",
            typeof(bool?),
            typeof(WindowHandler),
            new PropertyMetadata(null, DialogResultChanged));
        private static void DialogResultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var window = d as Window;
                if (window != null)
                {
                    var result = e.NewValue as bool?;
                    // Only true closes the window. False and null leave it open, and
                    // Window.DialogResult itself is never set.
                    if (result ?? false)
                    {
                        window.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        public static bool? GetDialogResult(DependencyObject d)
        {
            return (bool?)d.GetValue(DialogResultProperty);
        }
        public static void SetDialogResult(DependencyObject d, bool? value)
        {
            d.SetValue(DialogResultProperty, value);
        }

        /// <summary>
        /// The default is Cursors.None, but the callback runs only on changes, so a window keeps
        /// its own cursor until this property is set.
        /// </summary>
        public static readonly DependencyProperty CurrentCursorProperty = DependencyProperty.RegisterAttached(
            "CurrentCursor",
            typeof(Cursor),
            typeof(WindowHandler),
            new PropertyMetadata(Cursors.None, CurrentCursorChanged));
        private static void CurrentCursorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var window = d as Window;
                if (window != null)
                {
                    // A null value is passed straight through and clears the window's own cursor.
                    window.Cursor = (Cursor)e.NewValue;
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        public static Cursor GetCurrentCursor(DependencyObject d)
        {
            return (Cursor)d.GetValue(CurrentCursorProperty);
        }
        public static void SetCurrentCursor(DependencyObject d, Cursor value)
        {
            d.SetValue(CurrentCursorProperty, value);
        }

        public static readonly DependencyProperty DragMoveProperty = DependencyProperty.RegisterAttached(
            "DragMove",
            typeof(bool),
            typeof(WindowHandler),
            new PropertyMetadata(false, DragMoveChanged));
        private static void DragMoveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var window = d as Window;

            if (window != null)
            {
                // Listener is added when DragMove turns on and removed when it turns off.
                if ((bool)e.NewValue)
                    MouseLeftButtonDownWeakEventManager.AddListener(window, _handler);
                else
                    MouseLeftButtonDownWeakEventManager.RemoveListener(window, _handler);
            }
        }

        public static bool GetDragMove(DependencyObject d)
        {
            return (bool)d.GetValue(DragMoveProperty);
        }
        public static void SetDragMove(DependencyObject d, bool value)
        {
            d.SetValue(DragMoveProperty, value);
        }

        #region Event handling

        /// <summary>
        /// This is an instance method, reached through the shared _handler via ReceiveWeakEvent.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var window = sender as Window;

                // Window.DragMove throws InvalidOperationException when the left button is no
                // longer down, and that case ends in the catch below.
                window?.DragMove();
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        #endregion

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(MouseLeftButtonDownWeakEventManager))
            {
                Window_MouseLeftButtonDown(sender,
                    e as MouseButtonEventArgs);
            }

            // True is returned for every manager type, including ones other than
            // MouseLeftButtonDownWeakEventManager.
            return true;
        }
    }
}
