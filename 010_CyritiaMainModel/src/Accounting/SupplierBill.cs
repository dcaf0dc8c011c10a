/*
 * Models a supplier bill for accounting. The header values come from one DataRow through Load,
 * while BillAdditions and BillTaxes start as empty lists that Load never touches. Amounts come in
 * _Standard and _Customer pairs, and both halves of each pair are read from the same row. Either
 * constructor can be used: the empty one leaves every header value at its default, and the DataRow
 * one fills the values at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Accounting;

public class SupplierBill : ModelBase
{
    #region Properties

    public int SBI_Id { get; set; }
    public int SBI_BillNo { get; set; }
    public DateTime SBI_BillDate { get; set; }
    public int SBI_SCO_Id { get; set; }
    public int SBI_SUP_Id { get; set; }
    public int SBP_REG_Id { get; set; }
    public string SPT_Name { get; set; }
    public int ACC_Id_Payable { get; set; }
    public int OFF_CUR_Id { get; set; }
    public int OFF_MRT_Id { get; set; }
    public int OFF_CAC_Id { get; set; }
    public bool OFF_AccountingUseOrderRegion { get; set; }
    public int SBI_CUR_Id { get; set; }
    public int ASC_ACC_Id_RoundAmount { get; set; }
    public decimal RoundAmount_Standard { get; set; }
    public decimal RoundAmount_Customer { get; set; }
    public decimal PayAmount_Standard { get; set; }
    public decimal PayAmount_Customer { get; set; }
    /// <summary>
    /// Initialized at construction so callers can add items without a null check. They are not tied
    /// to the row that Load reads.
    /// </summary>
    public List<SupplierBillAddition> BillAdditions { get; set; } = new();
    public List<SupplierBillTax> BillTaxes { get; set; } = new();

    #endregion

    #region Constructors

    public SupplierBill()
    {

    }

    //Load
    public SupplierBill(DataRow dr)
    {
        // Property initializers run before this constructor body, so the lists already exist when
        // Load runs.
        Load(dr);
    }

    #endregion

    #region Methods

    //Load
    public void Load(DataRow dr)
    {
        // OFF_Id belongs to the base type, and Load sets it together with the bill's own columns.
        OFF_Id = (int)dr["OFF_Id"];
        SBI_Id = (int)dr["SBI_Id"];
        SBI_BillNo = (int)dr["SBI_BillNo"];
        SBI_BillDate = (DateTime)dr["SBI_BillDate"];
        // A direct (int), (bool), (decimal) or (DateTime) cast throws InvalidCastException on a
        // DBNull value. The columns wrapped in Util.CheckForNullInteger are therefore the only
        // ones that may hold NULL here.
        SBI_SCO_Id = Util.CheckForNullInteger(dr["SBI_SCO_Id"]);
        SBI_SUP_Id = Util.CheckForNullInteger(dr["SBI_SUP_Id"]);
        SBP_REG_Id = Util.CheckForNullInteger(dr["SBP_REG_Id"]);
        // DBNull.ToString() returns an empty string, so a NULL SPT_Name column becomes "" rather
        // than null.
        SPT_Name = dr["SPT_Name"].ToString();
        ACC_Id_Payable = (int)dr["ACC_Id_Payable"];
        OFF_CUR_Id = (int)dr["OFF_CUR_Id"];
        OFF_MRT_Id = (int)dr["OFF_MRT_Id"];
        OFF_CAC_Id = Util.CheckForNullInteger(dr["OFF_CAC_Id"]);
        OFF_AccountingUseOrderRegion = (bool)dr["OFF_AccountingUseOrderRegion"];
        SBI_CUR_Id = (int)dr["SBI_CUR_Id"];
        ASC_ACC_Id_RoundAmount = (int)dr["ASC_ACC_Id_RoundAmount"];
        RoundAmount_Standard = (decimal)dr["RoundAmount_Standard"];
        RoundAmount_Customer = (decimal)dr["RoundAmount_Customer"];
        PayAmount_Standard = (decimal)dr["PayAmount_Standard"];
        PayAmount_Customer = (decimal)dr["PayAmount_Customer"];
    }

    #endregion
}
