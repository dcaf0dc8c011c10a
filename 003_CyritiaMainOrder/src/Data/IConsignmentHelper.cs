/*
 * Builds a consignment Delivery from a template Shipment and a CNT_Id, and refreshes consignment
 * data for a DEL_Id. The longer overload also takes the resource ids. RefreshConsignmentData
 * accepts an optional newConsignedShipments array, which is null by default.
 */
namespace Cyritia.Main.Order.Data
{
    public interface IConsignmentHelper
    {
        Delivery CreateConsignment(Shipment templateShipment, int CNT_Id, bool? creditConsignment = null, bool? invoiceConsignment = null, Shipment? baseShipment = null);
        Delivery CreateConsignment(Shipment templateShipment, int CNT_Id, bool? creditConsignment, bool? invoiceConsignment, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int WSE_Id, int STS_Id, Shipment? baseShipment);
        void RefreshConsignmentData(int OFF_Id, int DEL_Id, int USR_Id, int[]? newConsignedShipments = null);
    }
}
