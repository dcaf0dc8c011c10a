/*
 * Collects plain property classes for resource loan operations, plus one lock request,
 * ResourceCreditingApplyLockParameter; none has behaviour of its own. Most are keyed by OFF_Id
 * and, where one loan is meant, by RLO_Id. ResourceLoanSaveResourceLoanParameter passes a whole
 * Cyritia.Main.Model.ResourceLoan in mod alongside USR_Id. ResourceLoanSaveParameter instead
 * spells each loan field out. Dates come in two forms: the save and down-payment classes use
 * NodaTime LocalDate, while the list filters use nullable DateTime.
 */
using Cyritia.Main.Model;
using NodaTime;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    // ResourceCreditingApplyLockParameter.cs
    public class ResourceCreditingApplyLockParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// SessionGuid and UserName are non-nullable strings initialised with null!, so they hold
        /// null until a caller sets them.
        /// </summary>
        public string SessionGuid { get; set; } = null!;
        public string UserName { get; set; } = null!;
        /// <summary>
        /// The explicit false matches the bool default, so leaving force out and setting it to
        /// false give the same object.
        /// </summary>
        public bool force { get; set; } = false;
    }

    // ResourceLoanCheckDeleteParameter.cs
    public class ResourceLoanCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int RLO_Id { get; set; }
    }

    // ResourceLoanSaveParameter.cs
    public class ResourceLoanSaveParameter
    {
        public int OFF_Id { get; set; }
        public int RLO_Id { get; set; }
        public int USR_Id { get; set; }
        public int RLO_SCO_Id { get; set; }
        public int RLO_SUP_Id { get; set; }
        public int RLO_EMP_Id { get; set; }
        public int RLO_VHC_Id { get; set; }
        public int RLO_BAT_Id_DownPayment { get; set; }
        public int RLO_BAT_Id_Interest { get; set; }
        public string RLO_Descr { get; set; } = null!;
        public decimal RLO_Value { get; set; }
        public decimal RLO_InterestRate { get; set; }
        public int RLO_DownPaymentCount { get; set; }
        /// <summary>
        /// RLO_DownPaymentAmount is nullable while RLO_DownPaymentCount is not, so an absent amount
        /// reads as null but an absent count reads as 0.
        /// </summary>
        public decimal? RLO_DownPaymentAmount { get; set; }
        /// <summary>
        /// LocalDate holds a calendar date with no time of day or zone, unlike the DateTime filters
        /// in the list classes below.
        /// </summary>
        public LocalDate RLO_StartDate { get; set; }
    }

    // ResourceLoanGetSingleParameter.cs
    public class ResourceLoanGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int RLO_Id { get; set; }
    }

    // ResourceLoanGetHistoryParameter.cs
    public class ResourceLoanGetHistoryParameter
    {
        public int OFF_Id { get; set; }
        public int RLO_Id { get; set; }
    }

    // ResourceLoanGetDependentParameter.cs
    public class ResourceLoanGetDependentParameter
    {
        public int OFF_Id { get; set; }
    }

    // ResourceLoanGetAllParameter.cs
    public class ResourceLoanGetAllParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// fromDate and untilDate are nullable, so either bound can be left null. A DateTime that
        /// is set also carries a time of day and a Kind.
        /// </summary>
        public DateTime? fromDate { get; set; }
        public DateTime? untilDate { get; set; }
        /// <summary>
        /// mode has no initialiser, so an omitted value leaves the default of its type.
        /// </summary>
        public Cyritia.Main.Model.Economy.SupplierBills.ResourceLoan.SearchMode mode { get; set; }
    }

    // ResourceLoanGetAllForExportParameter.cs
    public class ResourceLoanGetAllForExportParameter
    {
        public int OFF_Id { get; set; }
        public DateTime? fromDate { get; set; }
        public DateTime? untilDate { get; set; }
    }

    // ResourceLoanGetAllSingleParameter.cs
    public class ResourceLoanGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int RLO_Id { get; set; }
    }

    // ResourceLoanDeleteParameter.cs
    public class ResourceLoanDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int RLO_Id { get; set; }
    }

    // ResourceLoanCreateResourceLoanDownPaymentsParameter.cs
    public class ResourceLoanCreateResourceLoanDownPaymentsParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        /// <summary>
        /// Both dates here are non-nullable LocalDate, so an omitted one holds LocalDate's default
        /// value rather than null.
        /// </summary>
        public LocalDate UntilDate { get; set; }
        public LocalDate BillDate { get; set; }
    }

    // ResourceLoanGetNewParameter.cs
    public class ResourceLoanGetNewParameter
    {
        public int OFF_Id { get; set; }
    }

    // ResourceLoanSearchParameter.cs
    public class ResourceLoanSearchParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// activeOnly is lowercase, unlike ActiveOnly in other classes, and is false when omitted.
        /// </summary>
        public bool activeOnly { get; set; }
    }

    // ResourceLoanGetSingle2Parameter.cs
    public class ResourceLoanGetSingle2Parameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class has the same two properties as ResourceLoanGetSingleParameter, OFF_Id and
        /// RLO_Id.
        /// </summary>
        public int RLO_Id { get; set; }
    }

    // ResourceLoanSaveResourceLoanParameter.cs
    public class ResourceLoanSaveResourceLoanParameter
    {
        /// <summary>
        /// null! creates no object, so mod is null until assigned. USR_Id travels beside the model
        /// in this class.
        /// </summary>
        public Cyritia.Main.Model.ResourceLoan mod { get; set; } = null!;
        public int USR_Id { get; set; }
    }

    // ResourceLoanChangeOrderAlphaParameter.cs
    public class ResourceLoanChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    // ResourceLoanChangeOrderParameter.cs
    public class ResourceLoanChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class and the set-active class below name the loan key itemId, with no RLO_Id
        /// property, so callers fill itemId instead.
        /// </summary>
        public int itemId { get; set; }
        public bool up { get; set; }
    }

    // ResourceLoanSetActiveParameter.cs
    public class ResourceLoanSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
        public bool active { get; set; }
    }
}
