/*
 * Groups the inputs for assignment-list calls keyed by ALI_Id: conflict checks, active toggles,
 * creation variants for each resource kind, shipment listing and attachment, and a search. The
 * per-kind create types other than the scanning-batch one share OFF_Id, USR_Id and a nullable
 * NodaTime LocalDate orderDate, and each adds the id of its own kind.
 * AccessCreateAssignmentListParameter instead carries every one of those ids at once, and each
 * reads 0 unless set. It also has no pickup, lineHaul, delivery or pointToPoint flags. All types
 * are settable property bags with language defaults.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching.ShipmentLists;

public class AccessCheckForConflictsParameter
{
    public int OFF_Id { get; set; }
    public int ALI_Id { get; set; }
}

public class AccessSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int ALI_Id { get; set; }
    /// <summary>
    /// active is a plain bool, so an omitted value arrives as false, the same as an explicit false.
    /// </summary>
    public bool active { get; set; }
}

public class AccessSetInactiveForScanningBatchParameter
{
    public int OFF_Id { get; set; }
    public int scanningBatchId { get; set; }
    public int ALI_Id { get; set; }
}

public class AccessGetAssignmentListParameter
{
    public int OFF_Id { get; set; }
    public int ALI_Id { get; set; }
    public int REP_Id { get; set; }
    /// <summary>
    /// groupKey is a string that stays null when unset, while REP_Id beside it defaults to 0.
    /// </summary>
    public string groupKey { get; set; }
}

/// <summary>
/// Unlike the other create types, this one has no orderDate and no pickup, lineHaul, delivery,
/// pointToPoint or groupByHub flags. It names EMP_Id, VHC_Id, SCO_Id and HUB_Id together next to
/// scanningBatchId.
/// </summary>
public class AccessCreateScanningBatchAssignmentListParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
    public int HUB_Id { get; set; }
    public int scanningBatchId { get; set; }
    /// <summary>
    /// scanningBatchComment is lower case here but ScanningBatchComment on
    /// AccessCreateAssignmentListParameter. They are distinct members, so any copy between the two
    /// types must map them by hand.
    /// </summary>
    public string scanningBatchComment { get; set; }
}

public class AccessCreateEmployeeAssignmentListParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int WSE_Id { get; set; }
    /// <summary>
    /// A NodaTime LocalDate holds a calendar date with no time of day or time zone; it is null when
    /// unset.
    /// </summary>
    public NodaTime.LocalDate? orderDate { get; set; }
    public bool pickup { get; set; }
    public bool lineHaul { get; set; }
    public bool delivery { get; set; }
    public bool pointToPoint { get; set; }
    public bool groupByHub { get; set; }
    /// <summary>
    /// This flag is present only on the EMP and VHC create types and on
    /// AccessGetAssignmentListShipmentsParameter; the SCO, ROU and HUB create types lack it.
    /// </summary>
    public bool includeShipmentsWithoutWorkingSession { get; set; }
}

public class AccessCreateVehicleAssignmentListParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int VHC_Id { get; set; }
    public int WSE_Id { get; set; }
    public NodaTime.LocalDate? orderDate { get; set; }
    public bool pickup { get; set; }
    public bool lineHaul { get; set; }
    public bool delivery { get; set; }
    public bool pointToPoint { get; set; }
    public bool groupByHub { get; set; }
    public bool includeShipmentsWithoutWorkingSession { get; set; }
}

public class AccessCreateSubcontractorAssignmentListParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int SCO_Id { get; set; }
    public NodaTime.LocalDate? orderDate { get; set; }
    public bool pickup { get; set; }
    public bool lineHaul { get; set; }
    public bool delivery { get; set; }
    public bool pointToPoint { get; set; }
    public bool groupByHub { get; set; }
}

public class AccessCreateRouteAssignmentListParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int ROU_Id { get; set; }
    public NodaTime.LocalDate? orderDate { get; set; }
    public bool pickup { get; set; }
    public bool lineHaul { get; set; }
    public bool delivery { get; set; }
    public bool pointToPoint { get; set; }
    public bool groupByHub { get; set; }
}

/// <summary>
/// This is the only create type without OFF_Id_Resource. It keys on HUB_Id alone beside OFF_Id and
/// USR_Id.
/// </summary>
public class AccessCreateHubAssignmentListParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int HUB_Id { get; set; }
    public NodaTime.LocalDate? orderDate { get; set; }
    public bool pickup { get; set; }
    public bool lineHaul { get; set; }
    public bool delivery { get; set; }
    public bool pointToPoint { get; set; }
    public bool groupByHub { get; set; }
}

/// <summary>
/// It has the same id set as AccessCreateAssignmentListParameter, but no orderDate, groupByHub or
/// scanning-batch members, and it adds includeShipmentsWithoutWorkingSession.
/// </summary>
public class AccessGetAssignmentListShipmentsParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int WSE_Id { get; set; }
    public int SCO_Id { get; set; }
    public int ROU_Id { get; set; }
    public int HUB_Id { get; set; }
    public bool includeShipmentsWithoutWorkingSession { get; set; }
}

public class AccessCreateAssignmentListParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int WSE_Id { get; set; }
    public int SCO_Id { get; set; }
    public int ROU_Id { get; set; }
    public int HUB_Id { get; set; }
    public NodaTime.LocalDate? orderDate { get; set; }
    public bool groupByHub { get; set; }
    /// <summary>
    /// ScanningBatchId is a non-nullable int, so "no batch" can only be expressed as 0 here.
    /// </summary>
    public int ScanningBatchId { get; set; }
    public string ScanningBatchComment { get; set; }
}

public class AccessCreateAssignmentListShipmentsParameter
{
    public int OFF_Id { get; set; }
    public int ALI_Id { get; set; }
    /// <summary>
    /// shis is null until assigned, and a reader must treat null and an empty list as separate
    /// cases. A List does not stop the same OfficeIdAndId entry from appearing twice.
    /// </summary>
    public List<OfficeIdAndId> shis { get; set; }
}

public class AccessSearchParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int SHI_Id { get; set; }
    /// <summary>
    /// Both bounds are non-nullable DateTime, so an unset bound reads DateTime.MinValue.
    /// </summary>
    public System.DateTime dateFrom { get; set; }
    public System.DateTime dateTo { get; set; }
    public bool includeUnfiled { get; set; }
    /// <summary>
    /// includeUnfiled and includeFiled both default to false, so a caller that sets neither sends
    /// both as false.
    /// </summary>
    public bool includeFiled { get; set; }
    public bool showInactive { get; set; }
}
