/*
 * Declares how an EmployeeViewModel is built from an Employee model, its ResourceSubscription and
 * the DispatchViewModel.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface IEmployeeViewModelFactory
    {
        EmployeeViewModel Create(
            ResourceSubscription resourceSubscription,
            Employee model,
            DispatchViewModel dispatchViewModel);
    }
}
