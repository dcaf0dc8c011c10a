/*
 * Queries shipments, their packages and the lists of POD types and sub types through the injected
 * caller. Each method sends one parameter object to a route under /WebResourceProofOfDelivery/ and
 * returns a DataSet. The class keeps only the caller, so its methods can be called in any order on
 * this side.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Resource;
using Cyritia.Main.Api.Model.Parameters.Web.Resource;
using System.Data;

namespace Cyritia.Main.ServerProxy.Web.Resource
{
    public class ProofOfDelivery : IProofOfDelivery
    {
        private readonly ICallerBase _callerBase;

        public ProofOfDelivery(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Copies twenty-eight filter arguments into ProofOfDeliveryGetShipmentsParameter by name:
        /// nine ints including DateType, thirteen strings and six bools. The date bounds travel as
        /// strings, so no format is applied here. ShipmentSearch.GetShipments takes the same list
        /// plus three more flags.
        /// </summary>
        public System.Data.DataSet GetShipments(int OFF_Id, int IOS_Id, int SUP_Id, int EMP_Id, int VHC_Id, int SCO_Id, int HUB_Id, int DEL_Id, int DateType, string DateFrom, string DateTo, string FreightBill, string SenderReference, string ReceiverReference, string PackageId, string From, string To, string SenderCity, string ReceiverCity, string ExtraId1, string Trail, string Resource, bool ActiveAffectsVehicleLoad, bool InScannedInPeriod, bool OutScannedInPeriod, bool Incoming, bool Outgoing, bool IncludeShipmentForOtherResources)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebResourceProofOfDelivery/GetShipments/", new ProofOfDeliveryGetShipmentsParameter() { OFF_Id = OFF_Id, IOS_Id = IOS_Id, SUP_Id = SUP_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, HUB_Id = HUB_Id, DEL_Id = DEL_Id, DateType = DateType, DateFrom = DateFrom, DateTo = DateTo, FreightBill = FreightBill, SenderReference = SenderReference, ReceiverReference = ReceiverReference, PackageId = PackageId, From = From, To = To, SenderCity = SenderCity, ReceiverCity = ReceiverCity, ExtraId1 = ExtraId1, Trail = Trail, Resource = Resource, ActiveAffectsVehicleLoad = ActiveAffectsVehicleLoad, InScannedInPeriod = InScannedInPeriod, OutScannedInPeriod = OutScannedInPeriod, Incoming = Incoming, Outgoing = Outgoing, IncludeShipmentForOtherResources = IncludeShipmentForOtherResources });
        }

        public System.Data.DataSet GetPackages(int OFF_Id, int SHI_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebResourceProofOfDelivery/GetPackages/", new ProofOfDeliveryGetPackagesParameter() { OFF_Id = OFF_Id, SHI_Id = SHI_Id });
        }

        public System.Data.DataSet GetAllPodTypes(int OFF_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebResourceProofOfDelivery/GetAllPodTypes/", new ProofOfDeliveryGetAllPodTypesParameter() { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Sends POT_Id next to OFF_Id, unchanged, while GetAllPodTypes sends OFF_Id alone.
        /// </summary>
        public System.Data.DataSet GetAllSubPodTypes(int OFF_Id, int POT_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebResourceProofOfDelivery/GetAllSubPodTypes/", new ProofOfDeliveryGetAllSubPodTypesParameter() { OFF_Id = OFF_Id, POT_Id = POT_Id });
        }
    }
}
