/*
 * Hands bound collections to WPF with cross-thread collection synchronization enabled. Convert
 * checks the value's type by reflection. A ListCollectionViewSafe<T> goes to
 * HandleListCollectionViewSafe, which registers the underlying ObservableCollectionEx<T> with its
 * Lock and builds one ListCollectionViewTarget<T>. It copies filter, sort, grouping and
 * live-shaping settings onto that view and reapplies them when the source raises MessageSignal. An
 * ObservableCollectionEx<T> is only registered and returned. The BindingDone flag and the cached
 * LCVObject make each step happen once per object, and any other value or any failure returns the
 * input unchanged.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using System.Reflection;
using System.Collections;

using Cyritia.Main.Common;

namespace Cyritia.Main.CustomControls.Converters
{
    public class ObservableCollectionToSafeCollection : IValueConverter {
        /// <summary>
        /// Walks toCheck and its base types up to object, comparing each generic type's open
        /// definition, or the non-generic type itself, with generic. Example: with generic =
        /// List&lt;&gt; and class Foo : List&lt;int&gt;, Foo does not match, but its base
        /// List&lt;int&gt; reduces to List&lt;&gt; and the result is true.
        /// </summary>
        public static bool IsSubclassOfRawGeneric(Type generic, Type toCheck) {
            while (toCheck != null && toCheck != typeof(object)) {
                var cur = toCheck.IsGenericType ? toCheck.GetGenericTypeDefinition() : toCheck;
                if (generic == cur) {
                    return true;
                }
                toCheck = toCheck.BaseType;
            }
            return false;
        }

        // Convert from ListCollectionViewSafe to ListCollectionView
        // Converting from ObservableCollectionEx (to IEnumerable) gives a warning so lets do that ourselves
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Every failure in this block, including the throws just below and the reflection
            // calls, lands in the catch, which returns the original value.
            try {
                if (value == null) {
                    return value;
                }
                // Only the exact ListCollectionView type matches here; derived views such as
                // ListCollectionViewTarget<T> go on to the checks below.
                if (value.GetType() == typeof(ListCollectionView)) {
                    throw new Exception("The horror! You used a ListCollectionView!!! Use ListCollectionViewSafe<> instead");
                }
                // Only the exact open definition ObservableCollection<> matches, so a type with
                // another generic definition, such as ObservableCollectionEx<>, is not stopped
                // here.
                if (value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(System.Collections.ObjectModel.ObservableCollection<>)) {
                    throw new Exception("The horror! You used a ListCollectionView!!! Use ListCollectionViewSafe<> instead");
                }
                // Matches when the value's open definition is ListCollectionViewSafe<> or derives
                // from it.
                if (value.GetType().IsGenericType && IsSubclassOfRawGeneric(typeof(ListCollectionViewSafe<>).GetGenericTypeDefinition(), value.GetType().GetGenericTypeDefinition())) {
                    // The handler is looked up by name among public methods, so renaming it or
                    // making it non-public leaves mi null and the call fails into the catch.
                    MethodInfo mi = this.GetType().GetMethod("HandleListCollectionViewSafe");
                    // The value's first type argument closes the handler; a
                    // ListCollectionViewSafe<string> runs HandleListCollectionViewSafe<string>.
                    Type valueType = value.GetType().GetGenericArguments()[0];
                    return mi.MakeGenericMethod(new Type[] { valueType }).Invoke(this, new object[] { value });
                }

                if (value.GetType().IsGenericType && IsSubclassOfRawGeneric(typeof(ObservableCollectionEx<>).GetGenericTypeDefinition(), value.GetType().GetGenericTypeDefinition())) {
                    MethodInfo mi = this.GetType().GetMethod("HandleObservableCollectionEx");
                    Type valueType = value.GetType().GetGenericArguments()[0];
                    return mi.MakeGenericMethod(new Type[] { valueType }).Invoke(this, new object[] { value });

                }

            } catch (Exception) {
                return value;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return value;
        }


        /// <summary>
        /// Builds or reuses the single view for a source. Because the view is cached in LCVObject,
        /// later conversions of the same source return it without creating a second view or
        /// subscribing MessageSignal again.
        /// </summary>
        public ListCollectionView HandleListCollectionViewSafe<T>(ListCollectionViewSafe<T> source) {
            ObservableCollectionEx<T> collection = source.SourceCollection;
            if (collection != null) {
                // BindingDone limits registration to once per collection, whichever handler sees
                // it first. Code that changes the collection has to lock the same Lock object for
                // WPF's synchronized access to hold.
                if (!collection.BindingDone) {
                    BindingOperations.EnableCollectionSynchronization(collection, collection.Lock);
                    collection.BindingDone = true;
                }
            }


            // An existing view ends the method here, before any setting is copied or handler
            // attached.
            if (source.LCVObject != null) {
                return source.LCVObject as ListCollectionView;
            }
            ListCollectionViewTarget<T> lcv = new ListCollectionViewTarget<T>(source.SourceCollection);
            lcv.ListCollectionViewSafe = source;
            source.LCVObject = lcv;

            // CustomSort is set before SortDescriptions because WPF's view clears its
            // SortDescriptions whenever CustomSort is assigned.
            this.UpdateFilter(lcv, source);
            this.UpdateCustomSort(lcv, source);
            this.UpdateCulture(lcv, source);

            this.UpdateSortDescriptions(lcv, source);
            this.UpdateGroupDescriptions(lcv, source);
            this.UpdateLiveSortingProperties(lcv, source);
            this.UpdateLiveFilteringProperties(lcv, source);

            // Each message reapplies one setting from the source onto the captured view; unlisted
            // messages are ignored.
            source.MessageSignal += (o, e) => {
                var message = e.Message;
                switch (message) {
                    case ListCollectionViewSafeMessageEventArgs.Messages.Refresh: {
                            // Every message goes through InvokeIfNeeded at DataBind priority,
                            // since a message can arrive on a worker thread.
                            Utils.ClientUtil.InvokeIfNeeded(() => { lcv.Refresh(); }, DispatcherPriority.DataBind);
                            break;
                        }
                    case ListCollectionViewSafeMessageEventArgs.Messages.UpdateCustomSort: {
                            Utils.ClientUtil.InvokeIfNeeded(() => { UpdateCustomSort(lcv, source); }, DispatcherPriority.DataBind);
                            break;
                        }
                    case ListCollectionViewSafeMessageEventArgs.Messages.UpdateCulture: {
                            Utils.ClientUtil.InvokeIfNeeded(() => { UpdateCulture(lcv, source); }, DispatcherPriority.DataBind);
                            break;
                        }
                    case ListCollectionViewSafeMessageEventArgs.Messages.UpdateFilter: {
                            Utils.ClientUtil.InvokeIfNeeded(() => { UpdateFilter(lcv, source); }, DispatcherPriority.DataBind);
                            break;
                        }
                    case ListCollectionViewSafeMessageEventArgs.Messages.UpdateSortDescriptions: {
                            Utils.ClientUtil.InvokeIfNeeded(() => { UpdateSortDescriptions(lcv, source); }, DispatcherPriority.DataBind);
                            break;
                        }
                    case ListCollectionViewSafeMessageEventArgs.Messages.UpdateGroupDescriptions: {
                            Utils.ClientUtil.InvokeIfNeeded(() => { UpdateGroupDescriptions(lcv, source); }, DispatcherPriority.DataBind);
                            break;
                        }
                    case ListCollectionViewSafeMessageEventArgs.Messages.UpdateLiveSortingProperties: {
                            Utils.ClientUtil.InvokeIfNeeded(() => { UpdateLiveSortingProperties(lcv, source); }, DispatcherPriority.DataBind);
                            break;
                        }
                    case ListCollectionViewSafeMessageEventArgs.Messages.UpdateLiveFilteringProperties: {
                            Utils.ClientUtil.InvokeIfNeeded(() => { UpdateLiveFilteringProperties(lcv, source); }, DispatcherPriority.DataBind);
                            break;
                        }
                    case ListCollectionViewSafeMessageEventArgs.Messages.Dispose: {
                            Utils.ClientUtil.InvokeIfNeeded(() => { lcv.DetachFromSourceCollection(); }, DispatcherPriority.DataBind);
                            break;
                        }
                }
            };

            return lcv;
        }

        /// <summary>
        /// The predicate is copied as is, so a null Filter on the source removes filtering.
        /// </summary>
        private void UpdateFilter<T>(ListCollectionView lcv, ListCollectionViewSafe<T> source) {
            lcv.Filter = source.Filter;
        }

        private void UpdateCustomSort<T>(ListCollectionView lcv, ListCollectionViewSafe<T> source) {
            lcv.CustomSort = source.CustomSort;
        }

        /// <summary>
        /// A null Culture leaves the view's current culture in place.
        /// </summary>
        private void UpdateCulture<T>(ListCollectionView lcv, ListCollectionViewSafe<T> source) {
            if (source.Culture != null) {
                lcv.Culture = source.Culture;
            }
        }

        /// <summary>
        /// A null list keeps the view's sort descriptions; a non-null list, even an empty one,
        /// replaces them all.
        /// </summary>
        private void UpdateSortDescriptions<T>(ListCollectionView lcv, ListCollectionViewSafe<T> source) {
            if (source.SortDescriptions != null) {
                lcv.SortDescriptions.Clear();
                foreach (var sortDescription in source.SortDescriptions) {
                    lcv.SortDescriptions.Add(new System.ComponentModel.SortDescription(sortDescription.PropertyName, sortDescription.Direction));
                }
            }
        }

        private void UpdateGroupDescriptions<T>(ListCollectionView lcv, ListCollectionViewSafe<T> source) {
            if (source.GroupDescriptions != null) {
                lcv.GroupDescriptions.Clear();
                foreach (var groupDescription in source.GroupDescriptions) {
                    // Each entry is used as a property name, so "Category" groups rows by their
                    // Category property.
                    lcv.GroupDescriptions.Add(new PropertyGroupDescription(groupDescription));
                }
            }
        }

        /// <summary>
        /// The flag is copied every time, even when a null property list is left unchanged.
        /// </summary>
        private void UpdateLiveSortingProperties<T>(ListCollectionView lcv, ListCollectionViewSafe<T> source) {
            lcv.IsLiveSorting = source.IsLiveSorting;
            if (source.LiveSortingProperties != null) {
                lcv.LiveSortingProperties.Clear();
                foreach (var liveSortingProperty in source.LiveSortingProperties) {
                    lcv.LiveSortingProperties.Add(liveSortingProperty);
                }
            }
        }

        private void UpdateLiveFilteringProperties<T>(ListCollectionView lcv, ListCollectionViewSafe<T> source) {
            lcv.IsLiveFiltering = source.IsLiveFiltering;
            if (source.LiveFilteringProperties != null) {
                lcv.LiveFilteringProperties.Clear();
                foreach (var liveFilteringProperty in source.LiveFilteringProperties) {
                    lcv.LiveFilteringProperties.Add(liveFilteringProperty);
                }
            }
        }

        /// <summary>
        /// No view is made here: the collection is registered once under the same BindingDone guard
        /// and returned itself.
        /// </summary>
        public ObservableCollectionEx<T> HandleObservableCollectionEx<T>(ObservableCollectionEx<T> source) {
            if (!source.BindingDone) {
                BindingOperations.EnableCollectionSynchronization(source, source.Lock);
                source.BindingDone = true;
            }
            return source;
        }

    }
}
