/*
 * Declares how a FerryBookingViewModel is built from a FerryBooking model alone.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public interface IFerryBookingViewModelFactory
    {
        FerryBookingViewModel Create(
            FerryBooking model);
    }
}
