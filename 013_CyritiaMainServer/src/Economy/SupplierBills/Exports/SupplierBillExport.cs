/*
 * Reads and writes supplier bill export definitions by calling named k2_ses_* routines on the
 * injected IDatabaseAccess. Each call passes OFF_Id and its other arguments as alternating
 * name/value pairs. Reads come back as a DataSet: GetAll and GetAllSingle return it as is, while
 * the other reads copy each row of the first table into a Model.SupplierBillExport or
 * Model.SupplierBillExportCode through that model's Load. Writes use ExecuteScalar when an id must
 * come back and ExecuteNonQuery when only a bool is returned. The readonly database handle is the
 * only state, so calls need no fixed order, and Delete does not run CheckDelete itself.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.SupplierBills.Exports;

public class SupplierBillExport : IEditorDataAccess, ISupplierBillExport, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set once by the constructor and used by every call; the DatabaseAccess property hands out
    /// this same instance rather than a copy.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    public SupplierBillExport(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// Returns a blank model when SES_Id is 0 and the stored definition otherwise; the two
    /// MethodAccess attributes each pair an access object with a level.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.View)]
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.ViewUpdateCreate)]
    public Model.SupplierBillExport GetSingle(int OFF_Id, int SES_Id)
    {
        // This runs even when SES_Id is 0, and its result is then ignored.
        var ds = _databaseAccess.ExecuteDataSet("k2_ses_get_single", "OFF_Id", OFF_Id, "SES_Id", SES_Id);

        var supInv = new Model.SupplierBillExport();
        // Example: GetSingle(5, 0) returns a new model whose only assigned field is OFF_Id = 5,
        // ready to be filled in and passed to Save.
        if (SES_Id == 0)
        {
            supInv.OFF_Id = OFF_Id;
        }
        else
        {
            // Only the first row of the first table is loaded. A nonzero SES_Id with no matching
            // row makes Rows[0] throw instead of returning an empty model.
            supInv.Load(ds.Tables[0].Rows[0]);
        }

        return supInv;
    }

    /// <summary>
    /// Builds the model in memory only: nothing is read or saved, and every field except OFF_Id
    /// keeps its default.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.View)]
    public Model.SupplierBillExport GetNew(int OFF_Id)
    {
        Model.SupplierBillExport retSupplierExport = new()
        {
            OFF_Id = OFF_Id
        };
        return retSupplierExport;
    }

    /// <summary>
    /// Runs the same k2_ses_get_all routine with the same arguments as GetAll, but returns models
    /// instead of the raw DataSet.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.View)]
    public List<Model.SupplierBillExport> Search(int OFF_Id, bool ActiveOnly)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_ses_get_all", "OFF_Id", OFF_Id, "ActiveOnly", ActiveOnly);

        return FillModelList(ds);
    }

    /// <summary>
    /// Copies each row of the first table into a new model, in row order. An empty table gives an
    /// empty list, not null.
    /// </summary>
    private static List<Model.SupplierBillExport> FillModelList(DataSet ds)
    {
        var retSupplierExportList = new List<Model.SupplierBillExport>();
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.SupplierBillExport retSupplierExport = new();
            retSupplierExport.Load(row);
            retSupplierExportList.Add(retSupplierExport);
        }

        return retSupplierExportList;
    }

    /// <summary>
    /// Sends every field of the model, then writes the scalar the routine returns into mod.SES_Id,
    /// so the caller's object carries the stored id afterwards. If the routine returns 42, a later
    /// Save of the same object sends SES_Id 42.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.ViewUpdateCreate)]
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.ViewUpdateCreate)]
    [ReferenceIdValue]
    public void Save(Model.SupplierBillExport mod)
    {
        // The direct cast needs the routine to return a boxed int. A null result throws
        // NullReferenceException and any other type throws InvalidCastException; in both cases the
        // assignment never happens and mod.SES_Id keeps its old value.
        mod.SES_Id = (int)_databaseAccess.ExecuteScalar("k2_ses_save",
            "OFF_Id", mod.OFF_Id, "SES_Id", mod.SES_Id, "SES_SET_Id", mod.SES_SET_Id, "SES_IEM_Id", mod.SES_IEM_Id, "SES_REP_Id_Email", mod.SES_REP_Id_Email, "SES_Name", mod.SES_Name, "SES_Encoding", mod.SES_Encoding, "SES_FileName", mod.SES_FileName, "SES_ArchiveFolder", mod.SES_ArchiveFolder,
            "SES_ExternalCode", mod.SES_ExternalCode, "SES_ApiToken", mod.SES_ApiToken, "SES_EmailUseOutlook", mod.SES_EmailUseOutlook, "SES_EmailUseOfficeAddressAsSender", mod.SES_EmailUseOfficeAddressAsSender, "SES_FtpUserName", mod.SES_FtpUserName, "SES_FtpPassword", mod.SES_FtpPassword, "SES_FtpURL", mod.SES_FtpURL, "SES_FtpUploadFolder", mod.SES_FtpUploadFolder,
            "SES_FtpUploadTargetFolder", mod.SES_FtpUploadTargetFolder, "SES_FtpUseActiveFtp", mod.SES_FtpUseActiveFtp, "SES_FtpUseSecureFtp", mod.SES_FtpUseSecureFtp, "SES_TransformTemplate", mod.SES_TransformTemplate, "SES_UseSameEmailAddressForAllBills", mod.SES_UseSameEmailAddressForAllBills, "SES_EmailAddressAllBills", mod.SES_EmailAddressAllBills, "SES_OneFilePerBill", mod.SES_OneFilePerBill, "SES_ServiceAccount", mod.SES_ServiceAccount, "SES_AttachPDF", mod.SES_AttachPDF, "SES_Settings", mod.SES_Settings);
    }

    /// <summary>
    /// Deletion is reported as allowed only when the scalar, after Util.CheckForNullInteger, is
    /// exactly 0. A result of 3 gives false, and so does -1.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.Admninistrate)]
    public bool CheckDelete(int OFF_Id, int SES_Id)
    {
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ses_check_delete", "OFF_Id", OFF_Id, "SES_Id", SES_Id)) == 0;
    }

    /// <summary>
    /// Runs k2_ses_delete directly and returns the routine's bool; the CheckDelete result is not
    /// consulted here.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.Admninistrate)]
    public bool Delete(int OFF_Id, int SES_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ses_delete", "OFF_Id", OFF_Id, "SES_Id", SES_Id);
    }

    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.View)]
    public bool SetActive(int OFF_Id, int SES_Id, bool SES_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ses_set_active", "OFF_Id", OFF_Id, "SES_Id", SES_Id, "SES_Active", SES_Active);
    }

    /// <summary>
    /// GetAll and GetAllSingle are the raw-DataSet reads and are marked with AOB_AccessObject.None
    /// rather than SupplierExport.
    /// </summary>
    [MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.View)]
    public DataSet GetAll(int OFF_Id, bool ActiveOnly)
    {
        return _databaseAccess.ExecuteDataSet("k2_ses_get_all", "OFF_Id", OFF_Id, "ActiveOnly", ActiveOnly);
    }

    [MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.View)]
    public DataSet GetAllSingle(int OFF_Id, int SES_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ses_get_all_single", "OFF_Id", OFF_Id, "SES_Id", SES_Id);
    }

    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.ViewUpdateCreate)]
    public bool ChangeOrder(int OFF_Id, int SES_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.ViewUpdateCreate)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    /// <summary>
    /// Loads every code row for one SES_Id from the first table into SupplierBillExportCode models;
    /// an empty table gives an empty list.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.View)]
    [MethodAccess(AOB_AccessObject.SupplierExportCode, ACL_AccessLevel.View)]
    public List<Model.SupplierBillExportCode> GetAllCodes(int OFF_Id, int SES_Id)
    {
        List<Model.SupplierBillExportCode> ret = new();
        var ds = _databaseAccess.ExecuteDataSet("k2_ses_get_all_codes", "OFF_Id", OFF_Id, "SES_Id", SES_Id);
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.SupplierBillExportCode code = new();
            code.Load(row);
            ret.Add(code);
        }

        return ret;
    }

    /// <summary>
    /// Unlike Save, this does not write the id returned by k2_ses_save_codes back into mod.SUC_Id.
    /// The caller gets it only as the return value, after Util.CheckForNullInteger.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExport, ACL_AccessLevel.ViewUpdateCreate)]
    public int SaveCodes(Model.SupplierBillExportCode mod)
    {
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ses_save_codes",
            "OFF_Id", mod.OFF_Id,
            "SUC_Id", mod.SUC_Id, "SUC_SES_Id", mod.SUC_SES_Id, "SUC_TAX_Id", mod.SUC_TAX_Id, "SUC_REG_Id", mod.SUC_REG_Id,
            "SUC_EU1_Id", mod.SUC_EU1_Id, "SUC_EU2_Id", mod.SUC_EU2_Id, "SUC_EU3_Id", mod.SUC_EU3_Id, "SUC_EU4_Id", mod.SUC_EU4_Id,
            "SUC_EU5_Id", mod.SUC_EU5_Id, "SUC_IPC_Id", mod.SUC_IPC_Id, "SUC_Code", mod.SUC_Code));
    }
}
