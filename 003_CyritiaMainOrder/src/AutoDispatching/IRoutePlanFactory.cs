/*
 * Builds a RoutePlan for a given ACM_AutoDispatchCostCalculationMethod value.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.AutoDispatching
{
    public interface IRoutePlanFactory
    {
        RoutePlan Create(ACM_AutoDispatchCostCalculationMethod ACM_Id);
    }
}
