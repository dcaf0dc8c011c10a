using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Handles driver message responses and revokes admin messages.
/// </summary>
public interface IDriverMessage
{
    /// <summary>
    /// Action data for a manual response, whether it's a Stop Code for a DAS Consignment or a response to an admin message.
    /// </summary>
    /// <param name="OFF_Id">the office which handled the response</param>
    /// <param name="DME_Id">the instance which has responded</param>
    /// <param name="DME_DMS_Id">the response id (StopCodeId or AdminMessageResponseId</param>
    /// <param name="USR_Id">the employee doing it</param>
    /// <returns></returns>
    DataContainer Update(int OFF_Id, int DME_Id, int DME_DMS_Id, int USR_Id);

    /// <summary>
    /// Admin message (Abrakadabra) revoke for all shipments in a consignment
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <returns>a power loaded container for direct updating.</returns>
    DataContainer RevokeDeliveryShipments(int OFF_Id, int DEL_Id);

    /// <summary>
    /// Admin message (Abrakadabra) revoke for a single shipment.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SHI_Id"></param>
    /// <returns>a power loaded container for direct updating.</returns>
    DataContainer RevokeShipment(int OFF_Id, int SHI_Id);

    /// <summary>
    /// Admin message (Abrakadabra) revoke for a single shipment.
    /// Secures that only the correct employee or vehicle id can recieve the stop code request.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SHI_Id"></param>
    /// <param name="OFF_Id_Resource"></param>
    /// <param name="EMP_Id"></param>
    /// <param name="VHC_Id"></param>
    /// <returns>a power loaded container for direct updating.</returns>
    DataContainer RevokeShipmentWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id);
}
