/*
 * Driver-scoped web calls: a summary and a shipment list for one employee over a date range, with
 * an IncludeFuelExtra switch, plus yes/no checks that a delivery or shipment belongs to that
 * employee.
 */
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Driver
{
    public interface IShipment
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetDriverSummary(int OFF_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetDriverShipments(int OFF_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        bool CheckOwnershipDelivery(int OFF_Id, int EMP_Id, int DEL_Id);
        bool CheckOwnershipShipment(int OFF_Id, int EMP_Id, int SHI_Id);
    }
}
