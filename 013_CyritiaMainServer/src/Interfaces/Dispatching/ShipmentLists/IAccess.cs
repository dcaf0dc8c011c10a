/*
 * Declares assignment-list handling: conflict checks, activation, building lists per resource
 * kind, attaching shipments and searching. The Create members return an int, while attaching and
 * activation return bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Interfaces.Dispatching.ShipmentLists
{
    public interface IAccess
    {
        DataSet CheckForConflicts(int OFF_Id, int ALI_Id);
        bool SetActive(int OFF_Id, int ALI_Id, bool active);
        /// <summary>
        /// Deactivates by scanningBatchId together with ALI_Id, unlike SetActive, which toggles
        /// either way.
        /// </summary>
        bool SetInactiveForScanningBatch(int OFF_Id, int scanningBatchId, int ALI_Id);
        AssignmentList GetAssignmentList(int OFF_Id, int ALI_Id, int REP_Id, string groupKey);
        /// <summary>
        /// Builds a list for a scanning batch. Only this form and CreateAssignmentList take a batch
        /// id and comment.
        /// </summary>
        int CreateScanningBatchAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int HUB_Id, int scanningBatchId, string scanningBatchComment);
        /// <summary>
        /// Only the employee and vehicle forms take includeShipmentsWithoutWorkingSession and a
        /// WSE_Id. The subcontractor, route and hub forms omit both.
        /// </summary>
        int CreateEmployeeAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int WSE_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub, bool includeShipmentsWithoutWorkingSession);
        int CreateVehicleAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int VHC_Id, int WSE_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub, bool includeShipmentsWithoutWorkingSession);
        int CreateSubcontractorAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int SCO_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub);
        int CreateRouteAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int ROU_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub);
        /// <summary>
        /// The hub form takes no OFF_Id_Resource.
        /// </summary>
        int CreateHubAssignmentList(int OFF_Id, int USR_Id, int HUB_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub);
        DataSet GetAssignmentListShipments(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_Id, int HUB_Id, bool includeShipmentsWithoutWorkingSession);
        /// <summary>
        /// The general form accepts every resource id at once plus batch data, but none of the
        /// pickup, lineHaul, delivery or pointToPoint flags.
        /// </summary>
        int CreateAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_Id, int HUB_Id, LocalDate? orderDate, bool groupByHub, int ScanningBatchId, string ScanningBatchComment);
        /// <summary>
        /// Attaches shipments to an existing ALI_Id. Each entry pairs an office id with an id.
        /// </summary>
        bool CreateAssignmentListShipments(int OFF_Id, int ALI_Id, List<OfficeIdAndId> shis);
        /// <summary>
        /// Searches by date range. includeUnfiled and includeFiled can both be set, and
        /// showInactive widens the result.
        /// </summary>
        DataSet Search(int OFF_Id, int DEL_Id, int SHI_Id, DateTime dateFrom, DateTime dateTo, bool includeUnfiled, bool includeFiled, bool showInactive);
    }
}
