using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;


namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Extension helpers that walk both logical and visual trees, since either alone misses some
    /// elements.
    /// </summary>
    public static class TreeHelper
    {
        #region Find parent

        /// <summary>
        /// Climbs one parent at a time and returns the nearest ancestor of type T, excluding the
        /// child itself; null when the root is reached.
        /// </summary>
        public static T TryFindParent<T>(this DependencyObject child)
            where T : DependencyObject
        {
            DependencyObject parentObject = child.GetParentObject();

            if (parentObject == null)
            {
                return null;
            } 

            T parent = parentObject as T;
            if (parent != null)
            {
                return parent;
            } 

            return parentObject.TryFindParent<T>();
        }

        /// <summary>
        /// Prefers the logical parent and falls back to the visual parent, so elements inside
        /// templates, which have no logical parent, are still reachable.
        /// </summary>
        public static DependencyObject GetParentObject(this DependencyObject child)
        {
            if (child == null)
            {
                return null;
            }

            // ContentElement is not a Visual, so VisualTreeHelper.GetParent would throw for it;
            // this branch always returns before that call.
            var contentElement = child as ContentElement;
            if (contentElement != null)
            {
                DependencyObject parent = ContentOperations.GetParent(contentElement);

                if (parent != null)
                {
                    return parent;
                }

                var fce = contentElement as FrameworkContentElement;

                return fce?.Parent;
            }

            var frameworkElement = child as FrameworkElement;
            if (frameworkElement != null)
            {
                DependencyObject parent = frameworkElement.Parent;
                if (parent != null)
                {
                    return parent;
                }
            }

            return VisualTreeHelper.GetParent(child);
        }

        #endregion

        #region Find children

        /// <summary>
        /// Depth-first and lazy: each match is yielded before its own descendants, and nothing is
        /// walked until the sequence is enumerated.
        /// </summary>
        public static IEnumerable<T> FindChildren<T>(this DependencyObject source)
            where T : DependencyObject
        {
            if (source != null)
            {
                IEnumerable<DependencyObject> childs = source.GetChildObjects();

                foreach (DependencyObject child in childs)
                {
                    // Non-matching children are still descended into, so matches nested under
                    // other types are found.
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    } 

                    foreach (T descendant in child.FindChildren<T>())
                    {
                        yield return descendant;
                    } 
                }
            }
        }

        /// <summary>
        /// This method is an alternative to WPF's
        /// <see cref="VisualTreeHelper.GetChild"/> method, which also
        /// supports content elements. Do note, that for content elements,
        /// this method falls back to the logical tree of the element!
        /// </summary>
        /// <param name="parent">The item to be processed.</param>
        /// <returns>The submitted item's child elements, if available.</returns>
        public static IEnumerable<DependencyObject> GetChildObjects(this DependencyObject parent)
        {
            if (parent == null) 
            {
                yield break;
            }

            if (parent is ContentElement || parent is FrameworkElement)
            {
                // Use the logical tree for content / framework elements
                foreach (object obj in LogicalTreeHelper.GetChildren(parent))
                {
                    // Logical children may be plain objects such as strings; only dependency
                    // objects are yielded.
                    if (obj is DependencyObject)
                    {
                        yield return (DependencyObject)obj;
                    }
                }
            }
            else
            {
                // Use the visual tree per default
                int count = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < count; i++)
                {
                    yield return VisualTreeHelper.GetChild(parent, i);
                }
            }
        }

        #endregion

        #region Hit testing

        /// <summary>
        /// Finds the next element of the specified type on the position
        /// the hit test was pointed to. The function searches through the
        /// parent axes until an element of the specified type has been found
        /// or there is no further parent item.
        /// </summary>
        /// <typeparam name="T">Type of the desired element.</typeparam>
        /// <param name="reference">Reference control for the test.</param>
        /// <param name="point">Position to test for.</param>
        /// <returns>The first found element which matches the type or null.
        /// </returns>
        public static T TryFindFromPoint<T>(UIElement reference, Point point)
            where T : DependencyObject
        {
            // InputHitTest returns null when the point hits nothing that accepts input, giving a
            // null result.
            var element = reference.InputHitTest(point) as DependencyObject;

            if (element == null)
            {
                return null;
            }
            if (element is T)
            {
                return (T)element;
            }

            return TryFindParent<T>(element);
        }

        #endregion
    }
}
