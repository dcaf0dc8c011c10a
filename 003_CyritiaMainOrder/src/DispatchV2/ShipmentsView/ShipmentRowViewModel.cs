using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    /// <summary>
    /// One row of a dispatch window's shipment grid: a shipment, or the container row of a
    /// delivery or consignment that groups the rows of its shipments. A row is shown when it
    /// matches the window's search and filter, a container also while one of its children is shown.
    /// </summary>
    public class ShipmentRowViewModel : ViewModelBase
    {
        public enum ContainerTypes
        {
            None,
            Deliveries,
            Consignments
        }

        private static int _nextDebugId;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ContainerChildList _containerChildren = new();
        private readonly List<ShipmentViewModel> _consignments = new();
        private bool _isMatchingSearch = true;
        private bool _isMatchingFilter = true;
        private bool _isExpanded = true;

        public ShipmentViewModel Shipment { get; }
        public ContainerTypes ContainerType { get; }

        /// <summary>
        /// The window the row is shown in.
        /// </summary>
        public DispatchWindowViewModel ParentWindow { get; }

        public int OFF_Id => Shipment.OFF_Id;
        public int SHI_Id => Shipment.SHI_Id;
        public int DEL_Id => Shipment.SHI_DEL_Id;

        public int DebugId { get; } = Interlocked.Increment(ref _nextDebugId);
        public DateTime DebugCreateTime { get; } = DateTime.Now;

        public ShipmentRowViewModel(ICyritiaLogger cyritiaLogger, ShipmentViewModel shipment, ContainerTypes containerType, DispatchWindowViewModel window)
        {
            _cyritiaLogger = cyritiaLogger;
            Shipment = shipment;
            ContainerType = containerType;
            ParentWindow = window;
        }

        #region container
        /// <summary>
        /// True for the row of a delivery or consignment that groups other rows.
        /// </summary>
        public bool IsContainer { get; set; }

        /// <summary>
        /// True for a row shown only because a relative in the container is shown.
        /// </summary>
        public bool IsAssociated { get; set; }

        public ShipmentRowViewModel ParentContainer { get; set; }

        public ContainerChildList ContainerChildren => _containerChildren;

        /// <summary>
        /// The container row the row sorts with: itself for a container or a row without one.
        /// </summary>
        public ShipmentRowViewModel ContainerOrContainerParentShipment => IsContainer || ParentContainer == null ? this : ParentContainer;

        public int NonAssociatedContainerChildrenCount => _containerChildren.Count(c => !c.IsAssociated);

        public bool HasVisibleNonAssociatedContainerChildren => _containerChildren.Any(c => !c.IsAssociated && c.IsVisible);

        public void AddContainerChild(ShipmentRowViewModel child)
        {
            if (!_containerChildren.Contains(child))
            {
                _containerChildren.Add(child);
            }
        }

        public void RemoveContainerChild(ShipmentRowViewModel child)
        {
            _containerChildren.Remove(child);
        }

        /// <summary>
        /// Tells the children that their container changed, so they filter and sort again.
        /// </summary>
        public void RefreshContainerChildren()
        {
            foreach (var child in _containerChildren.ToList())
            {
                child.OnPropertyChanged("");
                child.OnPropertyChanged(nameof(FilterChanged));
            }
        }

        /// <summary>
        /// The shipments registered as consigned in this container.
        /// </summary>
        public void AddConsignment(ShipmentViewModel shipment)
        {
            if (!_consignments.Contains(shipment))
            {
                _consignments.Add(shipment);
            }
        }

        public void RemoveConsignment(ShipmentViewModel shipment)
        {
            _consignments.Remove(shipment);
        }
        #endregion

        #region visibility
        public bool IsMatchingSearch
        {
            get => _isMatchingSearch;
            set { if (_isMatchingSearch != value) { _isMatchingSearch = value; OnPropertyChanged(nameof(FilterChanged)); } }
        }

        public bool IsMatchingFilter
        {
            get => _isMatchingFilter;
            set { if (_isMatchingFilter != value) { _isMatchingFilter = value; OnPropertyChanged(nameof(FilterChanged)); } }
        }

        public bool IsVisible => IsMatchingSearch && IsMatchingFilter || IsContainer && HasVisibleNonAssociatedContainerChildren;

        public bool IsExpanded
        {
            get => _isExpanded;
            set { if (_isExpanded != value) { _isExpanded = value; OnPropertyChanged(nameof(IsExpanded)); RefreshContainerChildren(); } }
        }

        /// <summary>
        /// Raised by name to make the grid filter or sort again; the values mean nothing.
        /// </summary>
        public bool FilterChanged => true;
        public bool SortingChanged => true;
        #endregion

        #region refresh
        /// <summary>
        /// Makes the grid read the row's values again after the shipment's cached data changed.
        /// </summary>
        public void UpdateCacheValues(bool multiUpdate)
        {
            if (multiUpdate)
            {
                return;
            }
            OnPropertyChanged("");
            OnPropertyChanged(nameof(SortingChanged));
        }

        public void UpdateCacheValuesForClone()
        {
            UpdateCacheValues(false);
        }

        public void NotifyCostFields()
        {
            OnPropertyChanged("");
        }

        public void UpdateDelayColors()
        {
            OnPropertyChanged("");
        }
        #endregion

        /// <summary>
        /// Compares two rows by the value the column shows (its binding path on the row); rows
        /// without a value sort first.
        /// </summary>
        public static int Compare(DispatchWindowColumnViewModel column, ShipmentRowViewModel x, ShipmentRowViewModel y)
        {
            var path = column?.SortMemberPath;
            if (string.IsNullOrEmpty(path))
            {
                return 0;
            }
            var a = GetValue(x, path);
            var b = GetValue(y, path);
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            return a is IComparable comparable && a.GetType() == b.GetType() ? comparable.CompareTo(b) : string.Compare(a.ToString(), b.ToString());
        }

        private static object GetValue(object source, string path)
        {
            foreach (var name in path.Split('.'))
            {
                if (source == null)
                {
                    return null;
                }
                source = source.GetType().GetProperty(name)?.GetValue(source);
            }
            return source;
        }

        /// <summary>
        /// Lets the row's delivery count its packages missing longer than the office allows.
        /// </summary>
        public void UpdateMissingPackages() => Shipment?.Delivery?.UpdateMissingPackages();

        /// <summary>
        /// The children of a container row; readers that walk it while other threads change it
        /// lock its SyncRoot.
        /// </summary>
        public class ContainerChildList : List<ShipmentRowViewModel>
        {
            public object SyncRoot => ((System.Collections.ICollection)this).SyncRoot;
        }
    }
}
