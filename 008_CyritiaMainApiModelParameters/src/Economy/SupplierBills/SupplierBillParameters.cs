/*
 * Declares plain property classes for supplier bill periods, bills, credit-unit archiving and
 * period types, each named after an operation and none containing logic. Every class but the
 * period-type save carries OFF_Id. Most also carry SBP_Id, SBI_Id or SPT_Id to pick one record.
 * Dates use NodaTime LocalDate, except in the two bill search classes, which use DateTime. Unset
 * int, bool and date fields keep their type defaults, so the object cannot show whether a field
 * was omitted.
 */
using NodaTime;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    // ------------------------------
    // SupplierBillCreateBillPeriodParameter
    // ------------------------------
    public class SupplierBillCreateBillPeriodParameter
    {
        public int OFF_Id { get; set; }
        public int SPT_Id { get; set; }
        public int REG_Id { get; set; }
        public int USR_Id { get; set; }
        public int SII_Id { get; set; }
        /// <summary>
        /// SBP_EndDate is a non-nullable LocalDate, so leaving it out yields LocalDate's default
        /// value rather than null.
        /// </summary>
        public LocalDate SBP_EndDate { get; set; }
    }

    // ------------------------------
    // SupplierBillClosePeriodParameter
    // ------------------------------
    public class SupplierBillClosePeriodParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        /// <summary>
        /// Closing takes ASC_Id in addition to the period and user ids. The after-accounting class
        /// below takes the same ids without it.
        /// </summary>
        public int ASC_Id { get; set; }
        public int USR_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillClosePeriodAfterAccountingParameter
    // ------------------------------
    public class SupplierBillClosePeriodAfterAccountingParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        /// <summary>
        /// Apart from the missing ASC_Id, this class matches SupplierBillClosePeriodParameter.
        /// </summary>
        public int USR_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillCheckOpenPeriodParameter
    // ------------------------------
    public class SupplierBillCheckOpenPeriodParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillOpenPeriodParameter
    // ------------------------------
    public class SupplierBillOpenPeriodParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        /// <summary>
        /// The open class adds USR_Id to the OFF_Id and SBP_Id pair used by the check-open class
        /// above.
        /// </summary>
        public int USR_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillDeleteBillParameter
    // ------------------------------
    public class SupplierBillDeleteBillParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This delete targets one bill by SBI_Id, while the two delete classes below use SBP_Id.
        /// </summary>
        public int SBI_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillDeletePeriodParameter
    // ------------------------------
    public class SupplierBillDeletePeriodParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillDeleteBillsFromPeriodParameter
    // ------------------------------
    public class SupplierBillDeleteBillsFromPeriodParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class differs from SupplierBillDeletePeriodParameter only in its name.
        /// </summary>
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillSearchBillsParameter
    // ------------------------------
    public class SupplierBillSearchBillsParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        /// <summary>
        /// searchMode's type is nested in Cyritia.Main.Model.Economy.SupplierBills.SupplierBill.
        /// With no initialiser, an omitted value leaves that type's default.
        /// </summary>
        public Cyritia.Main.Model.Economy.SupplierBills.SupplierBill.SearchModes searchMode { get; set; }
        /// <summary>
        /// keyWord is non-nullable but starts as null through null!, so it is null unless set.
        /// </summary>
        public string keyWord { get; set; } = null!;
        /// <summary>
        /// dateFrom and dateTo are non-nullable DateTime, so an omitted bound is DateTime.MinValue,
        /// not null. Unlike the LocalDate fields in this file, they also carry a time of day.
        /// </summary>
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
    }

    // ------------------------------
    // SupplierBillGetSupplierBillsParameter
    // ------------------------------
    public class SupplierBillGetSupplierBillsParameter
    {
        /// <summary>
        /// This class has the same six properties as SupplierBillSearchBillsParameter, field for
        /// field.
        /// </summary>
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public Cyritia.Main.Model.Economy.SupplierBills.SupplierBill.SearchModes searchMode { get; set; }
        public string keyWord { get; set; } = null!;
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
    }

    // ------------------------------
    // SupplierBillGetBillDataParameter
    // ------------------------------
    public class SupplierBillGetBillDataParameter
    {
        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetBillsParameter
    // ------------------------------
    public class SupplierBillGetBillsParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Although named for bills, this class is keyed by SBP_Id rather than SBI_Id.
        /// </summary>
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetPeriodDataParameter
    // ------------------------------
    public class SupplierBillGetPeriodDataParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetLaterPeriodExistsParameter
    // ------------------------------
    public class SupplierBillGetLaterPeriodExistsParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetLaterBillPeriodExistsParameter
    // ------------------------------
    public class SupplierBillGetLaterBillPeriodExistsParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This bill variant of the later-period check takes SBI_Id, where the period variant above
        /// takes SBP_Id.
        /// </summary>
        public int SBI_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetPeriodSummaryParameter
    // ------------------------------
    public class SupplierBillGetPeriodSummaryParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetPeriodClosedParameter
    // ------------------------------
    public class SupplierBillGetPeriodClosedParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetBillPeriodClosedParameter
    // ------------------------------
    public class SupplierBillGetBillPeriodClosedParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// As with the later-period checks, this bill variant takes SBI_Id, while the closed check
        /// above takes SBP_Id.
        /// </summary>
        public int SBI_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetSubcontractorsForBillingParameter
    // ------------------------------
    public class SupplierBillGetSubcontractorsForBillingParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public int SII_Id { get; set; }
        /// <summary>
        /// EndDate is a non-nullable LocalDate, so an omitted value is LocalDate's default rather
        /// than null.
        /// </summary>
        public LocalDate EndDate { get; set; }
    }

    // ------------------------------
    // SupplierBillGetSuppliersForBillingParameter
    // ------------------------------
    public class SupplierBillGetSuppliersForBillingParameter
    {
        /// <summary>
        /// This class has the same four properties as the subcontractor class above: OFF_Id,
        /// REG_Id, SII_Id and EndDate.
        /// </summary>
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public int SII_Id { get; set; }
        public LocalDate EndDate { get; set; }
    }

    // ------------------------------
    // SupplierBillCreateSupplierBillParameter
    // ------------------------------
    public class SupplierBillCreateSupplierBillParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        public int REG_Id { get; set; }
        public int USR_Id { get; set; }
        /// <summary>
        /// SUP_Id is the only property that differs from the subcontractor-bill class below, which
        /// has SCO_Id in its place.
        /// </summary>
        public int SUP_Id { get; set; }
        /// <summary>
        /// A create call carries SBI_Id too, which is 0 when omitted.
        /// </summary>
        public int SBI_Id { get; set; }
        public LocalDate SBI_BillDate { get; set; }
        /// <summary>
        /// SBI_MaturityDate is nullable, so it can be left null. SBI_BillDate cannot be null and
        /// falls back to LocalDate's default.
        /// </summary>
        public LocalDate? SBI_MaturityDate { get; set; }
    }

    // ------------------------------
    // SupplierBillCreateSubcontractorBillParameter
    // ------------------------------
    public class SupplierBillCreateSubcontractorBillParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        public int REG_Id { get; set; }
        public int USR_Id { get; set; }
        public int SCO_Id { get; set; }
        public int SBI_Id { get; set; }
        public LocalDate SBI_BillDate { get; set; }
        public LocalDate? SBI_MaturityDate { get; set; }
    }

    // ------------------------------
    // SupplierBillPrepareForRecalculationParameter
    // ------------------------------
    public class SupplierBillPrepareForRecalculationParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class and the export class below both pick one bill by SBI_Id.
        /// </summary>
        public int SBI_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetBillForExportParameter
    // ------------------------------
    public class SupplierBillGetBillForExportParameter
    {
        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetAllBillsParameter
    // ------------------------------
    public class SupplierBillGetAllBillsParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class is keyed by OFF_Id and REG_Id only, with no period or date filter.
        /// </summary>
        public int REG_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetBillSpecificParameter
    // ------------------------------
    public class SupplierBillGetBillSpecificParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// BillNumber is its own int property, distinct from the SBI_Id used by the other
        /// single-bill classes.
        /// </summary>
        public int BillNumber { get; set; }
    }

    // ------------------------------
    // SupplierBillPerformCreditUnitArchivingParameter
    // ------------------------------
    public class SupplierBillPerformCreditUnitArchivingParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        /// <summary>
        /// Archiving takes REG_Id besides SBP_Id. The get-archived and undo classes below take only
        /// OFF_Id and SBP_Id.
        /// </summary>
        public int REG_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetPeriodArchivedCreditUnitsParameter
    // ------------------------------
    public class SupplierBillGetPeriodArchivedCreditUnitsParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillUndoCreditUnitArchivingParameter
    // ------------------------------
    public class SupplierBillUndoCreditUnitArchivingParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillUndoCreditUnitArchivingExtendedParameter
    // ------------------------------
    public class SupplierBillUndoCreditUnitArchivingExtendedParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        /// <summary>
        /// The extended undo adds SCO_Id, EMP_Id and VHC_Id to the plain undo's OFF_Id and SBP_Id.
        /// Each is 0 if not set.
        /// </summary>
        public int SCO_Id { get; set; }
        public int EMP_Id { get; set; }
        public int VHC_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetLatestBillArchivedUnitsCountParameter
    // ------------------------------
    public class SupplierBillGetLatestBillArchivedUnitsCountParameter
    {
        /// <summary>
        /// This class carries only OFF_Id, with no period or region id.
        /// </summary>
        public int OFF_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetRegionForPeriodParameter
    // ------------------------------
    public class SupplierBillGetRegionForPeriodParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetRegionForSupplierBillParameter
    // ------------------------------
    public class SupplierBillGetRegionForSupplierBillParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Region lookup comes in a period form keyed by SBP_Id and, here, a bill form keyed by
        /// SBI_Id.
        /// </summary>
        public int SBI_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillGetSupplierBillPeriodsParameter
    // ------------------------------
    public class SupplierBillGetSupplierBillPeriodsParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// LatestOnly is false unless the caller sets it.
        /// </summary>
        public bool LatestOnly { get; set; }
        public int REG_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillPeriodTypeSearchParameter
    // ------------------------------
    public class SupplierBillPeriodTypeSearchParameter
    {
        /// <summary>
        /// Unlike the interval and export search classes, the period-type search carries no
        /// active-only or show-inactive flag.
        /// </summary>
        public int OFF_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillPeriodTypeGetNewParameter
    // ------------------------------
    public class SupplierBillPeriodTypeGetNewParameter
    {
        public int OFF_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillPeriodTypeGetSingleParameter
    // ------------------------------
    public class SupplierBillPeriodTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SPT_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillPeriodTypeSaveParameter
    // ------------------------------
    public class SupplierBillPeriodTypeSaveParameter
    {
        /// <summary>
        /// null! creates no object, so mod is null until assigned. This is the only class in the
        /// file without OFF_Id.
        /// </summary>
        public Cyritia.Main.Model.SupplierBillPeriodType mod { get; set; } = null!;
    }

    // ------------------------------
    // SupplierBillPeriodTypeCheckDeleteParameter
    // ------------------------------
    public class SupplierBillPeriodTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SPT_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillPeriodTypeDeleteParameter
    // ------------------------------
    public class SupplierBillPeriodTypeDeleteParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class has the same two properties as the check-delete class above.
        /// </summary>
        public int SPT_Id { get; set; }
    }

    // ------------------------------
    // SupplierBillPeriodTypeSetActiveParameter
    // ------------------------------
    public class SupplierBillPeriodTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int SPT_Id { get; set; }
        /// <summary>
        /// SPT_Active is false when omitted.
        /// </summary>
        public bool SPT_Active { get; set; }
    }

    // ------------------------------
    // SupplierBillPeriodTypeChangeOrderParameter
    // ------------------------------
    public class SupplierBillPeriodTypeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int SPT_Id { get; set; }
        /// <summary>
        /// Up is false when omitted.
        /// </summary>
        public bool Up { get; set; }
    }

    // ------------------------------
    // SupplierBillPeriodTypeChangeOrderAlphaParameter
    // ------------------------------
    public class SupplierBillPeriodTypeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// falling is lowercase, like its counterparts for intervals and exports, and is false when
        /// omitted.
        /// </summary>
        public bool falling { get; set; }
    }
}
