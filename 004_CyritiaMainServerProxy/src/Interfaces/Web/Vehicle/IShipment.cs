/*
 * Vehicle-scoped counterpart of the driver and subcontractor calls, keyed by VHC id: a summary and
 * a shipment list over a date range with the fuel-extra switch, plus ownership checks for
 * deliveries and shipments.
 */
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Vehicle
{
    public interface IShipment
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetVehicleSummary(int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetVehicleShipments(int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        bool CheckOwnershipDelivery(int OFF_Id, int VHC_Id, int DEL_Id);
        bool CheckOwnershipShipment(int OFF_Id, int VHC_Id, int SHI_Id);
    }
}
