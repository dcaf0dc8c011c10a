/*
 * Defines the inputs for supplier, supplier reference, terminal printing place, trail, vehicle,
 * vehicle type and trip cost group requests as classes of public get/set auto-properties with no
 * logic. The groups follow one pattern: OFF_Id plus the record's id for single-record actions, and
 * OFF_Id plus a bool for searches and alphabetical ordering. Each save shape instead wraps a model
 * from Cyritia.Main.Model and has no OFF_Id of its own. Unset members keep language defaults: ids
 * read 0, flags false, enums their zero value, and strings and models null.
 */
using System;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    /// <summary>
    /// This class is placed above the Supplier heading but uses SUP_Id like the supplier shapes
    /// below it.
    /// </summary>
    public class SupplierChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
        public bool Up { get; set; }
    }

    //--------------------------------------------Supplier--------------------------------------------
    public class SupplierChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class SupplierSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }

    public class SupplierGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
    }

    public class SupplierSaveParameter
    {
        /// <summary>
        /// mod is a Supplier model and is null until assigned.
        /// </summary>
        public Supplier mod { get; set; }
    }

    public class SupplierGetAllForExcelExportParameter
    {
        public int OFF_Id { get; set; }
    }

    public class SupplierCheckSupplierCodeInUseParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
        /// <summary>
        /// SUP_Code travels with SUP_Id. It is null when unset, and nothing here trims or
        /// normalises it.
        /// </summary>
        public string SUP_Code { get; set; }
    }

    public class SupplierGetAllEmployeesParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
        public String SearchText { get; set; }
        /// <summary>
        /// SearchMode is the enum nested in the Employee model. When unset it holds that enum's
        /// zero value, whichever member that is.
        /// </summary>
        public Cyritia.Main.Model.Registers.Employees.Employee.EmployeeSearchModes SearchMode { get; set; }
        public bool ShowInactive { get; set; }
    }

    public class SupplierSaveEmployeesConnectedParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
        public int EMP_Id { get; set; }
        /// <summary>
        /// One supplier-employee pair is named by SUP_Id and EMP_Id. Connected defaults to false,
        /// so an unset flag reads the same as an explicit false.
        /// </summary>
        public bool Connected { get; set; }
    }

    public class SupplierGetAllEmployeesForSupplierParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
    }

    public class SupplierGetAllVehiclesParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
        public String SearchText { get; set; }
        /// <summary>
        /// The vehicle search uses VehicleSearchTypes under the same SearchMode name as the
        /// employee search. The two shapes therefore match by member names but not by member types.
        /// </summary>
        public Cyritia.Main.Model.Registers.Vehicle.VehicleSearchTypes SearchMode { get; set; }
        public bool ShowInactive { get; set; }
    }

    public class SupplierSaveVehiclesConnectedParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
        public int VHC_Id { get; set; }
        /// <summary>
        /// This is the vehicle counterpart of the employee link shape, pairing VHC_Id with SUP_Id.
        /// Connected is false when unset.
        /// </summary>
        public bool Connected { get; set; }
    }

    public class SupplierGetAllVehiclesForSupplierParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
    }

    public class SupplierGetSupplierLookUpForImportServiceParameter
    {
        public int OFF_Id { get; set; }
    }

    public class SupplierUpdatePasswordParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
        /// <summary>
        /// newPassword is a plain string and is null when unset. The supplier, supplier reference
        /// and vehicle password shapes share this layout.
        /// </summary>
        public String newPassword { get; set; }
    }

    //--------------------------------------------SupplierReference--------------------------------------------
    public class SupplierReferenceGetNewParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// GetNew and Search carry the parent SRE_SUP_Id, and GetSingle carries both SRE_Id and
        /// SRE_SUP_Id. The other reference actions name only SRE_Id.
        /// </summary>
        public int SRE_SUP_Id { get; set; }
    }
    public class SupplierReferenceSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int SRE_Id { get; set; }
    }
    public class SupplierReferenceSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int SRE_Id { get; set; }
        public bool SRE_Active { get; set; }
    }
    public class SupplierReferenceCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SRE_Id { get; set; }
    }
    public class SupplierReferenceDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SRE_Id { get; set; }
    }
    public class SupplierReferenceChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int SRE_Id { get; set; }
        public bool Up { get; set; }
    }

    public class SupplierReferenceChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class SupplierReferenceSearchParameter
    {
        public int OFF_Id { get; set; }
        public int SRE_SUP_Id { get; set; }
        public bool activeOnly { get; set; }
    }

    public class SupplierReferenceGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SRE_Id { get; set; }
        public int SRE_SUP_Id { get; set; }
    }

    public class SupplierReferenceSaveParameter
    {
        /// <summary>
        /// mod is a SupplierReference model and is null until assigned.
        /// </summary>
        public SupplierReference mod { get; set; }
    }

    public class SupplierReferenceUpdatePasswordParameter
    {
        public int OFF_Id { get; set; }
        public int SRE_Id { get; set; }
        public string newPassword { get; set; }
    }

    //--------------------------------------------TerminalPrintingPlace--------------------------------------------
    public class TerminalPrintingPlaceGetNewParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// GetNew, Search and GetSingle for printing places are scoped by HUB_Id as well as OFF_Id.
        /// The other printing place actions name only TPP_Id, and this group has no SetDefault
        /// shape.
        /// </summary>
        public int HUB_Id { get; set; }
    }
    public class TerminalPrintingPlaceSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int TPP_Id { get; set; }
        public bool TPP_Active { get; set; }
    }
    public class TerminalPrintingPlaceCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TPP_Id { get; set; }
    }
    public class TerminalPrintingPlaceDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TPP_Id { get; set; }
    }
    public class TerminalPrintingPlaceChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int TPP_Id { get; set; }
        public bool Up { get; set; }
    }

    public class TerminalPrintingPlaceChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class TerminalPrintingPlaceSearchParameter
    {
        public int OFF_Id { get; set; }
        public int HUB_Id { get; set; }
        public bool activeOnly { get; set; }
    }

    public class TerminalPrintingPlaceGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int TPP_Id { get; set; }
        public int HUB_Id { get; set; }
    }

    public class TerminalPrintingPlaceSaveParameter
    {
        public TerminalPrintingPlace mod { get; set; }
    }

    //--------------------------------------------Trail--------------------------------------------
    public class TrailGetNewParameter
    {
        /// <summary>
        /// The trail shapes repeat the full ten-shape pattern, keyed by TRA_Id with TRA_Active as
        /// the flag.
        /// </summary>
        public int OFF_Id { get; set; }
    }
    public class TrailSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int TRA_Id { get; set; }
    }
    public class TrailSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int TRA_Id { get; set; }
        public bool TRA_Active { get; set; }
    }
    public class TrailCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TRA_Id { get; set; }
    }
    public class TrailDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TRA_Id { get; set; }
    }
    public class TrailChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int TRA_Id { get; set; }
        public bool Up { get; set; }
    }

    public class TrailChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class TrailSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }

    public class TrailGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int TRA_Id { get; set; }
    }

    public class TrailSaveParameter
    {
        public Trail mod { get; set; }
    }

    //--------------------------------------------Vehicle--------------------------------------------
    public class VehicleGetNewParameter
    {
        /// <summary>
        /// The vehicle shapes follow the pattern without a SetDefault. They then add a number
        /// check, working-session queries, exports, a dimension summary and two password shapes.
        /// </summary>
        public int OFF_Id { get; set; }
    }
    public class VehicleSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
        public bool VHC_Active { get; set; }
    }
    public class VehicleCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
    }
    public class VehicleDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
    }
    public class VehicleChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
        public bool Up { get; set; }
    }

    public class VehicleChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class VehicleSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }

    public class VehicleGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
    }

    public class VehicleSaveParameter
    {
        public Vehicle mod { get; set; }
    }
    public class VehicleCheckVehicleNumberInUseParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
        /// <summary>
        /// VHC_Number travels with VHC_Id. It is null when unset and is not normalised here.
        /// </summary>
        public string VHC_Number { get; set; }
    }
    public class VehicleGetWorkingSessionsParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
        /// <summary>
        /// StartDate and StopDate are DateTime values that hold DateTime.MinValue when unset.
        /// Nothing here checks that StartDate comes before StopDate or sets their Kind.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime StopDate { get; set; }
    }
    public class VehicleGetAllForExcelExportParameter
    {
        public int OFF_Id { get; set; }
    }
    public class VehicleGetVehicleLookUpForImportServiceParameter
    {
        public int OFF_Id { get; set; }
    }
    public class VehicleGetDimensionSummaryParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
        /// <summary>
        /// date is a NodaTime LocalDate with no time of day or zone, and holds LocalDate's default
        /// when unset. DEL_Id defaults to 0.
        /// </summary>
        public NodaTime.LocalDate date { get; set; }
        public int DEL_Id { get; set; }
    }
    public class VehicleMergeWorkingSessionParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Two working sessions are named only by their ids, with no vehicle id. Nothing here
        /// requires the two ids to differ.
        /// </summary>
        public int firstWSE_Id { get; set; }
        public int secondWSE_Id { get; set; }
    }
    public class VehicleUpdatePasswordParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
        public String newPassword { get; set; }
    }
    /// <summary>
    /// It has the same members as VehicleUpdatePasswordParameter. Only the type differs, so the
    /// request is told apart by which class is used.
    /// </summary>
    public class VehicleUpdatePasswordWithLegacyCaseInsensitivityParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
        public String newPassword { get; set; }
    }

    //--------------------------------------------VehicleType--------------------------------------------
    public class VehicleTypeGetNewParameter
    {
        /// <summary>
        /// The vehicle type shapes follow the full pattern keyed by VHT_Id, plus a lookup by name
        /// and code.
        /// </summary>
        public int OFF_Id { get; set; }
    }
    public class VehicleTypeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int VHT_Id { get; set; }
    }
    public class VehicleTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int VHT_Id { get; set; }
        public bool VHT_Active { get; set; }
    }
    public class VehicleTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int VHT_Id { get; set; }
    }
    public class VehicleTypeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int VHT_Id { get; set; }
    }
    public class VehicleTypeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int VHT_Id { get; set; }
        public bool Up { get; set; }
    }

    public class VehicleTypeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class VehicleTypeSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }

    public class VehicleTypeGetAllVehicleTypesParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// VHT_Name and VHT_Code are both strings that are null when unset. includeInactive is
        /// false unless set.
        /// </summary>
        public string VHT_Name { get; set; }
        public string VHT_Code { get; set; }
        public bool includeInactive { get; set; }
    }

    public class VehicleTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int VHT_Id { get; set; }
    }

    public class VehicleTypeSaveParameter
    {
        /// <summary>
        /// mod is a VehicleType model and is null until assigned.
        /// </summary>
        public VehicleType mod { get; set; }
    }

    //--------------------------------------------TripCostGroup--------------------------------------------
    public class TripCostGroupGetNewParameter
    {
        /// <summary>
        /// The trip cost group shapes have no SetDefault shape, and their ChangeOrder shape is
        /// declared last.
        /// </summary>
        public int OFF_Id { get; set; }
    }
    public class TripCostGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int TCG_Id { get; set; }
        public bool TCG_Active { get; set; }
    }
    public class TripCostGroupCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TCG_Id { get; set; }
    }
    public class TripCostGroupDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TCG_Id { get; set; }
    }

    public class TripCostGroupSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }

    public class TripCostGroupGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int TCG_Id { get; set; }
    }

    public class TripCostGroupSaveParameter
    {
        public TripCostGroup mod { get; set; }
    }

    public class TripCostGroupChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class TripCostGroupChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Unlike every other ChangeOrder shape, this one names its id itemId and its flag
        /// lowercase up. Code that fills it by member name must use these exact names.
        /// </summary>
        public int itemId { get; set; }
        public bool up { get; set; }
    }
}
