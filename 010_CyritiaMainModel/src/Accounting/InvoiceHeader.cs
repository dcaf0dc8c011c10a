/*
 * Loads invoice header data from a DataRow: identity, customer, the two currency ids, accounting
 * date, and account/amount pairs for admin fee, receivable, interest and rounding. The _Standard
 * and _Customer amounts sit alongside INH_CUR_Id_Standard and INH_CUR_Id_Customer. The tax, manual
 * row and reminder fee lists are not filled by Load; they start empty and must be filled
 * separately.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Accounting;

public class InvoiceHeader : ModelBase
{
    public int INH_Id { get; set; }
    public string INH_InvoiceNo { get; set; }
    public int INP_IPT_Id { get; set; }
    public int INP_REG_Id { get; set; }
    public int INH_CUS_Id { get; set; }
    
    public int INH_CUR_Id_Standard { get; set; }
    public int INH_CUR_Id_Customer { get; set; }
    public DateTime AccountingDate { get; set; }
    public bool InternalCustomer { get; set; }
    public int OFF_MRT_Id { get; set; }
    public bool OFF_AccountingUseOrderRegion { get; set; }

    public int ACC_Id_AdminFee { get; set; }
    public int INH_TAX_Id_AdminFee { get; set; }
    public decimal INH_InvAdmFee_Standard { get; set; }
    public decimal INH_InvAdmFee_Customer { get; set; }
    
    public int ACC_Id_Receivable { get; set; }
    public decimal INH_PayAmount_Standard { get; set; }
    public decimal INH_PayAmount_Customer { get; set; }
    
    public int OFF_TAX_Id_InvoiceInterest { get; set; }
    public int ACC_Id_Interest { get; set; }
    public decimal INH_LatePaymentInterest_Standard { get; set; }
    public decimal INH_LatePaymentInterest_Customer { get; set; }
 
    
    public int ASC_ACC_Id_RoundAmount { get; set; }
    public decimal INH_RoundAmount_Standard { get; set; }
    public decimal INH_RoundAmount_Customer { get; set; }
    
    
    public List<InvoiceHeaderTax> InvoiceHeaderTaxes { get; set; } = new List<InvoiceHeaderTax>();
    public List<InvoiceRowManual> InvoiceRowManuals { get; set; } = new List<InvoiceRowManual>();
    public List<InvoiceReminderFee> InvoiceReminderFees { get; set; } = new List<InvoiceReminderFee>();
    
    
    /// <summary>
    /// Parameterless constructor leaves every property at its default for callers that fill the
    /// object themselves.
    /// </summary>
    public InvoiceHeader(){}
    
    /// <summary>
    /// Equivalent to constructing empty and calling Load, so both paths read the row the same way.
    /// </summary>
    public InvoiceHeader(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Each column is read by name with a direct cast. A missing column throws ArgumentException,
    /// and a DBNull value or a column of another type throws InvalidCastException. Load can also be
    /// called again to overwrite an existing instance's fields.
    /// </summary>
    public void Load(DataRow dr)
    {
        INH_Id = (int)dr["INH_Id"];
        // Uses ToString instead of a cast, so a DBNull invoice number does not throw.
        INH_InvoiceNo = dr["INH_InvoiceNo"].ToString();
        INP_IPT_Id = (int)dr["INP_IPT_Id"];
        // The only column routed through Util.CheckForNullInteger instead of a direct cast.
        INP_REG_Id = Util.CheckForNullInteger(dr["INP_REG_Id"]);
        INH_CUS_Id = (int)dr["INH_CUS_Id"];
        INH_CUR_Id_Standard = (int)dr["INH_CUR_Id_Standard"];
        INH_CUR_Id_Customer = (int)dr["INH_CUR_Id_Customer"];
        AccountingDate = (DateTime)dr["AccountingDate"];
        InternalCustomer = (bool)dr["InternalCustomer"];
        OFF_MRT_Id = (int)dr["OFF_MRT_Id"];
        OFF_AccountingUseOrderRegion = (bool)dr["OFF_AccountingUseOrderRegion"];
        ACC_Id_AdminFee = (int)dr["ACC_Id_AdminFee"];
        INH_TAX_Id_AdminFee = (int)dr["INH_TAX_Id_AdminFee"];
        INH_InvAdmFee_Standard = (decimal)dr["INH_InvAdmFee_Standard"];
        INH_InvAdmFee_Customer = (decimal)dr["INH_InvAdmFee_Customer"];
        ACC_Id_Receivable = (int)dr["ACC_Id_Receivable"];
        INH_PayAmount_Standard = (decimal)dr["INH_PayAmount_Standard"];
        INH_PayAmount_Customer = (decimal)dr["INH_PayAmount_Customer"];
        OFF_TAX_Id_InvoiceInterest = (int)dr["OFF_TAX_Id_InvoiceInterest"];
        ACC_Id_Interest = (int)dr["ACC_Id_Interest"];
        INH_LatePaymentInterest_Standard = (decimal)dr["INH_LatePaymentInterest_Standard"];
        INH_LatePaymentInterest_Customer = (decimal)dr["INH_LatePaymentInterest_Customer"];
        ASC_ACC_Id_RoundAmount = (int)dr["ASC_ACC_Id_RoundAmount"];
        INH_RoundAmount_Standard = (decimal)dr["INH_RoundAmount_Standard"];
        INH_RoundAmount_Customer = (decimal)dr["INH_RoundAmount_Customer"];
    }
}
