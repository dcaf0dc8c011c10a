using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Searches of the visual tree used by the attached behaviours: up from an element (a hit-test
    /// result, an event's OriginalSource) or down into it.
    /// </summary>
    public static class VisualTreeHelperWrapper
    {
        /// <summary>
        /// The element itself or its nearest ancestor of type T; null when there is none. Content
        /// elements (a Run in a TextBlock) climb through their logical parent.
        /// </summary>
        public static T FindAncestor<T>(DependencyObject current) where T : DependencyObject
        {
            while (current != null)
            {
                if (current is T found)
                {
                    return found;
                }
                current = current is Visual || current is Visual3D ? VisualTreeHelper.GetParent(current) : current.GetParentObject();
            }
            return null;
        }

        /// <summary>The nearest visual ancestor of type T, not the child itself.</summary>
        public static T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
        {
            return child == null ? null : FindAncestor<T>(VisualTreeHelper.GetParent(child));
        }

        /// <summary>The first visual descendant of type T, depth first; null when there is none.</summary>
        public static T FindFirstChild<T>(DependencyObject parent) where T : DependencyObject
        {
            return FindVisualChild<T>(parent, _ => true);
        }

        /// <summary>The first visual descendant of type T that can take the focus.</summary>
        public static T FindFocusableVisualChild<T>(DependencyObject parent) where T : UIElement
        {
            return FindVisualChild<T>(parent, child => child.Focusable && child.IsEnabled && child.IsVisible);
        }

        private static T FindVisualChild<T>(DependencyObject parent, System.Func<T, bool> accept) where T : DependencyObject
        {
            int count = parent == null ? 0 : VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found && accept(found))
                {
                    return found;
                }
                var descendant = FindVisualChild(child, accept);
                if (descendant != null)
                {
                    return descendant;
                }
            }
            return null;
        }
    }
}
