/*
 * Declares how a FerryBookingResourceViewModel is built from its FerryBookingResource model alone.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public interface IFerryBookingResourceViewModelFactory
    {
        FerryBookingResourceViewModel Create(
            FerryBookingResource model);
    }
}
