/*
 * Applies one margin to the children of a Panel or ContentControl marked with ApplyMargin. Setting
 * ApplyMargin to true subscribes a shared listener to the container's Loaded event through a weak
 * event manager. On Loaded, the container's Margin attached property is copied onto each child
 * FrameworkElement whose own Margin was not set locally. Children are visited only when Loaded is
 * raised.
 */
using Cyritia.Main.Utility;
using System;
using System.Windows.Controls;
using System.Windows;
using Cyritia.Main.CustomControls.WeakEventManagers;

namespace Cyritia.Main.CustomControls.WPF
{
    public class MarginSetter : IWeakEventListener
    {
        /// <summary>
        /// Defaults to a zero margin on all sides.
        /// </summary>
        public static readonly DependencyProperty MarginProperty =
            DependencyProperty.RegisterAttached("Margin", typeof(Thickness), typeof(MarginSetter), new UIPropertyMetadata(new Thickness(0), MarginChangedCallback));

        /// <summary>
        /// Gets the margin.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public static Thickness GetMargin(DependencyObject obj)
        {
            return (Thickness)obj.GetValue(MarginProperty);
        }

        /// <summary>
        /// Sets the margin.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="value">The margin.</param>
        public static void SetMargin(DependencyObject obj, Thickness value)
        {
            obj.SetValue(MarginProperty, value);
        }

        public static void MarginChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        public static readonly DependencyProperty ApplyMarginProperty =
            DependencyProperty.RegisterAttached("ApplyMargin", typeof(bool), typeof(MarginSetter), new UIPropertyMetadata(false, ApplyMarginChangedCallback));

        private static readonly MarginSetter _handler = new MarginSetter();

        public static bool GetApplyMargin(DependencyObject obj)
        {
            return (bool)obj.GetValue(ApplyMarginProperty);
        }

        public static void SetApplyMargin(DependencyObject obj, bool value)
        {
            obj.SetValue(ApplyMarginProperty, value);
        }

        public static void ApplyMarginChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                // Setting false removes the listener, so later Loaded events are no longer
                // received.
                LoadedWeakEventManager.AddListener(sender, _handler);
            }
            else { LoadedWeakEventManager.RemoveListener(sender, _handler); }
        }

        private static void panel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The flag is read again at Loaded time, so only its current value counts.
                if (!GetApplyMargin(sender as DependencyObject))
                {
                    return;
                }

                // Panels give their direct Children. ContentControls are handled below through
                // TreeHelper.GetChildObjects.
                var p = sender as Panel;
                if (p != null)
                {
                    foreach (var ch in p.Children)
                    {
                        SetMargin(ch, p);
                    }
                    return;
                }


                var cc = sender as ContentControl;
                if (cc == null)
                {
                    return;
                }
                foreach (var ch in cc != null ? TreeHelper.GetChildObjects(cc) : null)
                {
                    SetMargin(ch, cc);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// A margin set locally on the child, such as a Margin attribute in XAML, is kept. Margins
        /// coming from a style, template or default are overwritten with the container's Margin.
        /// </summary>
        private static void SetMargin(object child, object parent)
        {
            try
            {
                var fe = child as FrameworkElement;
                var depObj = parent as DependencyObject;
                if (fe == null || depObj == null)
                {
                    return;
                }

                // Example: a container with Margin 5 and two TextBlocks, one with Margin="0" set
                // locally and one without. The first keeps 0 and the second gets 5.
                if (DependencyPropertyHelper.GetValueSource(fe, FrameworkElement.MarginProperty).BaseValueSource !=
                    BaseValueSource.Local)
                {
                    fe.Margin = GetMargin(depObj);
                }
                else { fe.Margin = fe.Margin; }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(LoadedWeakEventManager))
            {
                panel_Loaded(sender, e as RoutedEventArgs);
            }
         
            return true;
        }
    }
}
