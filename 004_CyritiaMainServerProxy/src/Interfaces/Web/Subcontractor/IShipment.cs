/*
 * Subcontractor-scoped counterpart of the driver calls: a summary and a shipment list per SCO id
 * over a date range, plus checks that a delivery or shipment belongs to that SCO id.
 */
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Subcontractor
{
    public interface IShipment
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetSummary(int OFF_Id, int SCO_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetShipments(int OFF_Id, int SCO_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        bool CheckOwnershipDelivery(int OFF_Id, int SCO_Id, int DEL_Id);
        bool CheckOwnershipShipment(int OFF_Id, int SCO_Id, int SHI_Id);
    }
}
