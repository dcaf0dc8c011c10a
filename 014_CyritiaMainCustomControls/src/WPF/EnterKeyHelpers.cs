/*
 * Attaching an ICommand through EnterKeyCommand makes a control run it when Enter is pressed with
 * no modifier keys. A non-null value subscribes the shared listener to PreviewKeyDown through a
 * weak event manager, and null unsubscribes it. Each key event then goes from ReceiveWeakEvent to
 * control_PreviewKeyDown, which first pushes any bound TextBox text to its source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;


namespace Cyritia.Main.CustomControls.WPF
{
    [CodeIsUsed]
    public class EnterKeyHelpers : IWeakEventListener
    {
        public static readonly DependencyProperty EnterKeyCommandProperty =
            DependencyProperty.RegisterAttached("EnterKeyCommand",
                typeof (ICommand),
                typeof (EnterKeyHelpers),
                new PropertyMetadata(null, OnEnterKeyCommandChanged));

        /// <summary>
        /// One listener shared by all controls, so add and remove calls match the same instance.
        /// </summary>
        private static readonly EnterKeyHelpers _handler = new EnterKeyHelpers();

        public static ICommand GetEnterKeyCommand(DependencyObject target)
        {
            return (ICommand) target.GetValue(EnterKeyCommandProperty);
        }

        public static void SetEnterKeyCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(EnterKeyCommandProperty, value);
        }

        private static void OnEnterKeyCommandChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue != null)
                    PreviewKeyDownWeakEventManager.AddListener(target, _handler);
                else
                    PreviewKeyDownWeakEventManager.RemoveListener(target, _handler);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        private static void control_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var control = sender as Control;
                if (control == null)
                    return;

                // Exact comparison, so Shift+Enter or Ctrl+Enter do nothing here.
                if (e.Key == Key.Return && Keyboard.Modifiers == ModifierKeys.None)
                {
                    // Pushes the current text into the bound source first, so the command sees
                    // what was typed even when the binding would otherwise update only on focus
                    // loss. Controls without a Text binding skip this step.
                    BindingExpression be = control.GetBindingExpression(TextBox.TextProperty);
                    if (be != null)
                        be.UpdateSource();

                    var command = GetEnterKeyCommand(control);
                    // The command always gets a null parameter. The key is marked handled only
                    // when the command actually runs, so a command that cannot execute lets Enter
                    // pass through to the control.
                    if (command != null && command.CanExecute(null))                    
                    {
                        command.Execute(null);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }


        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            // Non-key events are ignored; true is returned in every case.
            if (e is KeyEventArgs)
                control_PreviewKeyDown(sender, (KeyEventArgs) e);
            
            return true;
        }
    }
}
