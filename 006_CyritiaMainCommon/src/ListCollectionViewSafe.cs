using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Cyritia.Main.Common.CacheItems;

namespace Cyritia.Main.Common
{
    /// <summary>
    /// Custom class based on Microsoft's ListCollectionView.
    /// The reason for creating a custom class is that the original MS ListCollectionView class is placing read-only locks on the the entire bound collection every time you access the collection.
    /// Sometimes the locks on the source collection could block the GUI thread for an unacceptable amount of time.
    /// This class has the following difference from Microsoft's:
    /// - The source collection has to be an ObservableCollectionEx
    /// - All recursion and move-based overhead is not present in this class
    /// </summary>
    public class ListCollectionViewSafe<T> : IEnumerable<T>, IDisposable
    {
        /// <summary>
        /// Factory behind every collection this view creates: the initial source collection,
        /// GroupDescriptions and the lazily built live property lists.
        /// </summary>
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;


        bool disposed = false;

        /// <summary>
        /// Occurs when the collection gets updated, the source collection via Set or the source collection hits Dispose()
        /// </summary>
        public event EventHandler<ListCollectionViewSafeMessageEventArgs> MessageSignal;

        /// <summary>
        /// Raises the MessageSignal event.
        /// </summary>
        /// <param name="message">Show what kind of update has happen</param>
        protected void OnMessageSignal(ListCollectionViewSafeMessageEventArgs.Messages message)
            => MessageSignal?.Invoke(this, new ListCollectionViewSafeMessageEventArgs(message));

        /// <summary>
        /// A custom object that can be used to attach any custom object to this create
        /// </summary>
        public object LCVObject
        { get; set; } = null;

        /// <summary>
        ///  Culture is used to keep track of a CultureInfo value independently of the application
        /// for culture-sensitive asynchronous refresh operations and Filter delegates to use.
        /// </summary>
        public CultureInfo Culture
        { get; private set; }

        /// <summary>
        /// Starts as an empty collection from the factory, so Count and enumeration work before any
        /// list is attached.
        /// </summary>
        public ObservableCollectionEx<T> SourceCollection { get; protected set; }

        /// <summary>
        /// Number of items in the collection
        /// </summary>
        public int Count
        {
            get
            {
                // Counts the unfiltered source, so Count can be larger than the number of items
                // enumeration returns.
                return SourceCollection.Count;
            }
        }

        /// <summary>
        /// A user-defined callback to be invoked when a data item is in a collection view 
        /// </summary>
        public virtual Predicate<object> Filter
        {
            get { return _filter; }
            set
            {
                // Listeners get UpdateFilter only when a different delegate is assigned; setting
                // the same delegate again raises no signal.
                if (_filter != value)
                {
                    _filter = value;
                    UpdateFilter();
                }
            }
        }
        Predicate<object> _filter;

