/*
 * Provides a sort key that pairs a property name with a ListSortDirection, and a collection of
 * such keys that reports each change through CollectionChanged. Storing a key in the collection
 * seals the stored copy, after which its setters throw InvalidOperationException. Empty is one
 * shared collection on which every mutation throws NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;

namespace Cyritia.Main.Common.CacheItems
{
    public struct SortDescription
    {
        /// <summary>
        /// Only Ascending and Descending are accepted, and any other cast integer throws
        /// InvalidEnumArgumentException; a new value starts unsealed.
        /// </summary>
        public SortDescription(string propertyName, ListSortDirection direction)
        {
            if (direction != ListSortDirection.Ascending && direction !=
                ListSortDirection.Descending) {
                throw new InvalidEnumArgumentException("direction", (int)direction,
                    typeof(ListSortDirection));
            }

            _propertyName = propertyName;
            _direction = direction;
            _sealed = false;
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set {
                if (_sealed){
                    throw new InvalidOperationException("SortDescription");
                }
                _propertyName = value;   
            }
        }

        public ListSortDirection Direction
        {
            get { return _direction; }
            set {
                if (_sealed){
                    throw new InvalidOperationException("SortDescription");
                }
                // Ascending is 0 and Descending is 1 in ListSortDirection, so this range check
                // accepts the same values as the constructor's.
                if ((int)value < 0 || (int)value > 1) {
                    throw new InvalidEnumArgumentException("value", (int)value,
                        typeof(ListSortDirection));
                }

                _direction = value;
            }
        }
        
        public bool IsSealed
        {
            get { return _sealed; }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SortDescription)) {
                return false;
            }

            // Equality compares name and direction only, so a sealed and an unsealed value with
            // the same fields are equal.
            return this == (SortDescription)obj;
        }
        
        public static bool operator ==(SortDescription sd1, SortDescription sd2)
        {
            return sd1.PropertyName == sd2.PropertyName && sd1.Direction == sd2.Direction;
        }

        public static bool operator !=(SortDescription sd1, SortDescription sd2)
        {
            return !(sd1 == sd2);
        }

        /// <summary>
        /// Ignores the sealed flag, consistent with the equality operator; a null name hashes by
        /// direction alone.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = Direction.GetHashCode();
            if(PropertyName != null){
                hashCode = PropertyName.GetHashCode() + hashCode;
            }

            return hashCode;
        }

        #region Helpers
        
        /// <summary>
        /// Internal, so only code in this assembly, here the collection, can seal a value; no
        /// member unseals it.
        /// </summary>
        internal void Seal()
        {
            _sealed = true;
        }
        
        #endregion Helpers
        
        #region Data
        private string _propertyName;
        private ListSortDirection _direction;
        private bool _sealed;
        #endregion
    }
    
    public class SortDescriptionCollection : Collection<SortDescription>, INotifyCollectionChanged
    {
        /// <summary>
        /// A read-only variant in which every mutation throws NotSupportedException, while the
        /// non-generic IList view reports fixed size and read-only.
        /// </summary>
        class EmptySortDescriptionCollection : SortDescriptionCollection, IList, ICollection, IEnumerable
        {
            protected override void ClearItems()
            {
                throw new NotSupportedException();
            }

            protected override void RemoveItem(int index)
            {
                throw new NotSupportedException();
            }

            protected override void InsertItem(int index, SortDescription item)
            {
                throw new NotSupportedException();
            }

            protected override void SetItem(int index, SortDescription item)
            {
                throw new NotSupportedException();
            }

            bool IList.IsFixedSize
            {
                get { return true; }
            }

            bool IList.IsReadOnly
            {
                get { return true; }
            }
        }

        /// <summary>
        /// One shared instance; since every mutator throws, it stays empty.
        /// </summary>
        public static readonly SortDescriptionCollection Empty
            = new EmptySortDescriptionCollection();
        
        #region Protected Methods
        protected override void ClearItems()
        {
            base.ClearItems();
            // Reset carries no items, so listeners have to reread the whole collection.
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }

        protected override void RemoveItem(int index)
        {
            // The item is read before removal so the Remove event can carry it.
            SortDescription item = this[index];
            base.RemoveItem(index);
            this.OnCollectionChanged(NotifyCollectionChangedAction.Remove, item, index);
        }
        
        protected override void InsertItem(int index, SortDescription item)
        {
            // Because SortDescription is a struct, Seal marks the parameter copy before it is
            // stored. The stored copy and every copy read back from the collection are therefore
            // sealed, while the caller's own variable stays unsealed.
            item.Seal();
            base.InsertItem(index, item);
            this.OnCollectionChanged(NotifyCollectionChangedAction.Add, item, index);
        }

        protected override void SetItem(int index, SortDescription item)
        {
            item.Seal();
            SortDescription oldItem = this[index];
            base.SetItem(index, item);
            // A replacement is reported as a Remove followed by an Add at the same index, not as a
            // single Replace event.
            this.OnCollectionChanged(NotifyCollectionChangedAction.Remove, oldItem, index);
            this.OnCollectionChanged(NotifyCollectionChangedAction.Add, item, index);
        }
        #endregion 
        
        #region INotifyCollectionChanged Members
        /// <summary>
        /// The interface event forwards to the public event, so subscribing through either one
        /// reaches the same handlers.
        /// </summary>
        event NotifyCollectionChangedEventHandler INotifyCollectionChanged.CollectionChanged
        {
            add { CollectionChanged += value; }
            remove { CollectionChanged -= value; }
        }        
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        #endregion
        
        #region Private Methods
        private void OnCollectionChanged(NotifyCollectionChangedAction action,
            object item, int index)
        {
            // With no handlers attached, no event args are created.
            if(CollectionChanged != null){
                CollectionChanged(this,
                    new NotifyCollectionChangedEventArgs(action,  item, index));
            }
        }

        void OnCollectionChanged(NotifyCollectionChangedAction action)
        {
            if(CollectionChanged != null){
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(action));
            }
        }
        #endregion 
    } 
}
