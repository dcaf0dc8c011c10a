/*
 * Declares how a CustomerViewModel is built from a Customer model alone.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public interface ICustomerViewModelFactory
    {
        CustomerViewModel Create(
            Customer model);
    }
}
