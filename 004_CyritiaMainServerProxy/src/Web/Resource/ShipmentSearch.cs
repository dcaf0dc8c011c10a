/*
 * Runs a shipment search by forwarding its filter arguments to the injected caller under
 * /WebResourceShipmentSearch/GetShipments/ and returning the DataSet it yields. The single method
 * copies each argument into a parameter property of the same name, so the argument list and
 * ShipmentSearchGetShipmentsParameter have to stay in step.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Resource;
using Cyritia.Main.Api.Model.Parameters.Web.Resource;
using System.Data;

namespace Cyritia.Main.ServerProxy.Web.Resource
{
    public class ShipmentSearch : IShipmentSearch
    {
        private readonly ICallerBase _callerBase;

        public ShipmentSearch(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Takes thirty-one arguments: the twenty-eight of ProofOfDelivery.GetShipments plus
        /// ShipmentsNotPickup, ShipmentsNotDelivered and PendingOrdersEnabled. Positional callers
        /// should note that the two Shipments flags come before IncludeShipmentForOtherResources.
        /// DateFrom and DateTo are strings, passed as given with no parsing.
        /// </summary>
        public System.Data.DataSet GetShipments(int OFF_Id, int IOS_Id, int SUP_Id, int EMP_Id, int VHC_Id, int SCO_Id, int HUB_Id, int DEL_Id, int DateType, string DateFrom, string DateTo, string FreightBill, string SenderReference, string ReceiverReference, string PackageId, string From, string To, string SenderCity, string ReceiverCity, string ExtraId1, string Trail, string Resource, bool ActiveAffectsVehicleLoad, bool InScannedInPeriod, bool OutScannedInPeriod, bool Incoming, bool Outgoing, bool ShipmentsNotPickup, bool ShipmentsNotDelivered, bool IncludeShipmentForOtherResources, bool PendingOrdersEnabled)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebResourceShipmentSearch/GetShipments/", new ShipmentSearchGetShipmentsParameter() { OFF_Id = OFF_Id, IOS_Id = IOS_Id, SUP_Id = SUP_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, HUB_Id = HUB_Id, DEL_Id = DEL_Id, DateType = DateType, DateFrom = DateFrom, DateTo = DateTo, FreightBill = FreightBill, SenderReference = SenderReference, ReceiverReference = ReceiverReference, PackageId = PackageId, From = From, To = To, SenderCity = SenderCity, ReceiverCity = ReceiverCity, ExtraId1 = ExtraId1, Trail = Trail, Resource = Resource, ActiveAffectsVehicleLoad = ActiveAffectsVehicleLoad, InScannedInPeriod = InScannedInPeriod, OutScannedInPeriod = OutScannedInPeriod, Incoming = Incoming, Outgoing = Outgoing, ShipmentsNotPickup = ShipmentsNotPickup, ShipmentsNotDelivered = ShipmentsNotDelivered, IncludeShipmentForOtherResources = IncludeShipmentForOtherResources, PendingOrdersEnabled = PendingOrdersEnabled });
        }
    }
}
