/*
 * Reads and maintains an office's report definitions through stored procedures called via the
 * injected IDatabaseAccess. Read methods return either raw DataSets (GetAll, GetOfficeImages and
 * the two Old getters) or Model.Report objects filled from rows. Write methods return the boolean
 * from ExecuteNonQuery, except Save, which writes the id from a scalar back into the model. No
 * state is kept between calls besides the accessor, and every public method carries MethodAccess
 * attributes naming the access objects and levels it is tied to.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Reports;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Reports;

public class Report(IDatabaseAccess databaseAccess) : IReport
{
    /// <summary>
    /// The only state held; each method hands it a stored procedure name and an array of
    /// alternating parameter names and values.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    [MethodAccess(AOB_AccessObject.Main, ACL_AccessLevel.General)]
    public DataSet GetAll(int OFF_Id, bool ShowInactive)
    {
        // Passes ShowInactive through unchanged, while Search calls the same procedure with the
        // flag negated and maps the rows to models.
        return _databaseAccess.ExecuteDataSet(
            "k2_rep_get_all",
            [
                "OFF_Id", OFF_Id, "ShowInactive", ShowInactive
            ]);
    }

    [MethodAccess(AOB_AccessObject.OrderAdd, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.OrderEdit, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.OrderShow, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.AssignmentsList, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.OrderList, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.AssignmentAdd, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.DriverSummery, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.AssignmentEdit, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.InvoiceSummary, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.AssignmentShow, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.AssignmentPreview, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.series, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.AssignmentComplete, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.CustomerList, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.CustomerAdd, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.CustomerEdit, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.CustomerShow, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.SupplierList, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.EmployeeAdd, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.SupplierBill_Edit, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.InvoiceList, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.InvoiceCreation, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.order_processing, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.Invoices_Customer, ACL_AccessLevel.General)]
    public DataSet GetOfficeImages(int OFF_Id)
    {
        return _databaseAccess.ExecuteDataSet(
            "k2_rep_get_office_images",
            [
                "OFF_Id", OFF_Id
            ]);
    }

    [MethodAccess(AOB_AccessObject.Main, ACL_AccessLevel.General)]
    public DataSet GetAllSingleOld(int OFF_Id, int REP_Id)
    {
        return _databaseAccess.ExecuteDataSet(
            "k2_rep_get_all_single",
            [
                "OFF_Id", OFF_Id,
                "REP_Id", REP_Id
            ]);
    }

    // ReSharper disable once EmptyConstructor
    public Report() : this(null!)
    {
    }

    [MethodAccess(AOB_AccessObject.Main, ACL_AccessLevel.General)]
    public DataSet GetDataOld(int OFF_Id, int REP_Id)
    {
        return _databaseAccess.ExecuteDataSet(
            "k2_rep_get_data",
            [
                "OFF_Id", OFF_Id,
                "REP_Id", REP_Id
            ]);
    }

    /// <summary>
    /// Separate from Save: this sends the subject and body text of a report, while Save sends its
    /// name, type id and eligibility flags.
    /// </summary>
    [MethodAccess(AOB_AccessObject.OrderList, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.General)]
    public bool SaveData(int OFF_Id, int REP_Id, string REP_Subject, string REP_Data, bool saveOldVersion,
        int user_id)
    {
        // user_id is sent under the parameter name creator, and saveOldVersion is passed on as is.
        return _databaseAccess.ExecuteNonQuery(
            "k2_rep_save_data",
            [
                "OFF_Id", OFF_Id,
                "REP_Id", REP_Id,
                "REP_Subject=Text", REP_Subject,
                "REP_Data=Text", REP_Data,
                "saveOldVersion", saveOldVersion,
                "creator", user_id
            ]);
    }

    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.General)]
    public Model.Report GetNew(int OFF_Id)
    {
        // Builds an unsaved model in memory with only OFF_Id set; no database call is made.
        Model.Report mod = new Model.Report { OFF_Id = OFF_Id };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.General)]
    public List<Model.Report> SetDefault(int OFF_Id, int REP_Id)
    {
        return new List<Model.Report>();
    }

    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.General)]
    public bool SetActive(int OFF_Id, int REP_Id, bool REP_Active)
    {
        return _databaseAccess.ExecuteNonQuery(
            "k2_rep_set_active",
            [
                "OFF_Id", OFF_Id,
                "REP_Id", REP_Id,
                "REP_Active", REP_Active
            ]);
    }

    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int REP_Id)
    {
        // The scalar goes through Util.CheckForNullInteger, and only a result of exactly 0 allows
        // deletion; for example, a result of 2 returns false.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
            "k2_rep_check_delete",
            [
                "OFF_Id", OFF_Id,
                "REP_Id", REP_Id
            ])) == 0;
    }

    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int REP_Id)
    {
        // Delete does not call CheckDelete itself, so the check is a separate call.
        return _databaseAccess.ExecuteNonQuery(
            "k2_rep_delete",
            [
                "OFF_Id", OFF_Id,
                "REP_Id", REP_Id
            ]);
    }

    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int REP_Id, bool Up)
    {
        return _databaseAccess.ExecuteNonQuery(
            "k2_rep_change_order",
            [
                "OFF_Id", OFF_Id,
                "REP_Id", REP_Id,
                "Up", Up
            ]);
    }

    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Acts on the whole office: no REP_Id is sent, only the direction flag, renamed from
        // falling to Falling.
        return _databaseAccess.ExecuteNonQuery(
            "k2_rep_change_order_alpha",
            [
                "OFF_Id", OFF_Id,
                "Falling", falling
            ]);
    }

    /// <summary>
    /// activeOnly is sent negated as the ShowInactive parameter, so inactive reports are
    /// included only when activeOnly is false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.General)]
    public List<Model.Report> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_rep_get_all",
            [
                "OFF_Id", OFF_Id,
                "ShowInactive", !activeOnly
            ]);
        return FillModelList(ds);
    }

    /// <summary>
    /// Reads only the first table and maps each row with LoadAsSearchResult, so an empty table
    /// gives an empty list rather than null.
    /// </summary>
    private static List<Model.Report> FillModelList(DataSet ds)
    {
        List<Model.Report> limReturn = new List<Model.Report>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.Report mod = new Model.Report();
            mod.LoadAsSearchResult(dr);
            limReturn.Add(mod);
        }

        return limReturn;
    }

    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.OrderList, ACL_AccessLevel.Edit)]
    public Model.Report GetSingle(int OFF_Id, int REP_Id)
    {
        // The procedure runs even when REP_Id is 0, but its result is then ignored.
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_rep_get_single",
            [
                "OFF_Id", OFF_Id,
                "REP_Id", REP_Id
            ]);

        Model.Report mod = new Model.Report();
        // REP_Id 0 yields a blank model carrying only the office, like GetNew; any other id loads
        // from the first row of the first table, so that row must exist.
        if (REP_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
            // The second table holds version rows; each becomes a ReportVersion appended to
            // histories in the order returned.
            if ((ds.Tables[1] != null) && (ds.Tables[1].Rows.Count > 0))
            {
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    ReportVersion version = new ReportVersion();
                    version.Load(dr);
                    mod.histories.Add(version);
                }
            }
        }

        return mod;
    }

    [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.Edit)]
    [ReferenceIdValue]
    public void Save(Model.Report mod)
    {
        // The scalar is unboxed straight to int, so the procedure must return a non-null integer.
        // The caller's model is updated in place with that id, so callers read the saved id from
        // the same object they passed in.
        mod.REP_Id = (int)_databaseAccess.ExecuteScalar(
            "k2_rep_save",
            [
                "OFF_Id", mod.OFF_Id,
                "REP_Id", mod.REP_Id,
                "REP_Name", mod.REP_Name,
                "REP_RET_Id", mod.REP_RET_Id,
                "REP_EligibleFreightBill", mod.REP_EligibleFreightBill,
                "REP_EligiblePackageLabel", mod.REP_EligiblePackageLabel,
                "REP_EligibleOrderList", mod.REP_EligibleOrderList,
                "REP_EligibleAssignmentList", mod.REP_EligibleAssignmentList,
                "REP_EligibleNotification", mod.REP_EligibleNotification,
                "REP_ReducePdfFileSize", mod.REP_ReducePdfFileSize
            ]);
    }
}
