/*
 * Gives driver and vehicle summaries and shipment lists over a date range, a customer keyword
 * search, two ownership checks, a shipment-status list and a way to set a checked flag. Each
 * method builds one parameter object from its arguments and passes it, with a route under
 * /WebSupplierShipment/, to the injected caller. It then returns that caller's DataSet or bool.
 * The class holds nothing besides the caller, so no call order is needed here.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Supplier;
using Cyritia.Main.Api.Model.Parameters.Web.Supplier;
using System.Data;
using System;

namespace Cyritia.Main.ServerProxy.Web.Supplier
{
    public class Shipment : IShipment
    {
        private readonly ICallerBase _callerBase;

        public Shipment(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Sends no EMP_Id. GetDriverSummary and GetDriverShipments add one, and otherwise take the
        /// same OFF_Id, SUP_Id, date range and IncludeFuelExtra.
        /// </summary>
        public System.Data.DataSet GetDriversSummary(int OFF_Id, int SUP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierShipment/GetDriversSummary/", new ShipmentGetDriversSummaryParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        /// <summary>
        /// DateFrom and DateTo are DateTime values, copied into the parameter object without
        /// conversion or checks that From precedes To.
        /// </summary>
        public System.Data.DataSet GetDriverSummary(int OFF_Id, int SUP_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierShipment/GetDriverSummary/", new ShipmentGetDriverSummaryParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id, EMP_Id = EMP_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        public System.Data.DataSet GetDriverShipments(int OFF_Id, int SUP_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierShipment/GetDriverShipments/", new ShipmentGetDriverShipmentsParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id, EMP_Id = EMP_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        /// <summary>
        /// The vehicle methods mirror the driver ones: VHC_Id takes the place of EMP_Id, and the
        /// routes are named after vehicles.
        /// </summary>
        public System.Data.DataSet GetVehiclesSummary(int OFF_Id, int SUP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierShipment/GetVehiclesSummary/", new ShipmentGetVehiclesSummaryParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        public System.Data.DataSet GetVehicleSummary(int OFF_Id, int SUP_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierShipment/GetVehicleSummary/", new ShipmentGetVehicleSummaryParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id, VHC_Id = VHC_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        public System.Data.DataSet GetVehicleShipments(int OFF_Id, int SUP_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierShipment/GetVehicleShipments/", new ShipmentGetVehicleShipmentsParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id, VHC_Id = VHC_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeFuelExtra = IncludeFuelExtra });
        }

        /// <summary>
        /// Unlike the other methods in this class, it sends no SUP_Id, only OFF_Id and keyWord.
        /// </summary>
        public System.Data.DataSet SearchCustomer(int OFF_Id, string keyWord)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierShipment/SearchCustomer/", new ShipmentSearchCustomerParameter() { OFF_Id = OFF_Id, keyWord = keyWord });
        }

        /// <summary>
        /// Both ownership checks pair SUP_Id with either DEL_Id or SHI_Id and return the caller's
        /// bool unchanged.
        /// </summary>
        public bool CheckOwnershipDelivery(int OFF_Id, int SUP_Id, int DEL_Id)
        {
            return _callerBase.RestCall<bool>("/WebSupplierShipment/CheckOwnershipDelivery/", new ShipmentCheckOwnershipDeliveryParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id, DEL_Id = DEL_Id });
        }

        public bool CheckOwnershipShipment(int OFF_Id, int SUP_Id, int SHI_Id)
        {
            return _callerBase.RestCall<bool>("/WebSupplierShipment/CheckOwnershipShipment/", new ShipmentCheckOwnershipShipmentParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id, SHI_Id = SHI_Id });
        }

        /// <summary>
        /// Each STS_ flag is a nullable bool passed through as is. A null is sent as null rather
        /// than turned into false, and what a null filter means is left to the receiver.
        /// </summary>
        public System.Data.DataSet GetAllowedShipmentStatuses(int OFF_Id, bool? STS_AvailableOnTerminalWeb, bool? STS_AvailableOnSupplierWeb, bool? STS_AvailableOnSubcontractorWeb, bool? STS_AvailableOnVehicleWeb, bool? STS_AvailableOnEmployeeWeb)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierShipment/GetAllowedShipmentStatuses/", new ShipmentGetAllowedShipmentStatusesParameter() { OFF_Id = OFF_Id, STS_AvailableOnTerminalWeb = STS_AvailableOnTerminalWeb, STS_AvailableOnSupplierWeb = STS_AvailableOnSupplierWeb, STS_AvailableOnSubcontractorWeb = STS_AvailableOnSubcontractorWeb, STS_AvailableOnVehicleWeb = STS_AvailableOnVehicleWeb, STS_AvailableOnEmployeeWeb = STS_AvailableOnEmployeeWeb });
        }

        /// <summary>
        /// Sends isChecked as given, so the same method both sets and clears the flag. The returned
        /// bool is the caller's result.
        /// </summary>
        public bool SetShipmentChecked(int OFF_Id, int SHI_Id, bool isChecked)
        {
            return _callerBase.RestCall<bool>("/WebSupplierShipment/SetShipmentChecked/", new ShipmentSetShipmentCheckedParameter() { OFF_Id = OFF_Id, SHI_Id = SHI_Id, isChecked = isChecked });
        }
    }
}
