/*
 * Reads auto-payment candidates and starts automatic payments, each through one stored procedure
 * on the injected database access object. Both query methods turn every row of the first result
 * table into an AutoPaymentCandidate. The first filters by office and an INP_Id. The second takes
 * a list of office and id pairs sent as a DataTable tagged with the OfficeIdAndId table type. Both
 * pay methods run a scalar procedure and cast its integer result to the AutoPaymentResult enum.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Economy.Invoices;

public class AutomaticPayment : IAutomaticPayment, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public AutomaticPayment(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// Returns one candidate per row of the first result table, in the order the procedure returns
    /// them. A procedure that yields no rows gives an empty list, not null.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.AutomaticPayment, ACL_AccessLevel.Read)]
    public List<AutoPaymentCandidate> GetAutoPaymentCandidates(int OFF_Id, int INP_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_iap_get_auto_payment_candidates",
            "OFF_Id", OFF_Id,
            "INP_Id", INP_Id);

        List<AutoPaymentCandidate> candidates = [];
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            candidates.Add(new AutoPaymentCandidate(row));
        }
        return candidates;
    }

    [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
    public List<AutoPaymentCandidate> GetAutoPaymentCandidate(int OFF_Id, List<OfficeIdAndId> INH_Ids)
    {
        // An empty id list returns a new empty list at once, without calling the database.
        if (INH_Ids.Count == 0)
        {
            return [];
        }

        // The rows are filled by position, office first and id second, so the column order has to
        // match the OfficeIdAndId table type named in the parameter. Each pair becomes one row,
        // duplicates included.
        DataTable tt = new();
        tt.Columns.Add("OFF_Id", typeof(int));
        tt.Columns.Add("XXX_Id", typeof(int));
        foreach (OfficeIdAndId ids in INH_Ids)
        {
            tt.Rows.Add(ids.OFF_Id, ids.Id);
        }

        DataSet ds = _databaseAccess.ExecuteDataSet("k2_iap_get_auto_payment_candidate",
            "OFF_Id", OFF_Id,
            "INH_Ids=tabletype:OfficeIdAndId", tt);

        List<AutoPaymentCandidate> candidates = [];
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            candidates.Add(new AutoPaymentCandidate(row));
        }
        return candidates;
    }

    [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.AutomaticPayment, ACL_AccessLevel.Read)]
    public Model.Economy.Invoices.AutomaticPayment.AutoPaymentResult PayWithPredefinedBillAddition(int OFF_Id, int INH_Id, int USR_Id, int ASC_Id, string PBA_Descr)
    {
        object result = _databaseAccess.ExecuteScalar("k2_iap_pay_with_predefined_bill_addition",
            "OFF_Id", OFF_Id,
            "INH_Id", INH_Id,
            "USR_Id", USR_Id,
            "ASC_Id", ASC_Id,
            "PBA_Descr", PBA_Descr);
        // The procedure's single value goes through Util.CheckForNullInteger and is then cast
        // straight to AutoPaymentResult, so the integer codes the procedure returns must line up
        // with that enum's values.
        return (Model.Economy.Invoices.AutomaticPayment.AutoPaymentResult)Util.CheckForNullInteger(result);
    }

    /// <summary>
    /// Result handling is the same as in PayWithPredefinedBillAddition, but only the office,
    /// invoice and user ids are passed.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
    public Model.Economy.Invoices.AutomaticPayment.AutoPaymentResult PayWithOriginalInvoice(int OFF_Id, int INH_Id, int USR_Id)
    {
        object result = _databaseAccess.ExecuteScalar("k2_iap_pay_with_original_invoice",
            "OFF_Id", OFF_Id,
            "INH_Id", INH_Id,
            "USR_Id", USR_Id);
        return (Model.Economy.Invoices.AutomaticPayment.AutoPaymentResult)Util.CheckForNullInteger(result);
    }
}
