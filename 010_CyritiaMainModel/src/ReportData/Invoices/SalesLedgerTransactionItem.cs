/*
 * Holds one sales ledger transaction item read from a DataRow: required ids and a long set of
 * optional links to other records. It holds debit and credit amounts in the standard currency and
 * optionally in the customer's, plus a comment, the transaction date and three text columns for
 * freight bill and months. Load is public and can run again on an existing instance to refill it.
 */
using System.Data;

using NodaTime;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class SalesLedgerTransactionItem
{
    /// <summary>
    /// These five ids are required; Load reads them by direct cast, so DBNull or a non-int column
    /// throws.
    /// </summary>
    public int OFF_Id { get; set; }
    public int SLI_Id { get; set; }
    public int SLI_SLT_Id { get; set; }
    public int SLI_SIT_Id { get; set; }
    public int SLI_ACC_Id { get; set; }
    public int? SLI_TAX_Id { get; set; }
    public int? SLI_REG_Id { get; set; }
    public int? SLI_EU1_Id { get; set; }
    public int? SLI_EU2_Id { get; set; }
    public int? SLI_EU3_Id { get; set; }
    public int? SLI_EU4_Id { get; set; }
    public int? SLI_EU5_Id { get; set; }
    public int? SLI_INH_Id { get; set; }
    public int? SLI_POC_Id { get; set; }
    public int? SLI_SBI_Id { get; set; }
    public int? SLI_REC_Id { get; set; }
    /// <summary>
    /// SLI_OFF_Id_Content is a column of its own, separate from OFF_Id.
    /// </summary>
    public int? SLI_OFF_Id_Content { get; set; }
    public int? SLI_DEL_Id { get; set; }
    public int? SLI_SHI_Id { get; set; }
    public int? SLI_PAS_Id { get; set; }
    public int? SLI_PEX_Id { get; set; }
    public int? SLI_DEX_Id { get; set; }
    public int? SLI_PIT_Id { get; set; }
    /// <summary>
    /// Likewise, SLI_DEL_Id_Consignment is separate from SLI_DEL_Id.
    /// </summary>
    public int? SLI_DEL_Id_Consignment { get; set; }
    public int? SLI_SBA_Id { get; set; }
    public int? SLI_CUR_Id_Customer { get; set; }

    /// <summary>
    /// Debet and credit in the standard currency are required; the customer-currency pair is
    /// nullable.
    /// </summary>
    public decimal SLI_Debet { get; set; }
    public decimal SLI_Credit { get; set; }
    public decimal? SLI_Debet_Customer { get; set; }
    public decimal? SLI_Credit_Customer { get; set; }
    public string SLI_Comment { get; set; }
    public LocalDate SLT_Date { get; set; }
    public string ConsignmentFreightBill { get; set; }
    public string ConsignmentMonth { get; set; }
    public string OrderDateMonth { get; set; }

    public SalesLedgerTransactionItem()
    {
    }
    public SalesLedgerTransactionItem(DataRow dr)
    {
        Load(dr);
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        SLI_Id = (int)dr["SLI_Id"];
        SLI_SLT_Id = (int)dr["SLI_SLT_Id"];
        SLI_SIT_Id = (int)dr["SLI_SIT_Id"];
        SLI_ACC_Id = (int)dr["SLI_ACC_Id"];
        // Each optional link goes through a Util helper into an int? property, so an absent link
        // can be held as null.
        SLI_TAX_Id = Util.CheckForNullableInteger(dr["SLI_TAX_Id"]);
        SLI_REG_Id = Util.CheckForNullableInteger(dr["SLI_REG_Id"]);
        SLI_EU1_Id = Util.CheckForNullableInteger(dr["SLI_EU1_Id"]);
        SLI_EU2_Id = Util.CheckForNullableInteger(dr["SLI_EU2_Id"]);
        SLI_EU3_Id = Util.CheckForNullableInteger(dr["SLI_EU3_Id"]);
        SLI_EU4_Id = Util.CheckForNullableInteger(dr["SLI_EU4_Id"]);
        SLI_EU5_Id = Util.CheckForNullableInteger(dr["SLI_EU5_Id"]);
        SLI_INH_Id = Util.CheckForNullableInteger(dr["SLI_INH_Id"]);
        SLI_POC_Id = Util.CheckForNullableInteger(dr["SLI_POC_Id"]);
        SLI_SBI_Id = Util.CheckForNullableInteger(dr["SLI_SBI_Id"]);
        SLI_REC_Id = Util.CheckForNullableInteger(dr["SLI_REC_Id"]);
        SLI_OFF_Id_Content = Util.CheckForNullableInteger(dr["SLI_OFF_Id_Content"]);
        SLI_DEL_Id = Util.CheckForNullableInteger(dr["SLI_DEL_Id"]);
        SLI_SHI_Id = Util.CheckForNullableInteger(dr["SLI_SHI_Id"]);
        SLI_PAS_Id = Util.CheckForNullableInteger(dr["SLI_PAS_Id"]);
        SLI_PEX_Id = Util.CheckForNullableInteger(dr["SLI_PEX_Id"]);
        SLI_DEX_Id = Util.CheckForNullableInteger(dr["SLI_DEX_Id"]);
        SLI_PIT_Id = Util.CheckForNullableInteger(dr["SLI_PIT_Id"]);
        SLI_DEL_Id_Consignment = Util.CheckForNullableInteger(dr["SLI_DEL_Id_Consignment"]);
        SLI_SBA_Id = Util.CheckForNullableInteger(dr["SLI_SBA_Id"]);
        SLI_CUR_Id_Customer = Util.CheckForNullableInteger(dr["SLI_CUR_Id_Customer"]);
        // These are direct decimal casts: the column must hold a decimal, and DBNull throws.
        SLI_Debet = (decimal)dr["SLI_Debet"];
        SLI_Credit = (decimal)dr["SLI_Credit"];
        SLI_Debet_Customer = Util.CheckForNullableDecimal(dr["SLI_Debet_Customer"]);
        SLI_Credit_Customer = Util.CheckForNullableDecimal(dr["SLI_Credit_Customer"]);
        // SLI_Comment is cast directly, so a null comment throws, while the three text columns
        // below go through a Util helper.
        SLI_Comment = (string)dr["SLI_Comment"];
        // SLT_Date is a plain LocalDate, so a null date column cannot come through as null.
        SLT_Date = Util.CheckForNullLocalDate(dr["SLT_Date"]);
        // Month values are kept as strings, not as dates.
        ConsignmentFreightBill = Util.CheckForNullString(dr["ConsignmentFreightBill"]);
        ConsignmentMonth = Util.CheckForNullString(dr["ConsignmentMonth"]);
        OrderDateMonth = Util.CheckForNullString(dr["OrderDateMonth"]);
    }
}
