/*
 * Declares shipment, package and POD-type lookups for the resource web. GetShipments has the same
 * parameters as IShipmentSearch.GetShipments minus ShipmentsNotPickup, ShipmentsNotDelivered and
 * PendingOrdersEnabled, with dates passed as strings.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Resource
{
    public interface IProofOfDelivery : ISoaService
    {
        DataSet GetShipments(int OFF_Id, int IOS_Id, int SUP_Id, int EMP_Id, int VHC_Id, int SCO_Id, int HUB_Id, int DEL_Id, int DateType, string DateFrom, string DateTo, string FreightBill, string SenderReference, string ReceiverReference, string PackageId, string From, string To, string SenderCity, string ReceiverCity, string ExtraId1, string Trail, string Resource, bool ActiveAffectsVehicleLoad, bool InScannedInPeriod, bool OutScannedInPeriod, bool Incoming, bool Outgoing, bool IncludeShipmentForOtherResources);
        DataSet GetPackages(int OFF_Id, int SHI_Id);
        DataSet GetAllPodTypes(int OFF_Id);
        DataSet GetAllSubPodTypes(int OFF_Id, int POT_Id);
    }
}
