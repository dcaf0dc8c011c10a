using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    /// <summary>
    /// A resource row of the dispatch window (vehicle, employee, hub, office, container, route,
    /// subcontractor or queue item) with the shipments assigned to it.
    /// </summary>
    public abstract class ResourceBaseViewModel : ViewModelBase
    {
        protected readonly IShipmentListFactory _dispatchV2ShipmentListFactory;
        protected readonly DispatchViewModel _dispatchViewModel;
        private ShipmentList _shipments;

        public ResourceSubscription ResourceSubscription { get; }
        public DispatchViewModel DispatchViewModel => _dispatchViewModel;

        /// <summary>
        /// The shipments assigned to this resource, made on first use.
        /// </summary>
        public ShipmentList Shipments => _shipments ??= _dispatchV2ShipmentListFactory.Create(ResourceSubscription?.OFF_Id ?? 0, this, _dispatchViewModel);

        /// <summary>
        /// A copy of the shipment list that may be walked while the list changes.
        /// </summary>
        public List<ShipmentViewModel> ShipmentsClone => new List<ShipmentViewModel>(Shipments);

        /// <summary>
        /// The height the resource's row needs for its shipments in the schedule view.
        /// </summary>
        public double Size { get; set; }

        /// <summary>
        /// Raised by name (OnPropertyChanged("FilterChanged") / "SortingChanged") to make the
        /// resource lists filter or sort again; the values themselves mean nothing.
        /// </summary>
        public bool FilterChanged => true;
        public bool SortingChanged => true;

        protected ResourceBaseViewModel(IShipmentListFactory dispatchV2ShipmentListFactory, ResourceSubscription resourceSubscription, DispatchViewModel dispatchViewModel)
        {
            _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
            ResourceSubscription = resourceSubscription;
            _dispatchViewModel = dispatchViewModel;
        }

        public virtual string Tooltip => CodeAndName;
        public abstract string Code { get; }
        public abstract string Name { get; }
        public abstract string CodeAndName { get; }
        public abstract string TypeCode { get; }
        public abstract string TypeCodeTooltip { get; }
        public abstract string SecondaryResourceCode { get; }
        public abstract string SecondaryResourceName { get; }
        public virtual string ManualRouting => null;
        public virtual string ManualRoutingToolTip => null;
        public virtual bool ShowSecondaryResource => false;
        public virtual bool ShowManualRouting => false;
        public virtual bool HasPosition => false;
        public virtual bool Office => false;
        public virtual bool IsSelectable => true;
        public virtual Color Background => null;
        public virtual Color LoadBackground => null;

        /// <summary>
        /// Compares two codes as numbers when both are whole numbers (so "9" comes before "10"),
        /// otherwise as text.
        /// </summary>
        protected static int CompareCodes(string x, string y)
        {
            if (long.TryParse(x, out var nx) && long.TryParse(y, out var ny))
            {
                return nx.CompareTo(ny);
            }
            return string.Compare(x, y);
        }

        /// <summary>
        /// The row colour for a driver status: the dispatch settings' break and lunch colours,
        /// white for an inactive driver and no colour otherwise.
        /// </summary>
        protected Color GetBackground(SDS_StateWindowDriverStatus SDS_Id)
        {
            return SDS_Id switch
            {
                SDS_StateWindowDriverStatus.Break => _dispatchViewModel?.DispatchSetting?.SWG_DriverBreakBackgroundColor,
                SDS_StateWindowDriverStatus.Lunch => _dispatchViewModel?.DispatchSetting?.SWG_DriverLunchBackgroundColor,
                SDS_StateWindowDriverStatus.Inactive => Colors.White,
                _ => null
            };
        }

        /// <summary>
        /// The load column colour: as the row, but none for an inactive driver.
        /// </summary>
        protected Color GetLoadBackground(SDS_StateWindowDriverStatus SDS_Id)
        {
            return SDS_Id == SDS_StateWindowDriverStatus.Inactive ? null : GetBackground(SDS_Id);
        }

        /// <summary>
        /// Recalculates the figures shown for the shipments of this resource.
        /// </summary>
        public abstract void CalculateShipmentsData();

        public virtual void ClearEvents()
        {
        }
    }
}
