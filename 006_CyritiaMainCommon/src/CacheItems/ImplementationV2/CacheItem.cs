/*
 * Base for V2 cache items. Each item wraps a model object of type M that holds the stored fields,
 * and the properties read and write that model while raising change notifications. Each
 * notification goes out twice: once on the plain PropertyChanged event and once through a weak
 * event source, so subscribers added through WeakPropertyChanged are not kept alive by the item.
 * Subclasses supply Load to fill the item from a model and GetData to fetch result sets from the
 * cache data source. The class also sorts items with id -1 and id 0 rows ahead of data, and
 * UpdateList brings an observable collection into the order of a list.
 */
using System.ComponentModel;
using System.Data.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Server.Interfaces;
using NodaTime;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Utility;
using WeakEvent;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    public abstract class CacheItem<M> : CacheItemNonGenericBase, ICacheItemInterface, INotifyPropertyChanged, IComparable<ICacheItem<M>>, IComparable, IComparer<ICacheItem<M>>, ICacheItem<M> 
        where M: CacheItemModelBase
    {
        // Lets Xamarin forms consume what it needs without linking to WeakEvent
        public event PropertyChangedEventHandler PropertyChanged;

        //this event should be used in for subscriptions, because WeakEvent has special mechanism for memory leaks
        public event EventHandler<PropertyChangedEventArgs> WeakPropertyChanged
        {
            // These subscriptions go only to the weak source; they are never attached to
            // PropertyChanged.
            add { _propertyChangedEventSource.Subscribe(value); }
            remove { _propertyChangedEventSource.Unsubscribe(value); }
        }

        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Both raises sit in one try block. An exception from a PropertyChanged handler
            // therefore also skips the weak raise, and no handler exception ever reaches the
            // setter that called this method.
            try
            {
                var args = new PropertyChangedEventArgs(propertyName);
                PropertyChanged?.Invoke(this, args);
                _propertyChangedEventSource.Raise(this, args);
            }
            catch
            {
                //ignore exceptions
            }
        }

        private readonly WeakEventSource<PropertyChangedEventArgs> _propertyChangedEventSource = new WeakEventSource<PropertyChangedEventArgs>();
        protected M _model;
		private DateTime? _lastUpdateTime;

		public CacheItem()
        {
            // M has no new() constraint, so a model type without a public parameterless
            // constructor fails here at run time with MissingMethodException.
            _model = Activator.CreateInstance<M>();
        }

        public CacheItem(M model)
        {
            _model = model;
        }

        public abstract void Load(M model);

        public abstract List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids);
        
        /// <summary>
        /// The wrappers below store nothing of their own; each one reads and writes the matching
        /// field of _model, so replacing Model changes all of them at once.
        /// </summary>
        public int OFF_Id
        {
            get { return _model.OFF_Id; }
            protected set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    OnPropertyChanged("OFF_Id");
                }
            }
        }

        public int Id
        {
            get { return _model.Id; }
            internal set
            {
                if (_model.Id != value)
                {
                    _model.Id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        public int ParentId
        {
            get { return _model.ParentId; }
            internal set
            {
                if (_model.ParentId != value)
                {
                    _model.ParentId = value;
                    OnPropertyChanged("ParentId");
                }
            }
        }

        public int Order
        {
            get { return _model.Order; }
            protected set
            {
                if (_model.Order != value)
                {
                    _model.Order = value;
                    OnPropertyChanged("Order");
                }
            }
        }

        public string Code
        {
            get { return _model.Code; }
            internal set
            {
                // The value must not be null, because GetTerminologyIfExists calls StartsWith on
                // it; the translated text is what gets compared and stored.
                value = GetTerminologyIfExists(value);
                if (_model.Code != value)
                {
                    _model.Code = value;
                    OnPropertyChanged("Code");
                }
            }
        }

        public virtual string Name
        {
            get { return _model.Name; }

            internal set
            {
                value = GetTerminologyIfExists(value);

                if (_model.Name != value)
                {
                    _model.Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public bool Default
        {
            get { return _model.IsDefault; }
            protected set
            {
                if (_model.IsDefault != value)
                {
                    _model.IsDefault = value;
                    OnPropertyChanged("Default");
                }
            }
        }

        public bool Active
        {
            get { return _model.IsActive; }
            internal set
            {
                if (_model.IsActive != value)
                {
                    _model.IsActive = value;
                    OnPropertyChanged("Active");
                }
            }
        }

		public virtual M Model
        {
            get
            {
                return _model;
            }
            set
            {
                // Swapping the model raises only Model; wrappers such as Id and Name then return
                // the new values but raise no change of their own.
                if (_model != value)
                {
                    _model = value;
                    OnPropertyChanged("Model");
                }
            }
        }

        public SelectableItem.Types Type { get; set; }

        public enum ClearCacheReloadBehavior
        {
            Forget,
            ImmediateReload
        }

        /// <summary>
        /// Always ImmediateReload; this class offers no way to choose Forget.
        /// </summary>
        internal ClearCacheReloadBehavior ClearCacheBehavior
        {
            get
            {
                return ClearCacheReloadBehavior.ImmediateReload;
            }
        }

        private string? _header;
        public virtual string? Header
        {
            get
            {
                return _header;
            }
            protected set
            {
                if (_header != value)
                {
                    _header = value;
                    OnPropertyChanged("Header");
                }
            }
        }

        /// <summary>
        /// For grid
        /// </summary>
        public virtual string CodeAndName
        {
            get
            {
                // When Code equals Name it is shown only once: "A1" and "A1" give "A1", while "A1"
                // and "Box" give "A1 Box".
                if (Code == Name)
                {
                    return Code.Trim();
                }
                return (this.Code + " " + this.Name).Trim();
            }
        }
        
        /// <summary>
        /// For combo
        /// </summary>
        public virtual string NumberAndName
        {
            get
            {
                // Unlike CodeAndName this is not trimmed, so an empty Code leaves a leading space.
                return this.Code + " " + this.Name;
            }
        }

        /// <summary>
        /// Name of header in combobox if present
        /// </summary>
        private string _parentName;
        public string ParentName
        {
            get
            {
                return _parentName;
            }
            set
            {
                if (_parentName != value)
                {
                    _parentName = value;
                    OnPropertyChanged("ParentName");
                }
            }
        }


        /// <summary>
        /// Same order as SelectableItem.CompareTo: id -1 rows, then id 0 rows, then Order, Name and
        /// Id. For instance, ids 0 and 3 sort as 0, 3 whatever their Order values are.
        /// </summary>
        public virtual int CompareTo(ICacheItem<M> other)
        {
            if (other == null)
            {
                return 1;
            }

            if (this.Id == -1 && other.Id != -1)
            {
                return -1;
            }

            if (other.Id == -1 && this.Id != -1)
            {
                return 1;
            }

            if (this.Id == 0 && other.Id != 0)
            {
                return -1;
            }

            if (other.Id == 0 && this.Id != 0)
            {
                return 1;
            }
            var res = Order.CompareTo(other.Order);
            if (res != 0)
            {
                return res;
            }
            if (Name != null)
            {
                res = Name.CompareTo(other.Name);
                if (res != 0)
                {
                    return res;
                }
            }
            res = Id.CompareTo(other.Id);

            return res;
        }

        public int CompareTo(object? obj)
        {
            // The cast throws InvalidCastException for objects of other types; null reaches the
            // typed overload, which returns 1.
            return CompareTo((ICacheItem<M>)obj);
        }

        public int Compare(ICacheItem<M>? x, ICacheItem<M>? y)
        {
            return x.CompareTo(y);
        }


        /// <summary>
        /// Rebuilds dest in the order of list. Each item is moved or inserted to position ctr, and
        /// whatever was in dest but never matched is removed at the end. Example: dest [A,B,C] and
        /// list [C,A,D]. C moves from 2 to 0, giving [C,A,B]. A is already in place. D is inserted
        /// at 2, giving [C,A,D,B]. Finally B is removed, leaving [C,A,D].
        /// </summary>
        public static void UpdateList<T>(List<T> list, ObservableCollectionEx<T> dest)
        {
            int ctr = 0;

            List<T> tobeRemoved = new List<T>();
            tobeRemoved.AddRange(dest);

            // Iterating over a copy means list can change during the loop without invalidating the
            // enumeration.
            foreach (T out_itm in new List<T>(list))
            {

                int c = dest.IndexOf(out_itm);
                if (c == -1)
                {
                    dest.Insert(ctr, out_itm, false);
                }
                else
                {
                    if (c != ctr)
                    {
                        dest.Move(c, ctr);
                        tobeRemoved.Remove(out_itm);
                    }
                    else if (c == ctr)
                    {
                        tobeRemoved.Remove(out_itm);
                    }
                }
                ctr++;
            }

            // Only items that were never matched during the loop are left here, so every entry
            // still present in list stays in dest.
            foreach (var item in tobeRemoved)
            {
                dest.Remove(item);
            }
        }

        /// <summary>
        /// Empty hook that subclasses can override to run work after loading; the base does
        /// nothing.
        /// </summary>
        public virtual void PostLoadActions()
        {
        }

        public string GetTerminologyIfExists(string value)
        {
			// Only values that start with "XML." are looked up in TerminologyProvider; any other
			// value comes back unchanged.
			if (value.StartsWith("XML."))
			{
				return TerminologyProvider.GetTerminology(value);
			}
			else
			{
				return value;
			}
		}

		/// <summary>
		/// Null on a new item; only code in the same assembly can set it, and the notification
		/// fires only when the value actually changes.
		/// </summary>
		public DateTime? LastUpdateTime { get { return _lastUpdateTime; } internal set { if (_lastUpdateTime != value) { _lastUpdateTime = value; OnPropertyChanged("LastUpdateTime"); } } }
	}
}
