/*
 * Holds one office's subscription to dispatch resources. That is the office id, the resource type,
 * one filtered list per kind of cached resource (subcontractors, vehicles, employees, hubs,
 * routes, containers) and the owning ResourceList. ClearEvents detaches the events of whichever
 * filtered lists are set.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.DispatchV2.CacheData;

namespace Cyritia.Main.Order.DispatchV2;

public class ResourceSubscription
{
    public int OFF_Id { get; set; }
    public ResourceList.ResourceTypes ResourceType { get; set; }
    public FilteredList<Subcontractor, Model.Cache.Subcontractor> Subcontractors { get; set; }
    public FilteredList<Vehicle, Model.Cache.Vehicle> Vehicles { get; set; }
    public FilteredList<Employee, Model.Cache.Employee> Employees { get; set; }
    public FilteredList<ISelectableHub, Model.Cache.Hub> Hubs { get; set; }
    public FilteredList<Route, Model.Cache.Route> Routes { get; set; }
    public FilteredList<Container, Model.Cache.Container> Containers { get; set; }
    public ResourceList ResourceList { get; set; }

    /// <summary>
    /// Only the six FilteredList properties are cleared; ResourceList is left as is. Each list is
    /// null-checked, so a subscription with only some lists assigned can still be cleared without
    /// failing.
    /// </summary>
    public void ClearEvents()
    {
        if (Subcontractors != null)
            Subcontractors.ClearEvents();
        if (Vehicles != null)
            Vehicles.ClearEvents();
        if (Employees != null)
            Employees.ClearEvents();
        if (Hubs != null)
            Hubs.ClearEvents();
        if (Routes != null)
            Routes.ClearEvents();
        if (Containers != null)
            Containers.ClearEvents();
    }
}
