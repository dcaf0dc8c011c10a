/*
 * Forwards a trip-status change for one delivery through the injected caller, packing the three
 * ids into a parameter object and handing it to RestCall with a fixed route string.
 */
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Dispatching;

public class Delivery : Server.Interfaces.Dispatching.IDelivery
{
    private readonly ICallerBase _callerBase;

    public Delivery(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataContainer SetTripStatus(int OFF_Id, int DEL_Id, int DEL_TST_Id)
    {
        var para = new DeliverySetTripStatusParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id, DEL_TST_Id = DEL_TST_Id };
        return _callerBase.RestCall<DataContainer>("/DispatchingDelivery/SetTripStatus/", para);
    }
}
