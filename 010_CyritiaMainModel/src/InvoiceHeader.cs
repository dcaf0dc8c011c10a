/*
 * Holds one invoice header as a mutable model: foreign-key ids, invoice and OCR numbers, NodaTime
 * dates, two parallel sets of amounts (Standard and Customer), status flags and three view-only
 * output fields. A new instance gets usable defaults from the constructor. A stored one is filled
 * by Load, which first calls LoadAsSearchResult for the identifying OFF_Id and INH_Id and then
 * reads every other column from the same DataRow. The class computes no amounts itself, and
 * neither load method fills its InvoiceRowManuals list.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;

using NodaTime;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoiceHeader : ModelBase
{

    #region Public properties

    //
    // Database
    //
    public int INH_Id { get; set; }
    /// <summary>
    /// Load casts these first six ids straight from the row, so their columns must be non-null. A
    /// direct cast of DBNull to int throws InvalidCastException.
    /// </summary>
    public int INH_CUS_Id { get; set; }
    public int INH_INP_Id { get; set; }
    public int INH_USR_Id { get; set; }
    public int INH_CUR_Id_Standard { get; set; }
    public int INH_CUR_Id_Customer { get; set; }
    public int INH_INT_Id { get; set; }
    /// <summary>
    /// From here down to INH_FSF_Id, the ids are read through Util.CheckForNullInteger rather than
    /// a cast.
    /// </summary>
    public int INH_INH_Id_Referer { get; set; }
    public int INH_TAX_Id_AdminFee { get; set; }
    public int INH_CPR_Id { get; set; }
    public int INH_DEL_Id { get; set; }
    public int INH_RPT_Id { get; set; }
    public int INH_PBA_Id_Payment { get; set; }
    public int INH_FSF_Id { get; set; }
    /// <summary>
    /// The numeric invoice number is separate from the string INH_ExternalInvoiceNo. Load reads the
    /// external number through Util.CheckForNullString, but INH_OCRNumber and the two references
    /// through direct string casts.
    /// </summary>
    public int INH_InvoiceNo { get; set; }
    public string? INH_ExternalInvoiceNo { get; set; }
    /// <summary>
    /// The constructor sets these strings to empty, so a new header never carries null text. A
    /// loaded one takes whatever the row holds, and a DBNull in a directly cast column throws.
    /// </summary>
    public string? INH_OCRNumber { get; set; }
    public string? INH_Reference_Office { get; set; }
    public string? INH_Reference_Customer { get; set; }
    public int INH_DirectExpenseCount { get; set; }
    /// <summary>
    /// This is a DateTime, unlike the NodaTime LocalDate fields below. Load casts it directly, so
    /// the column must be non-null.
    /// </summary>
    public DateTime INH_CreateDate { get; set; }
    /// <summary>
    /// This date is not nullable. It defaults to Time.TodayLocalDate in the constructor and is read
    /// through Util.CheckForNullLocalDate in Load.
    /// </summary>
    public LocalDate INH_InvoiceDate { get; set; }
    /// <summary>
    /// These five dates are nullable LocalDate values, read through Util.CheckForNullableLocalDate
    /// rather than a cast.
    /// </summary>
    public LocalDate? INH_AccountingDate { get; set; }
    public LocalDate? INH_ValueDate { get; set; }
    public LocalDate? INH_MaturityDate { get; set; }
    public LocalDate? INH_LastDate { get; set; }
    public LocalDate? INH_Payed { get; set; }
    /// <summary>
    /// Stored as read from the row; the class never derives it from the totals below.
    /// </summary>
    public decimal INH_RemainingAmount { get; set; }

    /// <summary>
    /// Starts as an empty list from the collection expression. Load does not touch it, so callers
    /// must fill it separately.
    /// </summary>
    public List<InvoiceRowManual> InvoiceRowManuals { get; set; } = [];

    //
    // Standard
    //
    public decimal INH_FuelExtraRate { get; set; }
    /// <summary>
    /// The two rates are stored next to the Standard amounts and are read directly as decimals.
    /// </summary>
    public decimal INH_LatePaymentInterestRate { get; set; }
    /// <summary>
    /// JsonIgnoreCondition.Never forces this property to be written and read even when a serializer
    /// is set to skip default values. Without it, a stored 0 could be dropped and come back as the
    /// constructor's 1 after deserializing.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal INH_InvAdmFee_Standard { get; set; }
    public decimal INH_FuelExtra_Standard { get; set; }
    public decimal INH_LatePaymentInterest_Standard { get; set; }
    public decimal INH_ReminderFee_Standard { get; set; }
    /// <summary>
    /// Each Standard amount has a Customer twin with the same suffix. Load reads each one from the
    /// column of the same name.
    /// </summary>
    public decimal INH_Total_Standard { get; set; }
    public decimal INH_TotalIncFee_Standard { get; set; }
    public decimal INH_Tax_Standard { get; set; }
    public decimal INH_RoundAmount_Standard { get; set; }
    public decimal INH_PayAmount_Standard { get; set; }
    public decimal INH_DirectExpense_Standard { get; set; }

    //
    // Customer
    //
    public decimal INH_InvAdmFee_Customer { get; set; }
    /// <summary>
    /// These mirror the Standard set above one for one. They sit alongside INH_CUR_Id_Customer,
    /// just as the Standard set sits alongside INH_CUR_Id_Standard.
    /// </summary>
    public decimal INH_FuelExtra_Customer { get; set; }
    public decimal INH_LatePaymentInterest_Customer { get; set; }
    public decimal INH_ReminderFee_Customer { get; set; }
    public decimal INH_Total_Customer { get; set; }
    public decimal INH_TotalIncFee_Customer { get; set; }
    public decimal INH_Tax_Customer { get; set; }
    public decimal INH_RoundAmount_Customer { get; set; }
    public decimal INH_PayAmount_Customer { get; set; }
    public decimal INH_DirectExpense_Customer { get; set; }

    //
    // Misc
    //
    public string? INH_Text { get; set; }
    /// <summary>
    /// Load casts every flag directly to bool, so each column must be present and non-null.
    /// </summary>
    public bool INH_InvoiceCorrection { get; set; }
    public bool INH_ReferencePricingUnitInvoice { get; set; }
    public bool INH_Invalid { get; set; }
    public bool INH_SpecificOrders { get; set; }
    public bool INH_ConstructionOnly { get; set; }
    public bool INH_NoInterest { get; set; }
    public bool INH_NoReminder { get; set; }

    //
    // View
    //
    public bool Export { get; set; }
    public bool Printer { get; set; }

    public string? ExportType { get; set; }

    #endregion


    #region Constructor

    /// <summary>
    /// Seeds the invoice date with Time.TodayLocalDate, sets the five text fields to empty strings
    /// and sets INH_InvAdmFee_Standard to 1. All other amounts keep the decimal default of 0.
    /// </summary>
    public InvoiceHeader() : base()
    {
        // Database
        this.INH_InvoiceDate = Time.TodayLocalDate;
        this.INH_ExternalInvoiceNo = string.Empty;
        this.INH_OCRNumber = string.Empty;
        this.INH_Reference_Office = string.Empty;
        this.INH_Reference_Customer = string.Empty;
        this.INH_Text = string.Empty;

        // Standard
        this.INH_InvAdmFee_Standard = 1;
    }

    /// <summary>
    /// Reads only the office id (inherited from ModelBase) and INH_Id, enough to identify a row in
    /// a result list. Every other property keeps its constructor value.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.INH_Id = (int)dr["INH_Id"];
    }

    public void Load(DataRow dr)
    {
        // This runs first, so Load needs the same two columns that LoadAsSearchResult needs, plus
        // all the ones listed below.
        LoadAsSearchResult(dr);

        this.INH_CUS_Id = (int)dr["INH_CUS_Id"];
        this.INH_INP_Id = (int)dr["INH_INP_Id"];
        this.INH_USR_Id = (int)dr["INH_USR_Id"];
        this.INH_CUR_Id_Standard = (int)dr["INH_CUR_Id_Standard"];
        this.INH_CUR_Id_Customer = (int)dr["INH_CUR_Id_Customer"];
        this.INH_INT_Id = (int)dr["INH_INT_Id"];
        // These columns go through the helper, whereas the ids above use plain casts that throw on
        // DBNull.
        this.INH_INH_Id_Referer = Util.CheckForNullInteger(dr["INH_INH_Id_Referer"]);
        this.INH_TAX_Id_AdminFee = Util.CheckForNullInteger(dr["INH_TAX_Id_AdminFee"]);
        this.INH_CPR_Id = Util.CheckForNullInteger(dr["INH_CPR_Id"]);
        this.INH_DEL_Id = Util.CheckForNullInteger(dr["INH_DEL_Id"]);
        this.INH_RPT_Id = Util.CheckForNullInteger(dr["INH_RPT_Id"]);
        this.INH_PBA_Id_Payment = Util.CheckForNullInteger(dr["INH_PBA_Id_Payment"]);
        this.INH_FSF_Id = Util.CheckForNullInteger(dr["INH_FSF_Id"]);
        this.INH_InvoiceNo = (int)dr["INH_InvoiceNo"];
        this.INH_ExternalInvoiceNo = Util.CheckForNullString(dr["INH_ExternalInvoiceNo"]);
        // Direct casts: a DBNull here throws instead of leaving the constructor's empty string in
        // place.
        this.INH_OCRNumber = (string)dr["INH_OCRNumber"];
        this.INH_Reference_Office = (string)dr["INH_Reference_Office"];
        this.INH_Reference_Customer = (string)dr["INH_Reference_Customer"];
        this.INH_DirectExpenseCount = (int)dr["INH_DirectExpenseCount"];
        this.INH_CreateDate = (DateTime)dr["INH_CreateDate"];
        // The invoice date is overwritten from the row, so the Time.TodayLocalDate default
        // survives only on headers that are never loaded.
        this.INH_InvoiceDate = Util.CheckForNullLocalDate(dr["INH_InvoiceDate"]);
        this.INH_AccountingDate = Util.CheckForNullableLocalDate(dr["INH_AccountingDate"]);
        this.INH_ValueDate = Util.CheckForNullableLocalDate(dr["INH_ValueDate"]);
        this.INH_MaturityDate = Util.CheckForNullableLocalDate(dr["INH_MaturityDate"]);
        this.INH_LastDate = Util.CheckForNullableLocalDate(dr["INH_LastDate"]);
        this.INH_Payed = Util.CheckForNullableLocalDate(dr["INH_Payed"]);
        this.INH_RemainingAmount = (decimal)dr["INH_RemainingAmount"];

        this.INH_FuelExtraRate = (decimal)dr["INH_FuelExtraRate"];
        this.INH_LatePaymentInterestRate = (decimal)dr["INH_LatePaymentInterestRate"];
        // Replaces the constructor default of 1 with the stored fee.
        this.INH_InvAdmFee_Standard = (decimal)dr["INH_InvAdmFee_Standard"];
        this.INH_FuelExtra_Standard = (decimal)dr["INH_FuelExtra_Standard"];
        this.INH_LatePaymentInterest_Standard = (decimal)dr["INH_LatePaymentInterest_Standard"];
        this.INH_ReminderFee_Standard = (decimal)dr["INH_ReminderFee_Standard"];
        this.INH_Total_Standard = (decimal)dr["INH_Total_Standard"];
        this.INH_TotalIncFee_Standard = (decimal)dr["INH_TotalIncFee_Standard"];
        this.INH_Tax_Standard = (decimal)dr["INH_Tax_Standard"];
        this.INH_RoundAmount_Standard = (decimal)dr["INH_RoundAmount_Standard"];
        this.INH_PayAmount_Standard = (decimal)dr["INH_PayAmount_Standard"];
        this.INH_DirectExpense_Standard = (decimal)dr["INH_DirectExpense_Standard"];

        this.INH_InvAdmFee_Customer = (decimal)dr["INH_InvAdmFee_Customer"];
        this.INH_FuelExtra_Customer = (decimal)dr["INH_FuelExtra_Customer"];
        this.INH_LatePaymentInterest_Customer = (decimal)dr["INH_LatePaymentInterest_Customer"];
        this.INH_ReminderFee_Customer = (decimal)dr["INH_ReminderFee_Customer"];
        this.INH_Total_Customer = (decimal)dr["INH_Total_Customer"];
        this.INH_TotalIncFee_Customer = (decimal)dr["INH_TotalIncFee_Customer"];
        this.INH_Tax_Customer = (decimal)dr["INH_Tax_Customer"];
        this.INH_RoundAmount_Customer = (decimal)dr["INH_RoundAmount_Customer"];
        this.INH_PayAmount_Customer = (decimal)dr["INH_PayAmount_Customer"];
        this.INH_DirectExpense_Customer = (decimal)dr["INH_DirectExpense_Customer"];

        this.INH_Text = (string)dr["INH_Text"];
        this.INH_InvoiceCorrection = (bool)dr["INH_InvoiceCorrection"];
        this.INH_ReferencePricingUnitInvoice = (bool)dr["INH_ReferencePricingUnitInvoice"];
        this.INH_Invalid = (bool)dr["INH_Invalid"];
        this.INH_SpecificOrders = (bool)dr["INH_SpecificOrders"];
        this.INH_ConstructionOnly = (bool)dr["INH_ConstructionOnly"];
        this.INH_NoInterest = (bool)dr["INH_NoInterest"];
        this.INH_NoReminder = (bool)dr["INH_NoReminder"];

        // View-only fields read last. They need the extra columns described at their declarations.
        this.Export = (bool)dr["Export"];
        this.Printer = (bool)dr["Printer"];
        this.ExportType = (string)dr["ExportType"];
    }

    #endregion
}

#nullable restore
