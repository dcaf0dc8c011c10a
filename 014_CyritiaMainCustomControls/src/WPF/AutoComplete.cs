/*
 * Attached properties that turn on auto-complete for a WPF TextBox and route its keyboard and
 * focus events to a per-box AutoCompleteFunctionality. Setting AutoCompleteProvider for the first
 * time creates that functionality, stores it in the AutoCompleteFunctions property and registers
 * one shared static listener with five weak event managers. Each event arrives in
 * ReceiveWeakEvent, which dispatches by manager type to a static handler. That handler looks the
 * functionality up on the sender and forwards the event. Replacing or clearing the provider stops
 * any running search instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cyritia.Main.CustomControls.WeakEventManagers;
using System.Windows.Documents;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.WPF
{
    public class AutoComplete : IWeakEventListener
    {
        #region MinSearchLength Property
        /// <summary>
        /// Its change callback is empty, so setting this property triggers no work in this class.
        /// </summary>
        public static readonly DependencyProperty MinSearchLengthProperty =
            DependencyProperty.RegisterAttached("MinSearchLength", typeof(int?), typeof(AutoComplete),  new PropertyMetadata(null, OnMinSearchLengthPropertyChanged));

        public static int? GetMinSearchLength(DependencyObject d)
        {
            return (int?)d.GetValue(MinSearchLengthProperty);
        }

        public static void SetMinSearchLength(DependencyObject d, int? value)
        {
            d.SetValue(MinSearchLengthProperty, value);
        }

        private static void OnMinSearchLengthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
        #endregion


        #region AutoCompleteFunctions Property
        /// <summary>
        /// Holds the AutoCompleteFunctionality created for a box when its provider is first set;
        /// every event handler here reads the box's instance from this property.
        /// </summary>
        public static readonly DependencyProperty AutoCompleteFunctionsProperty =
            DependencyProperty.RegisterAttached("AutoCompleteFunctions", typeof(AutoCompleteFunctionality), typeof(AutoComplete), new PropertyMetadata(null, OnAutoCompleteFunctionsPropertyChanged));

        public static AutoCompleteFunctionality GetAutoCompleteFunctions(DependencyObject d)
        {
            return (AutoCompleteFunctionality)d.GetValue(AutoCompleteFunctionsProperty);
        }

        public static void SetAutoCompleteFunctions(DependencyObject d, AutoCompleteFunctionality value)
        {
            d.SetValue(AutoCompleteFunctionsProperty, value);
        }

        private static void OnAutoCompleteFunctionsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
        #endregion


        #region AutoCompleteProvider Property

        public static readonly DependencyProperty AutoCompleteProviderProperty =
            DependencyProperty.RegisterAttached("AutoCompleteProvider", typeof(AutoCompleteProviderBase), typeof(AutoComplete), new PropertyMetadata(null, OnAutoCompleteProviderPropertyChanged));

        public static AutoCompleteProviderBase GetAutoCompleteProvider(DependencyObject d)
        {
            return (AutoCompleteProviderBase)d.GetValue(AutoCompleteProviderProperty);
        }

        public static void SetAutoCompleteProvider(DependencyObject d, AutoCompleteProviderBase value)
        {
            d.SetValue(AutoCompleteProviderProperty, value);
        }

        /// <summary>
        /// Only the move from no provider to a provider builds the functionality and subscribes the
        /// events. Any change from an existing provider, including to null, just stops the search
        /// on the existing functionality and leaves the subscriptions in place. Targets that are
        /// not a TextBox are ignored. Exceptions are logged and not rethrown, so a failed setup
        /// leaves the property value set but without auto-complete behaviour.
        /// </summary>
        private static void OnAutoCompleteProviderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.OldValue != null)
                {
                    AutoCompleteFunctionality f = AutoComplete.GetAutoCompleteFunctions(d);
                    if (f != null)
                    {
                        f.StopSearch();
                    }
                }
                else
                {
                    TextBox t = d as TextBox;
                    if (t == null)
                    {
                        return;
                    }
                    AutoComplete.SetAutoCompleteFunctions(t, new AutoCompleteFunctionality(t));
                    // ContinuePastCommand is read once here; its own change callback is empty, so
                    // a later change to it does not reach this functionality.
                    AutoComplete.GetAutoCompleteFunctions(t).ContinuePastCommand = AutoComplete.GetContinuePastCommand(t);

                    // Removing before adding keeps one registration per manager when the provider
                    // goes from null to a value again on the same box.
                    PreviewKeyDownWeakEventManager.RemoveListener(d, _handler);
                    PreviewKeyUpWeakEventManager.RemoveListener(d, _handler);
                    KeyUpWeakEventManager.RemoveListener(d, _handler);
                    GotKeyboardFocusWeakEventManager.RemoveListener(d, _handler);
                    LostKeyboardFocusWeakEventManager.RemoveListener(d, _handler);

                    PreviewKeyDownWeakEventManager.AddListener(d, _handler);
                    PreviewKeyUpWeakEventManager.AddListener(d, _handler);
                    KeyUpWeakEventManager.AddListener(d, _handler);
                    GotKeyboardFocusWeakEventManager.AddListener(d, _handler);
                    LostKeyboardFocusWeakEventManager.AddListener(d, _handler);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        #endregion


        #region Internal Properties
        /// <summary>
        /// The single listener passed to every weak event manager; the handlers are static and tell
        /// boxes apart only by sender.
        /// </summary>
        private static readonly AutoComplete _handler = new AutoComplete();

        public static readonly DependencyProperty AutoCompleteInProgressProperty =
            DependencyProperty.RegisterAttached("AutoCompleteInProgress", typeof(bool), typeof(FormFlow), new PropertyMetadata(false));

        public static bool GetAutoCompleteInProgress(DependencyObject d)
        {
            return (bool)d.GetValue(AutoCompleteInProgressProperty);
        }

        public static void SetAutoCompleteInProgress(DependencyObject d, bool value)
        {
            d.SetValue(AutoCompleteInProgressProperty, value);
        }

        /// <summary>
        /// Read only when Return is pressed, in t_PreviewKeyDown, and passed to the functionality;
        /// for every other key the functionality receives null.
        /// </summary>
        public static readonly DependencyProperty EnterKeyCommandProperty =
    DependencyProperty.RegisterAttached("EnterKeyCommand", typeof(ICommand), typeof(AutoComplete), new PropertyMetadata(null));

        public static ICommand GetEnterKeyCommand(DependencyObject target)
        {
            return (ICommand)target.GetValue(EnterKeyCommandProperty);
        }

        public static void SetEnterKeyCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(EnterKeyCommandProperty, value);
        }

        #endregion


        #region SearchOnFocus Property
        public static readonly DependencyProperty SearchOnFocusProperty =
            DependencyProperty.RegisterAttached("SearchOnFocus", typeof(bool), typeof(FormFlow), new PropertyMetadata(false));

        public static bool GetSearchOnFocus(DependencyObject d)
        {
            return (bool)d.GetValue(SearchOnFocusProperty);
        }

        public static void SetSearchOnFocus(DependencyObject d, bool value)
        {
            d.SetValue(SearchOnFocusProperty, value);
        }
        #endregion


        #region ContinuePastCommand Property
        public static readonly DependencyProperty ContinuePastCommandProperty =
            DependencyProperty.RegisterAttached("ContinuePastCommand", typeof(bool), typeof(AutoComplete), new PropertyMetadata(false, OnContinuePastCommandPropertyChanged));

        public static bool GetContinuePastCommand(DependencyObject d)
        {
            return (bool)d.GetValue(ContinuePastCommandProperty);
        }

        public static void SetContinuePastCommand(DependencyObject d, bool value)
        {
            d.SetValue(ContinuePastCommandProperty, value);
        }

        private static void OnContinuePastCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion


        /// <summary>
        /// The key and focus handlers share one shape: look the functionality up on the sender and
        /// forward the event, doing nothing when the sender has none.
        /// </summary>
        static void t_KeyUp(object sender, KeyEventArgs e)
        {
            AutoCompleteFunctionality f = AutoComplete.GetAutoCompleteFunctions(sender as DependencyObject);
            if (f != null)
            {
                f.HandleOnKeyUp(e);
            }
        }

        static void t_PreviewKeyUp(object sender, KeyEventArgs e)
        {

            AutoCompleteFunctionality f = AutoComplete.GetAutoCompleteFunctions(sender as DependencyObject);
            if (f != null)
            {
                f.HandleOnPreviewKeyUp(e);
            }
        }

        /// <summary>
        /// The Return check comes first, so the command is looked up only for Enter; the
        /// functionality still gets every key, with a null command for the rest.
        /// </summary>
        static void t_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            AutoCompleteFunctionality f = AutoComplete.GetAutoCompleteFunctions(sender as DependencyObject);
            ICommand enterCmd = null;
            if  (e.Key == Key.Return)
            {
                enterCmd = AutoComplete.GetEnterKeyCommand(sender as DependencyObject);
            }
            if (f != null)
            {
                f.HandlePreviewKeyDown(e, enterCmd);
            }
        }

        private static void t_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            AutoCompleteFunctionality f = AutoComplete.GetAutoCompleteFunctions(sender as DependencyObject);
            if (f != null)
            {
                f.HandleOnGotFocus(e);
            }
        }

        /// <summary>
        /// Walks the visual parents, starting with d itself, and returns the nearest attached
        /// functionality, or null once it passes the top of the tree.
        /// </summary>
        private static AutoCompleteFunctionality FindAutoCompleteFunctionalityInParentTree(DependencyObject d)
        {
            AutoCompleteFunctionality f = null;
            while (d != null)
            {
                f = AutoComplete.GetAutoCompleteFunctions(d);
                if (f != null)
                {
                    return f;
                }
                d = VisualTreeHelper.GetParent(d);
            }
            return f;
        }
        /// <summary>
        /// Lost focus is ignored when the new focus lies inside the functionality's
        /// SearchResultListView or under a Hyperlink, so clicking a result does not count as
        /// leaving the box. Example: focus moves to an item inside the result list; the walk
        /// reaches SearchResultListView and stops, d equals it, and HandleOnLostFocus is skipped.
        /// When focus moves to an unrelated button, the walk runs out past the root with d null,
        /// and the loss is handled.
        /// </summary>
        private static void t_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            AutoCompleteFunctionality f = FindAutoCompleteFunctionalityInParentTree(sender as DependencyObject);
            if (f == null)
            {
                return;
            }
            DependencyObject d = e.NewFocus as DependencyObject;
            while (d != null && d != f.SearchResultListView)
            {
                // The Hyperlink test comes before GetParent, which accepts only Visual or Visual3D
                // elements, and a Hyperlink is neither.
                if (d is Hyperlink)
                {
                    return;
                }
                d = VisualTreeHelper.GetParent(d);
            }
            if (d != f.SearchResultListView)
            {
                f.HandleOnLostFocus(e);
            }
        }

        /// <summary>
        /// Dispatches by the manager type that delivered the event, casting the args with as to the
        /// type each handler expects. It returns true for every manager type, including ones not
        /// listed, so each delivery is reported as handled.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(PreviewKeyDownWeakEventManager))
            {
                t_PreviewKeyDown(sender, e as KeyEventArgs);
                return true;
            }
            else if (managerType == typeof(PreviewKeyUpWeakEventManager))
            {
                t_PreviewKeyUp(sender, e as KeyEventArgs);
                return true;
            }
            else if (managerType == typeof(KeyUpWeakEventManager))
            {
                t_KeyUp(sender, e as KeyEventArgs);
                return true;
            }
            else if (managerType == typeof(GotKeyboardFocusWeakEventManager))
            {
                t_GotKeyboardFocus(sender, e as KeyboardFocusChangedEventArgs);
                return true;
            }
            else if (managerType == typeof(LostKeyboardFocusWeakEventManager))
            {
                t_LostKeyboardFocus(sender, e as KeyboardFocusChangedEventArgs);
                return true;
            }
            return true;
        }


    }
}
