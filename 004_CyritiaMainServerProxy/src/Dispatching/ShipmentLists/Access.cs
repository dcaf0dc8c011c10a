/*
 * Drives dispatching assignment lists: creating them per employee, vehicle, subcontractor, route,
 * hub or scanning batch, attaching shipments, toggling activity, checking conflicts, fetching and
 * searching. Each method copies its arguments into a matching Access…Parameter object. It passes
 * that object to the shared ICallerBase on a literal "/DispatchingShipmentListsAccess/" route and
 * returns what RestCall yields. Nothing here validates ids, dates or flags or enforces a call
 * order, and exceptions from RestCall are not caught.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Dispatching.ShipmentLists;
using Cyritia.Main.Api.Model.Parameters.Dispatching.ShipmentLists;

namespace Cyritia.Main.ServerProxy.Dispatching.ShipmentLists {
    /// <summary>
    /// Holds only the caller reference, so one instance can serve any number of calls without
    /// keeping list state between them.
    /// </summary>
    public class Access : IAccess {
        private readonly ICallerBase _callerBase;

        public Access(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The DataSet is returned untouched, so its tables and columns are whatever the route
        /// handler sends back.
        /// </summary>
        public DataSet CheckForConflicts(int OFF_Id, int ALI_Id) {
            return _callerBase.RestCall<DataSet>("/DispatchingShipmentListsAccess/CheckForConflicts/", new AccessCheckForConflictsParameter
            {
OFF_Id = OFF_Id, ALI_Id = ALI_Id, 
            });
        }

        /// <summary>
        /// active is forwarded as given, so this single route is used both to activate and to
        /// deactivate.
        /// </summary>
        public bool SetActive(int OFF_Id, int ALI_Id, bool active) {
            return _callerBase.RestCall<bool>("/DispatchingShipmentListsAccess/SetActive/", new AccessSetActiveParameter
            {
OFF_Id = OFF_Id, ALI_Id = ALI_Id, active = active, 
            });
        }

        /// <summary>
        /// ALI_Id comes last here, after scanningBatchId, while other methods take it second. Both
        /// are ints, so swapped arguments compile without warning.
        /// </summary>
        public bool SetInactiveForScanningBatch(int OFF_Id, int scanningBatchId, int ALI_Id) {
            return _callerBase.RestCall<bool>("/DispatchingShipmentListsAccess/SetInactiveForScanningBatch/", new AccessSetInactiveForScanningBatchParameter
            {
OFF_Id = OFF_Id, scanningBatchId = scanningBatchId, ALI_Id = ALI_Id, 
            });
        }

        public AssignmentList GetAssignmentList(int OFF_Id, int ALI_Id, int REP_Id, string groupKey) {
            return _callerBase.RestCall<AssignmentList>("/DispatchingShipmentListsAccess/GetAssignmentList/", new AccessGetAssignmentListParameter
            {
OFF_Id = OFF_Id, ALI_Id = ALI_Id, REP_Id = REP_Id, groupKey = groupKey, 
            });
        }

        /// <summary>
        /// The resource ids are plain ints with no null, so an unused one still needs some value.
        /// scanningBatchComment is forwarded as is, null included.
        /// </summary>
        public int CreateScanningBatchAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int HUB_Id, int scanningBatchId, string scanningBatchComment) {
            return _callerBase.RestCall<int>("/DispatchingShipmentListsAccess/CreateScanningBatchAssignmentList/", new AccessCreateScanningBatchAssignmentListParameter
            {
OFF_Id = OFF_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, HUB_Id = HUB_Id, scanningBatchId = scanningBatchId, scanningBatchComment = scanningBatchComment, 
            });
        }

        /// <summary>
        /// Only the employee and vehicle creators also send WSE_Id and
        /// includeShipmentsWithoutWorkingSession. orderDate is a NodaTime LocalDate?, a date with
        /// no time of day or zone, and null is forwarded as null. The four flags pickup, lineHaul,
        /// delivery and pointToPoint travel separately, so any mix, even all false, reaches the
        /// handler.
        /// </summary>
        public int CreateEmployeeAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int WSE_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub, bool includeShipmentsWithoutWorkingSession) {
            return _callerBase.RestCall<int>("/DispatchingShipmentListsAccess/CreateEmployeeAssignmentList/", new AccessCreateEmployeeAssignmentListParameter
            {
OFF_Id = OFF_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, WSE_Id = WSE_Id, orderDate = orderDate, pickup = pickup, lineHaul = lineHaul, delivery = delivery, pointToPoint = pointToPoint, groupByHub = groupByHub, includeShipmentsWithoutWorkingSession = includeShipmentsWithoutWorkingSession, 
            });
        }

        /// <summary>
        /// This mirrors CreateEmployeeAssignmentList, with VHC_Id in place of EMP_Id.
        /// </summary>
        public int CreateVehicleAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int VHC_Id, int WSE_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub, bool includeShipmentsWithoutWorkingSession) {
            return _callerBase.RestCall<int>("/DispatchingShipmentListsAccess/CreateVehicleAssignmentList/", new AccessCreateVehicleAssignmentListParameter
            {
OFF_Id = OFF_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, VHC_Id = VHC_Id, WSE_Id = WSE_Id, orderDate = orderDate, pickup = pickup, lineHaul = lineHaul, delivery = delivery, pointToPoint = pointToPoint, groupByHub = groupByHub, includeShipmentsWithoutWorkingSession = includeShipmentsWithoutWorkingSession, 
            });
        }

        /// <summary>
        /// The subcontractor and route variants drop WSE_Id and the working-session flag but keep
        /// OFF_Id_Resource.
        /// </summary>
        public int CreateSubcontractorAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int SCO_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub) {
            return _callerBase.RestCall<int>("/DispatchingShipmentListsAccess/CreateSubcontractorAssignmentList/", new AccessCreateSubcontractorAssignmentListParameter
            {
OFF_Id = OFF_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, SCO_Id = SCO_Id, orderDate = orderDate, pickup = pickup, lineHaul = lineHaul, delivery = delivery, pointToPoint = pointToPoint, groupByHub = groupByHub, 
            });
        }

        public int CreateRouteAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int ROU_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub) {
            return _callerBase.RestCall<int>("/DispatchingShipmentListsAccess/CreateRouteAssignmentList/", new AccessCreateRouteAssignmentListParameter
            {
OFF_Id = OFF_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, ROU_Id = ROU_Id, orderDate = orderDate, pickup = pickup, lineHaul = lineHaul, delivery = delivery, pointToPoint = pointToPoint, groupByHub = groupByHub, 
            });
        }

        /// <summary>
        /// There is no OFF_Id_Resource here, so OFF_Id is the only office value sent.
        /// </summary>
        public int CreateHubAssignmentList(int OFF_Id, int USR_Id, int HUB_Id, LocalDate? orderDate, bool pickup, bool lineHaul, bool delivery, bool pointToPoint, bool groupByHub) {
            return _callerBase.RestCall<int>("/DispatchingShipmentListsAccess/CreateHubAssignmentList/", new AccessCreateHubAssignmentListParameter
            {
OFF_Id = OFF_Id, USR_Id = USR_Id, HUB_Id = HUB_Id, orderDate = orderDate, pickup = pickup, lineHaul = lineHaul, delivery = delivery, pointToPoint = pointToPoint, groupByHub = groupByHub, 
            });
        }

        /// <summary>
        /// Takes every resource id at once plus WSE_Id and the working-session flag, but no date.
        /// It returns a DataSet rather than an int.
        /// </summary>
        public DataSet GetAssignmentListShipments(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_Id, int HUB_Id, bool includeShipmentsWithoutWorkingSession) {
            return _callerBase.RestCall<DataSet>("/DispatchingShipmentListsAccess/GetAssignmentListShipments/", new AccessGetAssignmentListShipmentsParameter
            {
OFF_Id = OFF_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id, ROU_Id = ROU_Id, HUB_Id = HUB_Id, includeShipmentsWithoutWorkingSession = includeShipmentsWithoutWorkingSession, 
            });
        }

        /// <summary>
        /// Carries all resource ids, orderDate, groupByHub and the scanning batch values, but none
        /// of the four shipment-kind flags. ScanningBatchId is capitalised here because each
        /// property copies the name of its argument.
        /// </summary>
        public int CreateAssignmentList(int OFF_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_Id, int HUB_Id, LocalDate? orderDate, bool groupByHub, int ScanningBatchId, string ScanningBatchComment) {
            return _callerBase.RestCall<int>("/DispatchingShipmentListsAccess/CreateAssignmentList/", new AccessCreateAssignmentListParameter
            {
OFF_Id = OFF_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id, ROU_Id = ROU_Id, HUB_Id = HUB_Id, orderDate = orderDate, groupByHub = groupByHub, ScanningBatchId = ScanningBatchId, ScanningBatchComment = ScanningBatchComment, 
            });
        }

        /// <summary>
        /// shis is placed in the parameter object as the same list reference, and a null or empty
        /// list is forwarded without a check.
        /// </summary>
        public bool CreateAssignmentListShipments(int OFF_Id, int ALI_Id, List<OfficeIdAndId> shis) {
            return _callerBase.RestCall<bool>("/DispatchingShipmentListsAccess/CreateAssignmentListShipments/", new AccessCreateAssignmentListShipmentsParameter
            {
OFF_Id = OFF_Id, ALI_Id = ALI_Id, shis = shis, 
            });
        }

        /// <summary>
        /// The three flags are independent, and dateFrom and dateTo are not compared here, so a
        /// reversed range reaches the handler unchanged.
        /// </summary>
        public DataSet Search(int OFF_Id, int DEL_Id, int SHI_Id, DateTime dateFrom, DateTime dateTo, bool includeUnfiled, bool includeFiled, bool showInactive) {
            return _callerBase.RestCall<DataSet>("/DispatchingShipmentListsAccess/Search/", new AccessSearchParameter
            {
OFF_Id = OFF_Id, DEL_Id = DEL_Id, SHI_Id = SHI_Id, dateFrom = dateFrom, dateTo = dateTo, includeUnfiled = includeUnfiled, includeFiled = includeFiled, showInactive = showInactive, 
            });
        }
    }
}
