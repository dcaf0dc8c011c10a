/*
 * Each method fills a parameter object from its arguments and returns the DataContainer that the
 * injected caller's RestCall yields for a route under DispatchingDriverMessage, such as
 * "/DispatchingDriverMessage/RevokeShipment/". No state is held besides the caller.
 */
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Dispatching;

public class DriverMessage : Server.Interfaces.Dispatching.IDriverMessage
{
    private readonly ICallerBase _callerBase;

    public DriverMessage(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataContainer Update(int OFF_Id, int DME_Id, int DME_DMS_Id, int USR_Id)
    {
        var para = new DriverMessageUpdateParameter { OFF_Id = OFF_Id, DME_Id = DME_Id, DME_DMS_Id = DME_DMS_Id, USR_Id = USR_Id };
        return _callerBase.RestCall<DataContainer>("/DispatchingDriverMessage/Update/", para);
    }

    public DataContainer RevokeDeliveryShipments(int OFF_Id, int DEL_Id)
    {
        var para = new DriverMessageRevokeDeliveryShipmentsParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id };
        return _callerBase.RestCall<DataContainer>("/DispatchingDriverMessage/RevokeDeliveryShipments/", para);
    }

    public DataContainer RevokeShipment(int OFF_Id, int SHI_Id)
    {
        var para = new DriverMessageRevokeShipmentParameter { OFF_Id = OFF_Id, SHI_Id = SHI_Id };
        return _callerBase.RestCall<DataContainer>("/DispatchingDriverMessage/RevokeShipment/", para);
    }

    /// <summary>
    /// OFF_Id is paired with SHI_Id, and OFF_Id_Resource is paired with EMP_Id and VHC_Id. All five
    /// are plain ints in adjacent positions, so positional callers must keep them in this order
    /// because a swap still compiles.
    /// </summary>
    public DataContainer RevokeShipmentWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id)
    {
        var para = new DriverMessageRevokeShipmentWithResourceParameter { OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id };
        return _callerBase.RestCall<DataContainer>("/DispatchingDriverMessage/RevokeShipmentWithResource/", para);
    }
}
