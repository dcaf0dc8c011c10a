/*
 * Declares one shipment search taking DateFrom and DateTo as strings alongside an int DateType,
 * followed by text filters and nine bool switches.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Resource
{
    public interface IShipmentSearch : ISoaService
    {
        DataSet GetShipments(int OFF_Id, int IOS_Id, int SUP_Id, int EMP_Id, int VHC_Id, int SCO_Id, int HUB_Id, int DEL_Id, int DateType, string DateFrom, string DateTo, string FreightBill, string SenderReference, string ReceiverReference, string PackageId, string From, string To, string SenderCity, string ReceiverCity, string ExtraId1, string Trail, string Resource, bool ActiveAffectsVehicleLoad, bool InScannedInPeriod, bool OutScannedInPeriod, bool Incoming, bool Outgoing, bool ShipmentsNotPickup, bool ShipmentsNotDelivered, bool IncludeShipmentForOtherResources, bool PendingOrdersEnabled);
    }
}
