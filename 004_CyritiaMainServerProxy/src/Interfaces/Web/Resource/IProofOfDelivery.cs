/*
 * Proof-of-delivery lookups: a wide shipment filter, the packages of one shipment, and POD types,
 * with sub-types fetched per POT id.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Resource
{
    public interface IProofOfDelivery
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// DateFrom and DateTo are strings rather than DateTime, with DateType as a separate int;
        /// the list matches IShipmentSearch.GetShipments minus its ShipmentsNotPickup and
        /// ShipmentsNotDelivered flags.
        /// </summary>
        DataSet GetShipments(int OFF_Id, int IOS_Id, int SUP_Id, int EMP_Id, int VHC_Id, int SCO_Id, int HUB_Id, int DEL_Id, int DateType, string DateFrom, string DateTo, string FreightBill, string SenderReference, string ReceiverReference, string PackageId, string From, string To, string SenderCity, string ReceiverCity, string ExtraId1, string Trail, string Resource, bool ActiveAffectsVehicleLoad, bool InScannedInPeriod, bool OutScannedInPeriod, bool Incoming, bool Outgoing, bool IncludeShipmentForOtherResources);

        DataSet GetPackages(int OFF_Id, int SHI_Id);
        DataSet GetAllPodTypes(int OFF_Id);
        DataSet GetAllSubPodTypes(int OFF_Id, int POT_Id);
    }
}
