/*
 * Supplier web calls: driver and vehicle summaries and shipment lists over a date range for one
 * SUP id, customer search, ownership checks, a status lookup and two writes.
 */
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Supplier
{
    public interface IShipment
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// Stores an internal message on a delivery by DEL id; unlike the ownership checks, it
        /// takes no SUP id.
        /// </summary>
        bool SaveInternalMessage(int OFF_Id, int DEL_Id, string internalMessage);
        /// <summary>
        /// The plural forms GetDriversSummary and GetVehiclesSummary take no EMP or VHC id, while
        /// the singular forms narrow to one.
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
        /// One nullable flag per web (terminal, supplier, subcontractor, vehicle, employee), so a
        /// caller can leave any of them unset.
        /// </summary>
        DataSet GetAllowedShipmentStatuses(int OFF_Id, bool? STS_AvailableOnTerminalWeb, bool? STS_AvailableOnSupplierWeb, bool? STS_AvailableOnSubcontractorWeb, bool? STS_AvailableOnVehicleWeb, bool? STS_AvailableOnEmployeeWeb);
        /// <summary>
        /// Sets or clears a shipment's checked state by SHI id and returns a bool.
        /// </summary>
        bool SetShipmentChecked(int OFF_Id, int SHI_Id, bool isChecked);
    }
}
