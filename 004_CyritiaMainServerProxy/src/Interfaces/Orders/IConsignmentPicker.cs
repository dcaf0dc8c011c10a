/*
 * Declares consignment searches by customer, employee, vehicle, optional dates, search mode and
 * optional id. It also lists candidate shipments for a period and supplier, flags a shipment as
 * not to be credited for a USR_Id, and lists dispatching consignments for a period.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Specialized;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    public interface IConsignmentPicker
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        List<Delivery> SearchConsignments(int OFF_Id, int CUS_Id, int SCO_Id, int EMP_Id, int VHC_Id, DateTime? fromDate, DateTime? untilDate, string searchMode, int? id);
        List<ConsignmentShipment> GetCandidatesForAutoConsignment(int OFF_Id, DateTime dateFrom, DateTime dateTo, int SUP_Id, int SCO_Id, bool excludeNotToBeCredited);

        bool SetShipmentNotToBeCreditedFromAutoConsignment(int OFF_Id, int SHI_Id, int USR_Id);
        List<ConsignmentShipment> GetDispatchingConsignmentsForPeriod(int OFF_Id, DateTime dateFrom, DateTime dateTo);
    }
}
