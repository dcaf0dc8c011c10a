/*
 * Declares assignment-list operations: a conflict check, activation, reading a
 * Model.AssignmentList, and creation per scanning batch, employee, vehicle, subcontractor, route
 * or hub. Each Create...AssignmentList call returns an int. Order dates are NodaTime LocalDate?
 * values, so the signatures accept a null date. Search alone uses System.DateTime for its range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching.ShipmentLists
{
    public interface IAccess
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet CheckForConflicts(int OFF_Id, int ALI_Id);

        bool SetActive(int OFF_Id, int ALI_Id, bool active);

        Model.AssignmentList GetAssignmentList(int OFF_Id, int ALI_Id, int REP_Id, string groupKey);

        int CreateScanningBatchAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id,
          int VHC_Id, int SCO_Id, int HUB_Id, int scanningBatchId, string scanningBatchComment);

        /// <summary>
        /// Only the employee and vehicle variants take WSE_Id and
        /// includeShipmentsWithoutWorkingSession. The subcontractor, route and hub variants share
        /// the pickup, lineHaul, delivery, pointToPoint and groupByHub flags without them.
        /// </summary>
        int CreateEmployeeAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, 
          int WSE_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub, bool includeShipmentsWithoutWorkingSession);
      
        int CreateVehicleAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int VHC_Id, int WSE_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub, bool includeShipmentsWithoutWorkingSession);

        int CreateSubcontractorAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int SCO_Id,
          LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub);

        int CreateRouteAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int ROU_Id,
          LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub);

        /// <summary>
        /// The hub variant is the only creation call without OFF_Id_Resource.
        /// </summary>
        int CreateHubAssignmentList(int OFF_Id, int USR_Id, int HUB_Id,
          LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub);

        /// <summary>
        /// Takes every resource id at once plus HUB_Id, unlike the per-resource creation calls, and
        /// has no date or type flags.
        /// </summary>
        DataSet GetAssignmentListShipments(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id,  int VHC_Id, int WSE_Id, int SCO_Id, int ROU_Id, int HUB_Id, bool includeShipmentsWithoutWorkingSession);

        /// <summary>
        /// The general creation call also takes every resource id together with ScanningBatchId and
        /// ScanningBatchComment. It drops the pickup, lineHaul, delivery and pointToPoint flags but
        /// keeps groupByHub.
        /// </summary>
        int CreateAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_Id, int HUB_Id, LocalDate? orderDate, bool groupByHub, int ScanningBatchId, string ScanningBatchComment);
        /// <summary>
        /// Returns a bool rather than an int, with the shipments given as a list of
        /// Model.OfficeIdAndId.
        /// </summary>
        bool CreateAssignmentListShipments(int OFF_Id, int ALI_Id, List<Model.OfficeIdAndId> shis);


        /// <summary>
        /// Three booleans select unfiled, filed and inactive lists within the DateTime range.
        /// </summary>
        DataSet Search(
            int OFF_Id, int DEL_Id, int SHI_Id, DateTime dateFrom, DateTime dateTo, 
            bool includeUnfiled, bool includeFiled, bool showInactive
        );
    }

}
