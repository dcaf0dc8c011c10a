using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System.Collections.Generic;
using System.Linq;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// Pure, unit-testable logic for per-item "Available by Customer" filtering.
    /// </summary>
    public static class DeliveryOptionsHelper
    {
        /// <summary>
        /// Returns the set of Ids that should be in the customer's default state
        /// after a customer selection change, merging with any user-applied overrides.
        /// </summary>
        public static IReadOnlySet<int> ApplyCustomerChange(
            IReadOnlySet<int> userChecked,
            IReadOnlySet<int> userUnchecked,
            IReadOnlySet<int> newCustomerDefaults)
        {
            // User unchecks are removed from the new customer's defaults and user checks are added
            // back. For example, defaults {1,2,3}, unchecked {2} and checked {5} give {1,3,5}.
            // When an Id is in both user sets, the check wins.
            return newCustomerDefaults.Except(userUnchecked).Union(userChecked).ToHashSet();
        }

        /// <summary>
        /// Returns true if the delivery option should be visible for the given delivery.
        /// </summary>
        public static bool IsVisible(bool DEO_AvailableForOrder,
            bool DEO_Active,
            IReadOnlySet<int> DEO_Ids_AvailableByCustomer,
            IReadOnlySet<int> DEO_Ids_AvailableByPriceList,
            IReadOnlySet<int> DEO_Ids_AvailableByService,
            int DEO_Id)
        {
            // All five conditions must hold. An option missing from any one Id set is hidden, so
            // an empty set hides every option.
            return DEO_AvailableForOrder
                && DEO_Active
                && DEO_Ids_AvailableByCustomer.Contains(DEO_Id)
                && DEO_Ids_AvailableByPriceList.Contains(DEO_Id)
                && DEO_Ids_AvailableByService.Contains(DEO_Id);
        }
    }
}
