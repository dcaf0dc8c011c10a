using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.ReportData.SupplierBills;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Reports.Queries;

namespace Cyritia.Main.Server.Reports.Queries;

public class CreditNote(IDatabaseAccess databaseAccess, ICache cache) : ICreditNote
{
    private readonly ICache _cache = cache;
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    /// <summary>
    /// Get the data for the report from the input values. The values should be
    /// sufficient to identify a Supplier Bill uniquely.
    /// </summary>
    /// <param name="OFF_Id">Id of the office.</param>
    /// <param name="SBI_Id">Id of the Supplier Bill.</param>
    /// <param name="IncludeAccounting">If the export should include the accounting information.</param>
    [MethodAccess(AOB_AccessObject.InvoiceList, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.SupplierBill_Edit, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.CreditNote, ACL_AccessLevel.General)]
    public Header? GetCreditNoteData(int OFF_Id, int SBI_Id, bool IncludeAccounting)
    {
        // This call uses a 600-second timeout instead of the default.
        DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 600 },
            "k2_repq_get_credit_note_data",
            "OFF_Id", OFF_Id,
            "SBI_Id", SBI_Id,
            "IncludeAccounting", IncludeAccounting);
        Header? hea = null;
        // Rows from all tables are read in order. The HEADER row must come before any data row, or
        // AddData is called on null.
        foreach (DataTable dt in ds.Tables)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if ((string)dr["Identifier"] == "HEADER")
                {
                    // A later HEADER row replaces the current header, dropping the data gathered
                    // so far.
                    hea = new Header(dr);
                }
                else
                {
                    hea.AddData(dr);
                }
            }
        }

        // The result is null when no HEADER row exists.
        return hea;
    }
}
