/*
 * Declares how an AddressViewModel is built from an Address model, its DeliveryViewModel parent
 * and a DispatchViewModel.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public interface IAddressViewModelFactory
    {
        AddressViewModel Create(
            DispatchViewModel dispatchViewModel,
            DeliveryViewModel parent,
            Address model);
    }
}
