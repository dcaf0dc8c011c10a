/*
 * Attached properties that add behaviour to WPF ComboBoxes. OpenWhenTyping registers the combo's
 * KeyDown with KeyDownWeakEventManager, using one shared listener, so that typing opens the closed
 * drop-down. For an editable combo, the text box's caret and selection are kept. SelectedValue is
 * a two-way attached property. Its first change binds the combo's own SelectedValue to it. Each
 * change also passes the value as an id to the ItemsSource's FilteredList and may re-apply the
 * selection later on the dispatcher. Errors are caught and sent to Util.LogError rather than
 * thrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Implements IWeakEventListener so that KeyDownWeakEventManager can deliver KeyDown events to
    /// the shared _handler through ReceiveWeakEvent.
    /// </summary>
    public class ComboBoxUtil : IWeakEventListener
    {
        #region IsInitialized dependency property

        // Using a DependencyProperty as the backing store for Initialized.  This enables animation, styling, binding, etc...
        static readonly DependencyProperty InitializedProperty = DependencyProperty.RegisterAttached("Initialized", typeof(bool), typeof(ComboBoxUtil), new PropertyMetadata(false));

        static bool GetInitialized(DependencyObject d)
        {
            return (bool)d.GetValue(InitializedProperty);
        }

        static void SetInitialized(DependencyObject d, bool value)
        {
            d.SetValue(InitializedProperty, value);
        }

        #endregion

        #region GroupItems dependency property

        // Using a DependencyProperty as the backing store for GroupItems.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty GroupItemsProperty = DependencyProperty.RegisterAttached("GroupItems", typeof(bool), typeof(ComboBoxUtil), new PropertyMetadata(false, OnGroupItemsPropertyChanged));

        public static bool GetGroupItems(DependencyObject d)
        {
            return (bool)d.GetValue(GroupItemsProperty);
        }

        public static void SetGroupItems(DependencyObject d, bool value)
        {
            d.SetValue(GroupItemsProperty, value);
        }

        static void OnGroupItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region OpenWhenTyping dependency property

        // Using a DependencyProperty as the backing store for OpenWhenTyping.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty OpenWhenTypingProperty = DependencyProperty.RegisterAttached("OpenWhenTyping", typeof(bool), typeof(ComboBoxUtil), new PropertyMetadata(false, OnOpenWhenTypingPropertyChanged));
        /// <summary>
        /// One listener instance serves every ComboBox with OpenWhenTyping set. It keeps no
        /// per-combo state; the event's sender tells which combo raised the key.
        /// </summary>
        static readonly ComboBoxUtil _handler = new ComboBoxUtil();

        public static bool GetOpenWhenTyping(DependencyObject d)
        {
            return (bool)d.GetValue(OpenWhenTypingProperty);
        }

        public static void SetOpenWhenTyping(DependencyObject d, bool value)
        {
            d.SetValue(OpenWhenTypingProperty, value);
        }

        /// <summary>
        /// Only a change to true is acted on, and only when the target is a ComboBox; other
        /// elements are ignored silently.
        /// </summary>
        static void OnOpenWhenTypingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue)
                {
                    var cbo = d as ComboBox;

                    if (cbo == null)
                        return;

                    KeyDownWeakEventManager.AddListener(cbo, _handler);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        static void cbo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter and Tab pass through, so they keep their normal commit and navigation
                // roles. Modifiers are checked as a whole: Shift+A opens the drop-down, but Ctrl+A
                // or Ctrl+Shift+A returns here, because neither value equals None or Shift alone.
                if (e.Key == Key.Return || e.Key == Key.Tab || (Keyboard.Modifiers != ModifierKeys.None && Keyboard.Modifiers != ModifierKeys.Shift)) return;

                var cbo = sender as ComboBox;

                if (cbo == null)
                    return;

                // Once the drop-down is open the key is simply left to the control; nothing here
                // runs again until it closes.
                if (!cbo.IsDropDownOpen)
                {
                    if (cbo.IsEditable)
                    {
                        // PART_EditableTextBox is the name WPF's ComboBox template gives its edit
                        // box. If a custom template lacks that part, the lookup yields null and
                        // nothing happens.
                        var txt = cbo.Template.FindName("PART_EditableTextBox", cbo) as TextBox;

                        if (txt != null)
                        {
                            // Cursor position and selection
                            var selectionStart = txt.SelectionStart;
                            var selectionLength = txt.SelectionLength;

                            // Opening the drop-down and refocusing can move the caret or selection
                            // in the text box. The values captured above are written back
                            // afterwards, so the character being typed lands where the user
                            // expects.
                            cbo.IsDropDownOpen = true;

                            // Focus goes back to the text box so that it, and not the opened
                            // popup, receives this key and the ones after it.
                            txt.Focus();

                            // Set old cursor position and selection
                            txt.SelectionStart = selectionStart;
                            txt.SelectionLength = selectionLength;
                        }
                    }
                    else
                    {
                        // A non-editable combo has no text box, so the combo itself is opened and
                        // focused to keep receiving keys.
                        cbo.IsDropDownOpen = true;
                        cbo.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        #endregion

        #region PropertyGroupDescription dependency property

        // Using a DependencyProperty as the backing store for PropertyGroupDescription.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PropertyGroupDescriptionProperty = DependencyProperty.RegisterAttached("PropertyGroupDescription", typeof(string), typeof(ComboBoxUtil), new PropertyMetadata("", OnPropertyGroupDescriptionPropertyChanged));

        public static string GetPropertyGroupDescription(DependencyObject d)
        {
            return (string)d.GetValue(PropertyGroupDescriptionProperty);
        }

        public static void SetPropertyGroupDescription(DependencyObject d, string value)
        {
            d.SetValue(PropertyGroupDescriptionProperty, value);
        }

        static void OnPropertyGroupDescriptionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region SelectedValue dependency property

        // Using a DependencyProperty as the backing store for SelectedValueInitialized.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SelectedValueInitializedProperty = DependencyProperty.RegisterAttached("SelectedValueInitialized", typeof(bool), typeof(ComboBoxUtil), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static bool GetSelectedValueInitialized(DependencyObject d)
        {
            return (bool)d.GetValue(SelectedValueInitializedProperty);
        }

        public static void SetSelectedValueInitialized(DependencyObject d, bool value)
        {
            d.SetValue(SelectedValueInitializedProperty, value);
        }

        // Using a DependencyProperty as the backing store for SelectedValue.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.RegisterAttached("SelectedValue", typeof(object), typeof(ComboBoxUtil), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedValuePropertyChanged));

        public static object GetSelectedValue(DependencyObject d)
        {
            return d.GetValue(SelectedValueProperty);
        }

        public static void SetSelectedValue(DependencyObject d, object value)
        {
            d.SetValue(SelectedValueProperty, value);
        }

        /// <summary>
        /// Binding setup runs first so the combo's SelectedValue already follows the attached value
        /// before the source list is told the new id.
        /// </summary>
        private static void OnSelectedValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            InitializeSelectedValue(d);

            RefilterActiveAndInactiveItems(d, e.NewValue);
        }

        /// <summary>
        /// Uses reflection: the ItemsSource must expose a public property named FilteredList whose
        /// value implements ISelectedId. Any other source shape leaves this as a no-op. Errors from
        /// the reflection step are swallowed by the inner catch; only failures outside it are
        /// logged.
        /// </summary>
        private static void RefilterActiveAndInactiveItems(DependencyObject d, object newValue)
        {
            ComboBox cbo;
            try
            {
                cbo = d as ComboBox;

                if (cbo == null)
                    return;

                try
                {
                    if (cbo.ItemsSource != null)
                    {
                        // refilter
                        var filteredListProperty = cbo.ItemsSource.GetType().GetProperty("FilteredList");

                        // Without a FilteredList property, the selected value is left entirely to
                        // the normal SelectedValue binding.
                        if (filteredListProperty != null)
                        {
                            var filteredList = filteredListProperty.GetValue(cbo.ItemsSource, null);

                            var filteredList2 = filteredList as ISelectedId;

                            if (filteredList2 != null)
                            {
                                // The id handed to the list is the new value converted through
                                // Util.IntegerOrZero, so non-integer values are not passed through
                                // as they are.
                                filteredList2.SelectdId = Util.IntegerOrZero(newValue);

                                if (filteredList2.InactiveItemLoaded)
                                {
                                    // When the list reports inactive items loaded, the selection
                                    // is re-applied at DataBind priority rather than immediately.
                                    // The deferred action then runs after pending binding work on
                                    // the dispatcher has been processed.
                                    cbo.Dispatcher.BeginInvoke(DispatcherPriority.DataBind,
                                                               new Action(() =>
                                                                          {
                                                                              try
                                                                              {
                                                                                  // This compares object references. Two separately
                                                                                  // boxed integers with the same value count as
                                                                                  // different, so the assignment can run even when the
                                                                                  // numbers match.
                                                                                  if (cbo.SelectedValue != newValue)
                                                                                  {
                                                                                      cbo.SelectedValue = newValue;
                                                                                  }
                                                                              }
                                                                              catch (Exception ex)
                                                                              {
                                                                                  Util.LogError(ex);
                                                                              }
                                                                          }));
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on every SelectedValue change, but the SelectedValueInitialized flag limits the
        /// binding setup to once per combo.
        /// </summary>
        private static void InitializeSelectedValue(DependencyObject d)
        {
            try
            {
                var cbo = d as ComboBox;

                if (cbo == null) return;

                if (GetSelectedValueInitialized(d)) return;

                // The flag is set before SetBinding. Any change notification raised while the
                // binding attaches therefore returns early instead of binding a second time.
                SetSelectedValueInitialized(cbo, true);

                // The source is the combo itself and the path is the attached property. The
                // control's own SelectedValue and the attached SelectedValue therefore mirror each
                // other in both directions. With the PropertyChanged trigger, a user's pick
                // reaches the attached property, and through its default two-way binding the bound
                // data, at once.
                var binding = new Binding
                {
                    Source = cbo,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    Mode = BindingMode.TwoWay,
                    Path = new PropertyPath(SelectedValueProperty)
                };

                cbo.SetBinding(Selector.SelectedValueProperty, binding);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Only KeyDownWeakEventManager events are forwarded. True is returned for every manager
        /// type, because WPF expects a registered listener to report the event as handled.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(KeyDownWeakEventManager))
            {
                // If the arguments are not KeyEventArgs, null is passed on. Reading e.Key then
                // throws, and cbo_KeyDown catches and logs that error.
                cbo_KeyDown(sender, e as KeyEventArgs);
            }

            return true;
        }
    }
}