        /// <summary>
        /// Sorts a copy of the underlying collection using the provided compare function
        /// </summary>
        public Comparison<T> SortCompare { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether live sorting is enabled.
        /// </summary>
        public bool IsLiveSorting
        { get; set; }

        /// <summary>
        /// The set of group descriptions of the view
        /// </summary>
        public ObservableCollectionEx<string> GroupDescriptions
        { get; private set; }


        public bool IsLiveFiltering { get; set; }

        /// <summary>
        /// Initializes a new instance of ListCollectionViewSafe.
        /// </summary>
        /// <param name="observableCollectionExFactory">The factory used to create the collections.</param>
        public ListCollectionViewSafe(IObservableCollectionExFactory observableCollectionExFactory)
        {
            _observableCollectionExFactory = observableCollectionExFactory;

            // Captured once from the constructing thread; later changes to that thread's culture
            // do not reach this view.
            this.Culture = Thread.CurrentThread.CurrentCulture;
            this.GroupDescriptions = _observableCollectionExFactory.Create<string>();
            this.SourceCollection = _observableCollectionExFactory.Create<T>();
        }

        public ListCollectionViewSafe(IObservableCollectionExFactory observableCollectionExFactory, ObservableCollectionEx<T> list)
            : this(observableCollectionExFactory)
        {
            // Repeats the assignment already made by the chained constructor, leaving the same
            // value.
            _observableCollectionExFactory = observableCollectionExFactory;

            // With a null list the view keeps the empty collection created by the chained
            // constructor instead of holding null.
            if (list == null)
            {
                return;
            }

            this.SourceCollection = list;

        }

        /// <summary>
        /// The set of sort descriptions defining the sort order of the view.<para/>
        /// Default value is an empty list.<para/>
        /// </summary>
        public SortDescriptionCollection SortDescriptions
        {
            get
            {
                if (_sort == null)
                {
                    // Created on first read, so this property never returns null until CustomSort
                    // clears it again.
                    this.SetSortDescriptions(
                        new SortDescriptionCollection());
                }

                return _sort;
            }
        }
        SortDescriptionCollection _sort;


        /// <summary>
        /// This is the seperate comparer used in searching / sorting, where it will not be sorted like the list itself
        /// </summary>
        public IComparer CustomSort
        {
            get { return _customSort; }
            set
            {
                // Assigning a comparer drops the sort descriptions; a later read of
                // SortDescriptions returns a new empty collection.
                _customSort = value;
                this.SetSortDescriptions(null);
                this.UpdateCustomSort();
            }
        }
        IComparer _customSort;

        public object GetItemAt(int index)
        {
            // Indexes the raw source, not the view, so the index may not match
            // GetItemAtSortedAndFiltered.
            return this.SourceCollection[index];

        }

        public object GetItemAtSortedAndFiltered(int index)
        {

            // Rebuilds the filtered, sorted copy on every call, so reading many items by index
            // costs a full filter and sort each time.
            return this.GetSortedAndFilteredList()[index];
        }
        public int GetIndexOfSortedAndFiltered(T item)
        {

            // Returns -1 when the item is filtered out or missing from the source.
            return this.GetSortedAndFilteredList().IndexOf(item);
        }

        public bool Contains(T item)
        {
            return GetSortedAndFilteredList().Contains(item);
        }

        /// <summary>
        /// Enumerates a private copy, so changes to the source during enumeration do not affect the
        /// loop.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return this.GetSortedAndFilteredList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();


        /// <summary>
        /// These Update and Refresh methods only raise MessageSignal; listeners do the actual
        /// reapplying.
        /// </summary>
        public void Refresh()
        {
            this.OnMessageSignal(ListCollectionViewSafeMessageEventArgs.Messages.Refresh);
        }

        public void UpdateCustomSort()
        {
            this.OnMessageSignal(ListCollectionViewSafeMessageEventArgs.Messages.UpdateCustomSort);
        }

        public void UpdateFilter()
        {
            this.OnMessageSignal(ListCollectionViewSafeMessageEventArgs.Messages.UpdateFilter);
        }
        public void UpdateSortDescriptions()
        {
            this.OnMessageSignal(ListCollectionViewSafeMessageEventArgs.Messages.UpdateSortDescriptions);
        }

        public void UpdateGroupDescriptions()
        {
            this.OnMessageSignal(ListCollectionViewSafeMessageEventArgs.Messages.UpdateGroupDescriptions);
        }
        public void UpdateLiveSortingProperties()
        {
            this.OnMessageSignal(ListCollectionViewSafeMessageEventArgs.Messages.UpdateLiveSortingProperties);
        }
        public void UpdateLiveFilteringProperties()
        {
            this.OnMessageSignal(ListCollectionViewSafeMessageEventArgs.Messages.UpdateLiveFilteringProperties);
        }


        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        protected void Dispose(bool disposing)
        {
            // Guards against a second run, so ClearEvents and Dispose together signal Dispose only
            // once.
            if (disposed) return;

            if (disposing)
            {
                // Listeners hear Dispose before being unsubscribed, which is the last message they
                // get.
                this.OnMessageSignal(ListCollectionViewSafeMessageEventArgs.Messages.Dispose);

                if (this.MessageSignal != null)
                {
                    // GetInvocationList returns a snapshot, so removing handlers inside the loop
                    // is allowed.
                    foreach (var d in this.MessageSignal.GetInvocationList())
                    {
                        this.MessageSignal -= (EventHandler<ListCollectionViewSafeMessageEventArgs>)d;
                    }

                    this.MessageSignal = null;
                }

            }

            disposed = true;

        }

        ~ListCollectionViewSafe()
        {
            // The finalizer passes false, so no event is raised from the finalizer thread.
            Dispose(false);
        }

        public void ClearEvents()
        {
            try
            {
                // Disposes the view and discards any exception a Dispose handler throws.
                Dispose(true);
            }
            catch { }
        }


        /// <summary>
        /// a shortened way to enter which properties that must be sorted live when Set(...) is called.<para />
        /// set IsLiveSorting to true so that LiveSortedProperties is active
        /// </summary>
        public ObservableCollectionEx<string> LiveSortingProperties
        {
            get
            {
                if (_liveSortingProperties == null)
                {
                    this._liveSortingProperties = _observableCollectionExFactory.Create<string>();
                }

                return _liveSortingProperties;

            }
        }
        ObservableCollectionEx<string> _liveSortingProperties;

        /// <summary>
        /// a shortened way to enter which properties that must be filtered live when Set(...) is called.<para />
        /// set IsLiveFiltering to true so that LiveFilteringProperties is active
        /// </summary>
        public ObservableCollectionEx<string> LiveFilteringProperties
        {
            get
            {
                if (_liveFilteringProperties == null)
                {
                    this._liveFilteringProperties = _observableCollectionExFactory.Create<string>();
                }
                return _liveFilteringProperties;

            }
        }
        ObservableCollectionEx<string> _liveFilteringProperties;

        /// <summary>
        /// Returns a list copy of the sorted and filtered versions of the source collection
        /// </summary>
        public List<T> GetSortedAndFilteredList()
        {
            List<T> result = new List<T>();
            // Copies the source first so the filter and sort run on a snapshot rather than the
            // shared collection.
            foreach (var item in new List<T>(this.SourceCollection))
            {
                // A null Filter keeps every item.
                if ((this.Filter == null) || this.Filter(item))
                {
                    result.Add(item);
                }
            }

            if (this.SortCompare != null)
            {
                // List.Sort is unstable, so items that compare equal may change relative order
                // between calls.
                result.Sort(this.SortCompare);
            }

            return result;
        }
        /// <summary>
        /// Same result as GetSortedAndFilteredList, but retries the snapshot when copying the
        /// source throws ArgumentException.
        /// </summary>
        public List<T> GetSortedAndFilteredListSafe()
        {
            List<T> result = null;
            int attempts = 0;
            while (result == null)
            {
                // Gives up after ten failed attempts and rethrows the last ArgumentException; any
                // other exception is thrown at once.
                attempts++;
                try
                {
                    result = SourceCollection.ToList()
                                                             .Where(item =>
                                                             {
                                                                 return this.Filter == null || this.Filter(item);
                                                             })
                                                             .ToList();
                }
                catch (ArgumentException)
                {
                    result = null;

                    if (attempts == 10)
                    {
                        throw;
                    }
                }
            }

            if (this.SortCompare != null)
            {
                result.Sort(this.SortCompare);
            }

            return result;
        }


        void SetSortDescriptions(SortDescriptionCollection descriptions)
        {
            this._sort = descriptions;
        }



    }
}
