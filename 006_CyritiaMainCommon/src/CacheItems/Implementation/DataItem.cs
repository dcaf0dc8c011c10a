/*
 * Base class for cached records read from DataRows. Subclasses supply Load and the data queries.
 * The cache list calls GetAll/GetSingle on an instance and Load on each row, then indexes items by
 * Key and ParentKey, which default to Id and ParentId as strings. The setters of the id and time
 * properties raise change notifications through both the ordinary PropertyChanged event and a weak
 * event source. Static helpers sync an observable collection to a list and read row values.
 */
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using WeakEvent;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public abstract class DataItem : ImplementationV2.ICacheItemInterface
    {
        private readonly WeakEventSource<PropertyChangedEventArgs> _propertyChangedEventSource = new();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The WeakEvent library's source holds handlers weakly, so subscribing here does not keep
        /// the subscriber alive.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs> WeakPropertyChanged
        {
            add => _propertyChangedEventSource.Subscribe(value);
            remove => _propertyChangedEventSource.Unsubscribe(value);
        }

        public abstract void Load(DataRow dr);

        public abstract DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id);

        /// <summary>
        /// Integer-id query; the string-key overload below converts the key and forwards to it.
        /// </summary>
        public abstract DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id);

        public virtual bool Active { get; set; }

        public virtual string Code { get; set; }

        public virtual string Name { get; set; }

        public virtual bool Default { get; set; }

        public virtual int Order { get; set; }

        private int _OFF_Id;
        public int OFF_Id
        {
            get => _OFF_Id;
            set
            {
                if (_OFF_Id == value) return;
                _OFF_Id = value;
                OnPropertyChanged(nameof(OFF_Id));
            }
        }

        private int _id;
        public int Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        private int _parentId;
        public int ParentId
        {
            get => _parentId;
            set
            {
                if (_parentId == value) return;
                _parentId = value;
                OnPropertyChanged(nameof(ParentId));
            }
        }

        private DateTime? _lastUpdateTime;
        public DateTime? LastUpdateTime
        {
            get => _lastUpdateTime;
            set
            {
                if (_lastUpdateTime == value) return;
                _lastUpdateTime = value;
                OnPropertyChanged(nameof(LastUpdateTime));
            }
        }

        /// <summary>
        /// Per-parent query. Returning null, as this default does, makes the cache list fall back
        /// to loading all rows.
        /// </summary>
        public virtual DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return null;
        }

        /// <summary>
        /// Converts the string key with Util.IntegerOrZero and forwards to the abstract integer
        /// overload.
        /// </summary>
        public virtual DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string key)
        {
            var idKey = Util.IntegerOrZero(key);
            return GetSingle(cacheDataSource, OFF_Id, idKey);
        }
        
        public virtual string ParentKey => _parentId.ToString();

        public virtual string Key => _id.ToString();

        /// <summary>
        /// With Forget, clearing the cache only marks data stale; a subclass returning
        /// ImmediateReload makes the cache list refetch at once.
        /// </summary>
        internal virtual ClearCacheReloadBehavior ClearCacheBehavior => ClearCacheReloadBehavior.Forget;
        /// <summary>
        /// Exceptions from handlers are swallowed. If a PropertyChanged handler throws, weak
        /// subscribers are not notified of that change.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            try
            {
                var e = new PropertyChangedEventArgs(propertyName);
                PropertyChanged?.Invoke(this, e);
                _propertyChangedEventSource.Raise(this, e);
            }
            catch
            {
            }
        }

        public virtual DataTypes? GetSubDataForLoad(int index) => null;
        /// <summary>
        /// Makes dest equal to list in content and order with few changes. It walks list, inserting
        /// each missing item at position i or moving a misplaced one there, then removes leftovers.
        /// Example: dest [A,B,C] and list [C,A]: C moves from 2 to 0, giving [C,A,B]; A is already
        /// at 1; B is then removed, giving [C,A].
        /// </summary>
        public static void UpdateList<T>(List<T> list, ObservableCollectionEx<T> dest)
        {
            var i = 0;

            var deleteList = new List<T>(); // don't forget to new the list
            deleteList.AddRange(dest);

            foreach (var item in new List<T>(list))
            {
                var dstIndex = dest.IndexOf(item);
                if (dstIndex == -1)
                {
                    dest.Insert(i, item, false);
                    deleteList.Remove(item);
                }
                else if (dstIndex != i)
                {
                    dest.Move(dstIndex, i);
                    deleteList.Remove(item);
                }
                else
                {
                    deleteList.Remove(item);
                }

                i++;
            }

            foreach (var item in deleteList)
            {
                dest.Remove(item);
            }
        }
        /// <summary>
        /// Returns null when the column is missing or holds DBNull.
        /// </summary>
        protected static byte[] GetByteArray(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name)) return null;
            if (dr[name] == DBNull.Value) return null;
            return (byte[])dr[name];
        }

        /// <summary>
        /// Values starting with "XML." are resolved through TerminologyProvider; all others are
        /// returned unchanged.
        /// </summary>
        public static string GetTerminologyIfExists(string value)
        {
            if (value.StartsWith("XML.")) return TerminologyProvider.GetTerminology(value);
            return value;
        }


        public enum ClearCacheReloadBehavior
        {
            //Don't do anything
            Forget = 0,
            //Reload the data imediatly
            ImmediateReload = 1
        }
    }
}
