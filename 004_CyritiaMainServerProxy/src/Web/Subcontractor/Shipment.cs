/*
 * Reads shipment summaries and shipment lists for one SCO_Id over a date range, and runs two
 * CheckOwnership queries for a DEL_Id or a SHI_Id. Each call goes to the injected caller under
 * /WebSubcontractorShipment/. Each method sends one parameter object built from its arguments and
 * returns the caller's DataSet or bool.
 */
using System.Data;
using System;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Subcontractor;
using Cyritia.Main.Api.Model.Parameters.Web.Subcontractor;

namespace Cyritia.Main.ServerProxy.Web.Subcontractor
{
    public class Shipment : IShipment
    {
        private readonly ICallerBase _callerBase;

        public Shipment(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// GetSummary and GetShipments take the same five arguments and differ only in route.
        /// DateFrom and DateTo are DateTime values, passed through without conversion or range
        /// checks.
        /// </summary>
        public System.Data.DataSet GetSummary(int OFF_Id, int SCO_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSubcontractorShipment/GetSummary/", new ShipmentGetSummaryParameter() { OFF_Id = OFF_Id, SCO_Id = SCO_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        public System.Data.DataSet GetShipments(int OFF_Id, int SCO_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSubcontractorShipment/GetShipments/", new ShipmentGetShipmentsParameter() { OFF_Id = OFF_Id, SCO_Id = SCO_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        /// <summary>
        /// Returns the caller's bool unchanged. Nothing is cached, so each check goes through the
        /// caller again.
        /// </summary>
        public bool CheckOwnershipDelivery(int OFF_Id, int SCO_Id, int DEL_Id)
        {
            return _callerBase.RestCall<bool>("/WebSubcontractorShipment/CheckOwnershipDelivery/", new ShipmentCheckOwnershipDeliveryParameter() { OFF_Id = OFF_Id, SCO_Id = SCO_Id, DEL_Id = DEL_Id });
        }

        public bool CheckOwnershipShipment(int OFF_Id, int SCO_Id, int SHI_Id)
        {
            return _callerBase.RestCall<bool>("/WebSubcontractorShipment/CheckOwnershipShipment/", new ShipmentCheckOwnershipShipmentParameter() { OFF_Id = OFF_Id, SCO_Id = SCO_Id, SHI_Id = SHI_Id });
        }
    }
}
