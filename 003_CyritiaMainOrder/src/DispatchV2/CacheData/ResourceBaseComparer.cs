/*
 * Orders mixed resource view models for the dispatch resource list. It sorts first by the resource
 * type of their subscription, then by office when the subscriptions differ, then puts offices
 * ahead of other items, and finally uses each type's own Compare. Vehicles and drivers can be
 * grouped by vehicle type first when the dispatch settings ask for it. Pairs it cannot place,
 * including objects that are not resources, compare as equal.
 */
using System.Collections;
using static Cyritia.Main.Order.DispatchV2.ResourceList;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class ResourceBaseComparer : IComparer
    {
        private readonly DispatchViewModel _dispatchViewModel;

        public ResourceBaseComparer(
            DispatchViewModel dispatchViewModel)
        {
            _dispatchViewModel = dispatchViewModel;
        }

        /// <summary>
        /// Lower values sort first: vehicles, employees, subcontractors, hubs, then queue items,
        /// with any other type at 100 after all of them.
        /// </summary>
        private static int GetResourceTypeSortValue(ResourceTypes r)
        {
            switch (r)
            {
                case ResourceTypes.Vehicle:
                    return 0;
                case ResourceTypes.Employee:
                    return 1;
                case ResourceTypes.Subcontractor:
                    return 2;
                case ResourceTypes.Hub:
                    return 3;
                case ResourceTypes.QueueItem:
                    return 5;
                default:
                    return 100;
            }
        }

        public int Compare(object x, object y)
        {
            ResourceBaseViewModel r1 = x as ResourceBaseViewModel;
            ResourceBaseViewModel r2 = y as ResourceBaseViewModel;

            // Objects that are not ResourceBaseViewModel compare as equal to anything.
            if (r1 == null || r2 == null)
            {
                return 0;
            }

            if (r1.ResourceSubscription.ResourceType != r2.ResourceSubscription.ResourceType)
            {
                // E.g. an employee (1) against a hub (3) gives -2, so the employee comes first.
                return GetResourceTypeSortValue(r1.ResourceSubscription.ResourceType) - GetResourceTypeSortValue(r2.ResourceSubscription.ResourceType);
            }

            if (r1.ResourceSubscription != r2.ResourceSubscription)
            {
                // Same type but different subscriptions: ordered by the subscription's office id.
                return r1.ResourceSubscription.OFF_Id - r2.ResourceSubscription.OFF_Id;
            }


            // Within one subscription an office row sorts ahead of every other item; two offices
            // are ordered by office id.
            if (r1 is OfficeViewModel && r2 is OfficeViewModel)
            {
                return r1.ResourceSubscription.OFF_Id - r2.ResourceSubscription.OFF_Id;
            }
            else if (r1 is OfficeViewModel)
            {
                return -1;
            }
            else if (r2 is OfficeViewModel)
            {
                return 1;
            }
            else if (r1 is HubViewModel && r2 is HubViewModel)
            {
                // Each typed branch hands off to the instance Compare of the first item, passing
                // both items.
                return ((HubViewModel)r1).Compare((HubViewModel)r1, (HubViewModel)r2);
            }
            else if (r1 is SubcontractorViewModel && r2 is SubcontractorViewModel)
            {
                return ((SubcontractorViewModel)r1).Compare((SubcontractorViewModel)r1, (SubcontractorViewModel)r2);
            }
            else if (r1 is VehicleViewModel && r2 is VehicleViewModel)
            {
                // When the setting is on, vehicles of different types are ordered by vehicle type
                // first; a missing dispatch view model or setting skips that step.
                if (_dispatchViewModel?.DispatchSetting != null
                    && _dispatchViewModel.DispatchSetting.SWG_SortVehiclesByVehicleType)
                { 
                    var result = VehicleViewModel.CompareByVehicleType((VehicleViewModel)r1, (VehicleViewModel)r2);

                    if (result != 0)
                    {
                        return result;
                    }
                }

                return ((VehicleViewModel)r1).Compare((VehicleViewModel)r1, (VehicleViewModel)r2);
            }
            else if (r1 is EmployeeViewModel && r2 is EmployeeViewModel)
            {
                if (_dispatchViewModel?.DispatchSetting != null
                    && _dispatchViewModel.DispatchSetting.SWG_SortDriversByVehicleType)
                {
                    // A driver without a vehicle uses an empty type code, which sorts before any
                    // non-empty one.
                    var vehicleTypeR1 = (r1 as EmployeeViewModel)?.Vehicle?.TypeCode ?? string.Empty;
                    var vehicleTypeR2 = (r2 as EmployeeViewModel)?.Vehicle?.TypeCode ?? string.Empty;

                    var result = vehicleTypeR1.CompareTo(vehicleTypeR2);

                    if (result != 0)
                    {
                        return result;
                    }
                }

                return ((EmployeeViewModel)r1).Compare((EmployeeViewModel)r1, (EmployeeViewModel)r2);
            }
            else if (r1 is RouteViewModel && r2 is RouteViewModel)
            {
                return ((RouteViewModel)r1).Compare((RouteViewModel)r1, (RouteViewModel)r2);
            }
            else
            {
                // Pairs of different types not covered above are treated as equal.
                return 0;
            }
        }
    }
}
