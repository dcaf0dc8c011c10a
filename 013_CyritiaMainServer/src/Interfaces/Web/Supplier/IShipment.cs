/*
 * Declares supplier-web driver and vehicle summaries and shipment lists over a date range,
 * customer search and ownership checks by SUP_Id. It also covers allowed shipment statuses and a
 * shipment checked flag.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Supplier
{
    public interface IShipment : ISoaService
    {
        /// <summary>
        /// GetDriversSummary takes no EMP_Id, while GetDriverSummary adds one; the vehicle pair
        /// below follows the same pattern with VHC_Id.
        /// </summary>
        DataSet GetDriversSummary(int OFF_Id, int SUP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetDriverSummary(int OFF_Id, int SUP_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetDriverShipments(int OFF_Id, int SUP_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetVehiclesSummary(int OFF_Id, int SUP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetVehicleSummary(int OFF_Id, int SUP_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetVehicleShipments(int OFF_Id, int SUP_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet SearchCustomer(int OFF_Id, string keyWord);
        bool CheckOwnershipDelivery(int OFF_Id, int SUP_Id, int DEL_Id);
        bool CheckOwnershipShipment(int OFF_Id, int SUP_Id, int SHI_Id);
        /// <summary>
        /// Each of the five STS_AvailableOn flags is bool?, so null is a third value a caller can
        /// pass.
        /// </summary>
        DataSet GetAllowedShipmentStatuses(int OFF_Id, bool? STS_AvailableOnTerminalWeb, bool? STS_AvailableOnSupplierWeb, bool? STS_AvailableOnSubcontractorWeb, bool? STS_AvailableOnVehicleWeb, bool? STS_AvailableOnEmployeeWeb);
        bool SetShipmentChecked(int OFF_Id, int SHI_Id, bool isChecked);
    }
}
