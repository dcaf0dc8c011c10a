/*
 * Declares setting a trip status on one delivery, with the result returned in a DataContainer.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

public interface IDelivery
{
    DataContainer SetTripStatus(int OFF_Id, int DEL_Id, int DEL_TST_Id);
}
