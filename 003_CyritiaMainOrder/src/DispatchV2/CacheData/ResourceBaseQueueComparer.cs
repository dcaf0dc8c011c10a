/*
 * Orders resource view models for a dispatch queue through the non-generic IComparer, so it can
 * sort untyped collections. Compare narrows in steps: first resource type rank, then subscription,
 * then office rows first, then a grouping key, then queue items before resources. After that it
 * uses queue position and empty time for vehicle/driver resources, and finally a type-specific
 * comparison on the view models themselves. The injected helper factory supplies keys for
 * vehicle/driver resources, and the dispatch view model's settings turn on optional vehicle-type
 * ordering.
 */
using System;
using System.Collections;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server;
using Logic = Cyritia.Main.Logic;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class ResourceBaseQueueComparer : IComparer
    {
        /// <summary>
        /// Used to create a helper for each key lookup; only vehicle/driver resources need it,
        /// because queue items already carry their key.
        /// </summary>
        protected readonly IQueueItemViewModelHelperFactory _queueItemViewModelHelperFactory;
        /// <summary>
        /// Read only for its DispatchSetting flags; when it or its setting is null, vehicle-type
        /// ordering stays off.
        /// </summary>
        private readonly DispatchViewModel _dispatchViewModel;

        public ResourceBaseQueueComparer(IQueueItemViewModelHelperFactory queueItemViewModelHelperFactory, DispatchViewModel dispatchViewModel)
        {
            _queueItemViewModelHelperFactory = queueItemViewModelHelperFactory;
            _dispatchViewModel = dispatchViewModel;
        }

        /// <summary>
        /// Rank used when two resources differ in type, where lower sorts first. Unlisted types get
        /// 100, which places them after queue items (5).
        /// </summary>
        private static int GetResourceTypeSortValue(ResourceList.ResourceTypes r)
        {
            switch (r)
            {
                case ResourceList.ResourceTypes.Vehicle:
                    return 0;
                case ResourceList.ResourceTypes.Employee:
                    return 1;
                case ResourceList.ResourceTypes.Subcontractor:
                    return 2;
                case ResourceList.ResourceTypes.Hub:
                    return 3;
                case ResourceList.ResourceTypes.QueueItem:
                    return 5;
                default:
                    return 100;
            }
        }

        /// <summary>
        /// Returns a negative value when x sorts before y. Any argument that is not a
        /// ResourceBaseViewModel, including null, compares equal to everything.
        /// </summary>
        public int Compare(object x, object y)
        {
            ResourceBaseViewModel a = x as ResourceBaseViewModel;
            ResourceBaseViewModel b = y as ResourceBaseViewModel;

            if (a == null || b == null)
            {
                return 0;
            }

            if (a.ResourceSubscription.ResourceType != b.ResourceSubscription.ResourceType)
            {
                // Example: Vehicle against Hub gives 0 - 3 = -3, so the vehicle comes first.
                return GetResourceTypeSortValue(a.ResourceSubscription.ResourceType) -
                    GetResourceTypeSortValue(b.ResourceSubscription.ResourceType);
            }

            int offResult = a.ResourceSubscription.OFF_Id - b.ResourceSubscription.OFF_Id;
            // Subscriptions are compared by reference: distinct subscription objects are ordered
            // by their OFF_Id difference, and equal OFF_Id values yield 0.
            if ((object)a.ResourceSubscription != (object)b.ResourceSubscription)
            {
                return offResult;
            }

            // From here both rows share one subscription, so offResult is 0 and two offices
            // compare equal; a single office leads its subscription's other rows.
            if (a is OfficeViewModel && b is OfficeViewModel)
            {
                return offResult;
            }

            if (a is OfficeViewModel)
            {
                return -1;
            }

            if (b is OfficeViewModel)
            {
                return 1;
            }

            string aKey = null;
            string bKey = null;

            // Resources that are neither queue items nor vehicle/driver resources keep a null key,
            // and string.Compare sorts null before any string.
            if (a is QueueItemViewModel itemA)
            {
                // Key is cached
                aKey = itemA.Key;
            }
            else if (a is VehicleDriverResourceBaseViewModel vehicleDriverA)
            {
                // A new helper is created on each call, so every comparison involving a
                // vehicle/driver resource recomputes its key.
                var hisHelper = _queueItemViewModelHelperFactory.Create();
                aKey = hisHelper.GetKey(vehicleDriverA);
            }

            if (b is QueueItemViewModel itemB)
            {
                // Key is cached
                bKey = itemB.Key;
            }
            else if (b is VehicleDriverResourceBaseViewModel vehicleDriverB)
            {
                var hisHelper = _queueItemViewModelHelperFactory.Create();
                bKey = hisHelper.GetKey(vehicleDriverB);
            }

            if (aKey != bKey)
            {
                return string.Compare(aKey, bKey);
            }

            // When keys are equal, the queue item row precedes the resource that shares its key.
            if (a is QueueItemViewModel && !(b is QueueItemViewModel))
            {
                return -1;
            }

            if (!(a is QueueItemViewModel) && b is QueueItemViewModel)
            {
                return 1;
            }

            // Resource queue position is preferred over queue EmptyTime
            if (a is VehicleDriverResourceBaseViewModel vehicleDriverResourceBaseViewModelA &&
                b is VehicleDriverResourceBaseViewModel vehicleDriverResourceBaseViewModelB)
            {
                // A missing or zero position counts as unqueued and sorts after any positioned
                // resource. Example: positions 3 and 0 return 1, putting b first; positions 2 and
                // 5 return -3.
                var aQueuePosition = vehicleDriverResourceBaseViewModelA.QueuePosition ?? 0;
                var bQueuePosition = vehicleDriverResourceBaseViewModelB.QueuePosition ?? 0;
                if (aQueuePosition != bQueuePosition)
                {
                    if (aQueuePosition == 0)
                    {
                        return 1;
                    }

                    if (bQueuePosition == 0)
                    {
                        return -1;
                    }

                    return aQueuePosition - bQueuePosition;
                }

                var aQueueEmptyTime = vehicleDriverResourceBaseViewModelA.QueueEmptyTime;
                var bQueueEmptyTime = vehicleDriverResourceBaseViewModelB.QueueEmptyTime;
                // Resources with an empty time come before those without one, and otherwise the
                // earlier time wins. Matching times fall through to the type-specific checks
                // below.
                if (aQueueEmptyTime.HasValue && !bQueueEmptyTime.HasValue)
                {
                    return -1;
                }

                if (!aQueueEmptyTime.HasValue && bQueueEmptyTime.HasValue)
                {
                    return 1;
                }

                if (aQueueEmptyTime != bQueueEmptyTime)
                {
                    return DateTime.Compare(aQueueEmptyTime.Value, bQueueEmptyTime.Value);
                }
            }

            // Same-class pairs defer to the view model's own Compare, which is called on a as the
            // instance.
            if (a is HubViewModel && b is HubViewModel)
            {
                return ((HubViewModel)a).Compare((HubViewModel)a, (HubViewModel)b);
            }

            if (a is SubcontractorViewModel && b is SubcontractorViewModel)
            {
                return ((SubcontractorViewModel)a).Compare((SubcontractorViewModel)a, (SubcontractorViewModel)b);
            }

            if (a is VehicleViewModel && b is VehicleViewModel)
            {
                // Check if vehicle type sorting is enabled
                if (_dispatchViewModel?.DispatchSetting != null && _dispatchViewModel.DispatchSetting.SWG_SortVehiclesByVehicleType)
                {
                    // Only a non-zero vehicle-type result decides the order; ties fall back to the
                    // vehicle's own Compare.
                    int typeOrder = VehicleViewModel.CompareByVehicleType(
                        (VehicleViewModel)a,
                        (VehicleViewModel)b);
                    if (typeOrder != 0)
                        return typeOrder;
                }
                return ((VehicleViewModel)a).Compare((VehicleViewModel)a, (VehicleViewModel)b);
            }

            if (a is EmployeeViewModel && b is EmployeeViewModel)
            {
                EmployeeViewModel employeeViewModelA = a as EmployeeViewModel;
                EmployeeViewModel employeeViewModelB = b as EmployeeViewModel;

                // Check if driver vehicle type sorting is enabled
                if (_dispatchViewModel?.DispatchSetting != null && _dispatchViewModel.DispatchSetting.SWG_SortDriversByVehicleType)
                {
                    // Get vehicle TYP_Code for drivers
                    string vehicleTypeCodeA = employeeViewModelA?.Vehicle?.TypeCode ?? string.Empty;
                    // A driver without a vehicle or type code gets the empty string, so it sorts
                    // before drivers that have a code; string.CompareTo here is culture-sensitive.
                    string vehicleTypeCodeB = employeeViewModelB?.Vehicle?.TypeCode ?? string.Empty;

                    // Compare vehicle type codes
                    int typeOrder = vehicleTypeCodeA.CompareTo(vehicleTypeCodeB);
                    if (typeOrder != 0)
                        return typeOrder;
                }

                return employeeViewModelA.Compare(employeeViewModelA, employeeViewModelB);
            }

            // Any pair not settled by the checks above compares equal.
            return 0;
        }
    }
}
