/*
 * Shipment search with a single wide GetShipments filter.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Resource
{
    public interface IShipmentSearch
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// Same list as IProofOfDelivery.GetShipments, but with ShipmentsNotPickup and
        /// ShipmentsNotDelivered placed before the last flag, so positional calls copied between
        /// the two shift.
        /// </summary>
        DataSet GetShipments(int OFF_Id, int IOS_Id, int SUP_Id, int EMP_Id, int VHC_Id, int SCO_Id, int HUB_Id, int DEL_Id, int DateType, string DateFrom, string DateTo, string FreightBill, string SenderReference, string ReceiverReference, string PackageId, string From, string To, string SenderCity, string ReceiverCity, string ExtraId1, string Trail, string Resource, bool ActiveAffectsVehicleLoad, bool InScannedInPeriod, bool OutScannedInPeriod, bool Incoming, bool Outgoing, bool ShipmentsNotPickup, bool ShipmentsNotDelivered, bool IncludeShipmentForOtherResources);
    }
}
