/*
 * Supplies the data for exporting the supplier bills of a period and records each export, through
 * named k2_ses_exp_* routines on the injected IDatabaseAccess. Most methods return the routine's
 * raw DataSet, keyed by OFF_Id and one other id (SBP_Id, SES_Id, SBI_Id or DEL_Id).
 * GetSupplierBillExportPeriodBills is the only one that turns rows into
 * SupplierBillPeriodExportSupplierBill objects. The two save methods send log fields or a counter
 * value and return the routine's scalar or bool. Nothing is cached, so every call reads the
 * current database state.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.SupplierBills.Exports;
///<inheritdoc  cref="ISupplierBillPeriodExport"/>
public class SupplierBillPeriodExport : ISupplierBillPeriodExport, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set by the constructor and reused by every routine call; DatabaseAccess returns this same
    /// instance.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    public SupplierBillPeriodExport(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.View)]
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.View)]
    public System.Data.DataSet GetSupplierBillPeriodExports(int OFF_Id, int SBP_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ses_exp_get_all_supplier_bill_period_exports",
            "OFF_Id", OFF_Id, "SBP_Id", SBP_Id);
    }

    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.View)]
    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.View)]
    public System.Data.DataSet GetSupplierBillExportData(int OFF_Id, int SES_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ses_exp_get_supplier_bill_export_data",
            "OFF_Id", OFF_Id, "SES_Id", SES_Id);
    }

    /// <summary>
    /// The exportAlreadyExported flag is sent as ExportAlreadyExported, and the routine decides
    /// which bills it brings in. SBI_Id, SBP_Id and SES_Id are all sent together.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.View)]
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.View)]
    public List<SupplierBillPeriodExportSupplierBill> GetSupplierBillExportPeriodBills(int OFF_Id, int SBI_Id, int SBP_Id,
            int SES_Id, bool exportAlreadyExported)
    {
        List<SupplierBillPeriodExportSupplierBill> retSupplierBills = new();
        var ds = _databaseAccess.ExecuteDataSet("k2_ses_exp_get_supplier_bill_export_period_bills",
            "OFF_Id", OFF_Id, "SBI_Id", SBI_Id, "SBP_Id", SBP_Id, "SES_Id", SES_Id, "ExportAlreadyExported", exportAlreadyExported);
        // Returns null rather than an empty list when Util.DataSetNothing(ds) is true, so callers
        // must test for null before iterating.
        if (Util.DataSetNothing(ds))
        {
            return (null);
        }

        // Otherwise each row of the first table becomes one bill object, in row order.
        foreach (System.Data.DataRow row in ds.Tables[0].Rows)
        {
            SupplierBillPeriodExportSupplierBill retSplBill = new();
            retSplBill.Load(row);
            retSupplierBills.Add(retSplBill);
        }

        return (retSupplierBills);
    }

    /// <summary>
    /// SEL_LogTime comes from the caller and is not taken from the clock here. The routine's scalar
    /// is returned through Util.CheckForNullInteger.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.ViewUpdateCreate)]
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.ViewUpdateCreate)]
    public int SaveSupplierBillExportLog(int OFF_Id, int SEL_Id, int SEL_SBP_Id, int SEL_SBI_Id, int SEL_SES_Id,
        int SEL_USR_Id, int SEL_MPL_Id, DateTime SEL_LogTime)
    {
        // Every id goes to the routine unchanged except SEL_MPL_Id, which alone is first passed
        // through _databaseAccess.NullIfZeroOrEmpty.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ses_exp_save_supplier_bill_export_log",
            "OFF_Id", OFF_Id,
            "SEL_Id", SEL_Id, "SEL_SBP_Id", SEL_SBP_Id, "SEL_SBI_Id", SEL_SBI_Id, "SEL_SES_Id", SEL_SES_Id, "SEL_USR_Id", SEL_USR_Id,
            "SEL_MPL_Id", _databaseAccess.NullIfZeroOrEmpty(SEL_MPL_Id), "SEL_LogTime", SEL_LogTime));
    }

    /// <summary>
    /// The counter value is supplied by the caller and sent as is; no increment happens in this
    /// method.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.ViewUpdateCreate)]
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.ViewUpdateCreate)]
    public bool SaveSupplierBillExportCounter(int OFF_Id, int SET_Id, int SED_Counter)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ses_exp_save_supplier_bill_export_counter",
            "OFF_Id", OFF_Id, "SET_Id", SET_Id, "SED_Counter", SED_Counter);
    }

    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.View)]
    public System.Data.DataSet GetSupplierBillInfo(int OFF_Id, int SBI_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ses_exp_get_supplier_bill_info",
            "OFF_Id", OFF_Id, "SBI_Id", SBI_Id);
    }

    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.View)]
    public System.Data.DataSet GetSupplierBillDelPrice(int OFF_Id, int SBI_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ses_exp_get_supplier_bill_del_price",
            "OFF_Id", OFF_Id, "SBI_Id", SBI_Id);
    }

    /// <summary>
    /// Unlike the neighbouring lookups, this one is keyed by DEL_Id rather than SBI_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.View)]
    public System.Data.DataSet GetSupplierBillDelInvoiceNo(int OFF_Id, int DEL_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ses_exp_get_supplier_bill_del_invoiceno",
            "OFF_Id", OFF_Id, "DEL_Id", DEL_Id);
    }

    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.View)]
    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.View)]
    public System.Data.DataSet GetPeriodAccount(int OFF_Id, int SBP_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ses_exp_get_period_account",
            "OFF_Id", OFF_Id, "SBP_Id", SBP_Id);
    }
}
