/*
 * Models one reminder line joined with fields from its reminder occasion, its invoice header and
 * the invoice period. It is filled in one pass by Load from a single DataRow. Because all these
 * columns come from one row, the query must supply them together, under these exact names.
 */
using System;
using System.Data;

using NodaTime;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoiceReminder : ModelBase
{

    #region Public properties

    public int IRE_Id { get; set; }
    public int IRE_IRO_Id { get; set; }
    public int IRE_IRT_Id { get; set; }
    public int IRE_INH_Id { get; set; }

    /// <summary>
    /// The amount left to pay is kept both as IRE_LeftToPay and as IRE_LeftToPay_Standard, next to
    /// the invoice's INH_RemainingAmount. All three are read directly from the row.
    /// </summary>
    public decimal IRE_LeftToPay { get; set; }

    public DateTime IRO_CreateDate { get; set; }

    public bool IRO_Complete { get; set; }

    public int INH_InvoiceNo { get; set; }
    public string? INH_OCRNumber { get; set; }

    public int CUS_Id { get; set; }

    public DateTime INH_CreateDate { get; set; }

    public LocalDate INH_InvoiceDate { get; set; }

    public decimal INH_PayAmount { get; set; }

    public LocalDate? INH_Payed { get; set; }

    public bool INH_Invalid { get; set; }

    public int INP_REG_Id { get; set; }
    public int IPT_Id { get; set; }
    public bool INP_Complete { get; set; }

    /// <summary>
    /// This is non-nullable here, unlike in InvoiceHeader, and is read through
    /// Util.CheckForNullLocalDate.
    /// </summary>
    public LocalDate INH_MaturityDate { get; set; }

    public decimal IRE_LeftToPay_Standard { get; set; }

    public decimal INH_RemainingAmount { get; set; }

    public bool ReminderExporter { get; set; }

    public bool ReminderPrint { get; set; }

    #endregion


    #region Public methods

    /// <summary>
    /// Columns with direct casts must be non-null. INH_Payed is read through the nullable LocalDate
    /// helper and INP_REG_Id through the integer helper.
    /// </summary>
    public void Load(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];

        this.IRE_Id = (int)dr["IRE_Id"];
        this.IRE_IRO_Id = (int)dr["IRE_IRO_Id"];
        this.IRE_IRT_Id = (int)dr["IRE_IRT_Id"];
        this.IRE_INH_Id = (int)dr["IRE_INH_Id"];
        this.CUS_Id = (int)dr["CUS_Id"];
        this.IRE_LeftToPay = (decimal)dr["IRE_LeftToPay"];
        this.IRO_CreateDate = (DateTime)dr["IRO_CreateDate"];
        this.IRO_Complete = (bool)dr["IRO_Complete"];
        this.INH_InvoiceNo = (int)dr["INH_InvoiceNo"];
        this.INH_InvoiceNo = (int)dr["INH_InvoiceNo"];
        this.INH_OCRNumber = (string)dr["INH_OCRNumber"];
        this.INH_CreateDate = (DateTime)dr["INH_CreateDate"];
        this.INH_InvoiceDate = Util.CheckForNullLocalDate(dr["INH_InvoiceDate"]);
        this.INH_PayAmount = (decimal)dr["INH_PayAmount"];
        this.INH_Payed = Util.CheckForNullableLocalDate(dr["INH_Payed"]);
        this.INH_Invalid = (bool)dr["INH_Invalid"];
        // Read through the helper rather than cast, unlike the other ids in this method.
        this.INP_REG_Id = Util.CheckForNullInteger(dr["INP_REG_Id"]);
        this.IPT_Id = (int)dr["IPT_Id"];
        this.INP_Complete = (bool)dr["INP_Complete"];
        this.INH_MaturityDate = Util.CheckForNullLocalDate(dr["INH_MaturityDate"]);
        this.IRE_LeftToPay_Standard = (decimal)dr["IRE_LeftToPay_Standard"];
        this.INH_RemainingAmount = (decimal)dr["INH_RemainingAmount"];
        // The two output flags use Convert.ToBoolean, which also accepts numeric values (nonzero
        // is true).
        this.ReminderExporter = Convert.ToBoolean(dr["ReminderExporter"]);
        this.ReminderPrint = Convert.ToBoolean(dr["ReminderPrint"]);
    }

    #endregion
}

#nullable restore
