using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    /// <summary>
    /// View model for a route resource; it has no type, routing or secondary resource, so those
    /// members return null.
    /// </summary>
    public class RouteViewModel : ResourceBaseViewModel, IComparer<RouteViewModel>
    {
        private readonly ICache _cache;

        public Route Model { get; }

        public override string Code => Model.ROU_SortingCode;

        public override string Name => Model.ROU_Name;

        public override string CodeAndName => Code + ", " + Name;

        public override string TypeCode => null;

        public override string TypeCodeTooltip => null;

        public override string SecondaryResourceCode => null;

        public override string SecondaryResourceName => null;

        public override void CalculateShipmentsData()
        {
            Shipments.CalculateValues(false);
        }

        public RouteViewModel(
            IShipmentListFactory dispatchV2ShipmentListFactory,
            ICache cache,
            ResourceSubscription resourceSubscription,
            Route model,
            DispatchViewModel dispatchViewModel)
            : base(dispatchV2ShipmentListFactory, resourceSubscription, dispatchViewModel)
        {
            _cache = cache;
            Model = model;
        }

        /// <summary>
        /// Orders by code, then name, then id, so distinct routes never compare equal.
        /// </summary>
        public int Compare(RouteViewModel x, RouteViewModel y)
        {
            var result = CompareCodes(x.Code, y.Code);
            if (result != 0)
            {
                return result;
            }
            result = string.Compare(x.Name, y.Name);
            if (result != 0)
            {
                return result;
            }
            return x.Model.ROU_Id - y.Model.ROU_Id;
        }
    }
}
