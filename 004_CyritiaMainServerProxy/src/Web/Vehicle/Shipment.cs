/*
 * Gives a summary and a shipment list for one VHC_Id over a date range, and runs ownership checks
 * for a DEL_Id or a SHI_Id. Each passes a route under /WebVehicleShipment/ and a parameter object
 * to the injected caller. Unlike the supplier versions, no SUP_Id is sent, so VHC_Id and OFF_Id
 * alone scope each query.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Vehicle;
using Cyritia.Main.Api.Model.Parameters.Web.Vehicle;
using System.Data;
using System;

namespace Cyritia.Main.ServerProxy.Web.Vehicle
{
    public class Shipment : IShipment
    {
        private readonly ICallerBase _callerBase;

        public Shipment(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// DateFrom and DateTo are DateTime values passed through without conversion.
        /// GetVehicleShipments takes the same arguments under its own route.
        /// </summary>
        public System.Data.DataSet GetVehicleSummary(int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebVehicleShipment/GetVehicleSummary/", new ShipmentGetVehicleSummaryParameter() { OFF_Id = OFF_Id, VHC_Id = VHC_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        public System.Data.DataSet GetVehicleShipments(int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebVehicleShipment/GetVehicleShipments/", new ShipmentGetVehicleShipmentsParameter() { OFF_Id = OFF_Id, VHC_Id = VHC_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        /// <summary>
        /// Returns the caller's bool unchanged. CheckOwnershipShipment differs only in sending
        /// SHI_Id instead of DEL_Id.
        /// </summary>
        public bool CheckOwnershipDelivery(int OFF_Id, int VHC_Id, int DEL_Id)
        {
            return _callerBase.RestCall<bool>("/WebVehicleShipment/CheckOwnershipDelivery/", new ShipmentCheckOwnershipDeliveryParameter() { OFF_Id = OFF_Id, VHC_Id = VHC_Id, DEL_Id = DEL_Id });
        }

        public bool CheckOwnershipShipment(int OFF_Id, int VHC_Id, int SHI_Id)
        {
            return _callerBase.RestCall<bool>("/WebVehicleShipment/CheckOwnershipShipment/", new ShipmentCheckOwnershipShipmentParameter() { OFF_Id = OFF_Id, VHC_Id = VHC_Id, SHI_Id = SHI_Id });
        }
    }
}
