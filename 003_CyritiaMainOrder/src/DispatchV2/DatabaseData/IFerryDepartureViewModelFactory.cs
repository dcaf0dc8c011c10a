/*
 * Declares how a FerryDepartureViewModel is built from its FerryDeparture model alone.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public interface IFerryDepartureViewModelFactory
    {
        FerryDepartureViewModel Create(
            FerryDeparture model);
    }
}
