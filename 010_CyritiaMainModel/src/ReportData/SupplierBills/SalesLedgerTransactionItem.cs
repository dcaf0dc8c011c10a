/*
 * Turns one DataRow into a flat object whose property names match the row's column names. The row
 * holds sales-ledger item columns plus OFF_Id and a transaction date. Either the DataRow
 * constructor or a later call to the public Load fills each property in one pass. The
 * parameterless constructor leaves all defaults. Required columns are unboxed with direct casts,
 * and nullable ones go through Util helpers. The row must contain every named column, or the
 * DataRow indexer throws.
 */
using NodaTime;
using NodaTime.Extensions;
using NodaTime.Text;

using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.ReportData.SupplierBills;

public class SalesLedgerTransactionItem
{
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
    public int? SLI_OFF_Id_Content { get; set; }
    public int? SLI_DEL_Id { get; set; }
    public int? SLI_SHI_Id { get; set; }
    public int? SLI_PAS_Id { get; set; }
    public int? SLI_PEX_Id { get; set; }
    public int? SLI_DEX_Id { get; set; }
    public int? SLI_PIT_Id { get; set; }
    public int? SLI_DEL_Id_Consignment { get; set; }
    public int? SLI_SBA_Id { get; set; }
    public int SLI_USR_Id { get; set; }
    public int? SLI_USR_Id_Deleted { get; set; }
    public int? SLI_SLE_Id { get; set; }
    public int? SLI_SLE_Id_Deleted { get; set; }
    public int? SLI_CUR_Id_Customer { get; set; }
    /// <summary>
    /// Debet and credit are non-nullable decimals read by direct cast, so their columns must be
    /// decimal-typed and non-null. The customer-side pair below is nullable, and each value is read
    /// on its own, independently of SLI_CUR_Id_Customer.
    /// </summary>
    public decimal SLI_Debet { get; set; }
    public decimal SLI_Credit { get; set; }
    public decimal? SLI_Debet_Customer { get; set; }
    public decimal? SLI_Credit_Customer { get; set; }
    public DateTime SLI_CreateDate { get; set; }
    public bool SLI_Deleted { get; set; }
    public DateTime? SLI_DateDeleted { get; set; }
    public string SLI_Comment { get; set; }

    /// <summary>
    /// SLT_Date has a different prefix from the item fields but must still be in the same row; it
    /// is a non-nullable LocalDate filled through Util.CheckForNullLocalDate rather than a cast.
    /// </summary>
    public LocalDate SLT_Date { get; set; }

    public SalesLedgerTransactionItem() { }
    /// <summary>
    /// Loading happens in the constructor, so a row missing any column makes construction itself
    /// throw.
    /// </summary>
    public SalesLedgerTransactionItem(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Load can be called again on an existing instance to refill it; because it assigns each
    /// property, no value from a previously loaded row survives.
    /// </summary>
    public void Load(DataRow dr)
    {
        // A direct cast like this throws InvalidCastException when the cell holds DBNull or a
        // boxed value of another type, such as a long in this int column, so these columns must be
        // non-null and of the exact CLR type.
        OFF_Id = (int)dr["OFF_Id"];
        SLI_Id = (int)dr["SLI_Id"];
        SLI_SLT_Id = (int)dr["SLI_SLT_Id"];
        SLI_SIT_Id = (int)dr["SLI_SIT_Id"];
        SLI_ACC_Id = (int)dr["SLI_ACC_Id"];
        // Nullable ids go through the helper instead of a cast, because unboxing DBNull to int?
        // also throws.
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
        SLI_USR_Id = (int)dr["SLI_USR_Id"];
        SLI_USR_Id_Deleted = Util.CheckForNullableInteger(dr["SLI_USR_Id_Deleted"]);
        SLI_SLE_Id = Util.CheckForNullableInteger(dr["SLI_SLE_Id"]);
        SLI_SLE_Id_Deleted = Util.CheckForNullableInteger(dr["SLI_SLE_Id_Deleted"]);
        SLI_CUR_Id_Customer = Util.CheckForNullableInteger(dr["SLI_CUR_Id_Customer"]);
        SLI_Debet = (decimal)dr["SLI_Debet"];
        SLI_Credit = (decimal)dr["SLI_Credit"];
        SLI_Debet_Customer = Util.CheckForNullableDecimal(dr["SLI_Debet_Customer"]);
        SLI_Credit_Customer = Util.CheckForNullableDecimal(dr["SLI_Credit_Customer"]);
        SLI_CreateDate = (DateTime)dr["SLI_CreateDate"];
        SLI_Deleted = (bool)dr["SLI_Deleted"];
        SLI_DateDeleted = Util.CheckForNullableDate(dr["SLI_DateDeleted"]);
        // The comment uses a direct string cast, so a DBNull comment throws here instead of
        // becoming null.
        SLI_Comment = (string)dr["SLI_Comment"];
        SLT_Date = Util.CheckForNullLocalDate(dr["SLT_Date"]);
    }
}
