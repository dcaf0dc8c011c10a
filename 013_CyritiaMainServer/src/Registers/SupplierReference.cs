/*
 * Serves the supplier reference register, the records tied to a supplier through SRE_SUP_Id, in
 * the same pattern as the supplier register. Each public method carries an access check and calls
 * one stored procedure through the injected IDatabaseAccess, passing name/value pairs. Search
 * fills list models from the first result table; GetSingle loads one full record, or starts a
 * blank one when the id is 0; Save writes the record and takes its id from the procedure.
 * UpdatePassword stores a salted hash together with its parameters.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Registers;

public class SupplierReference(IDatabaseAccess databaseAccess) : IEditorDataAccess, ISupplierReference, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    #region Standard Open<->Save Methods
    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Read)]
    public Model.SupplierReference GetNew(int OFF_Id, int SRE_SUP_Id)
    {
        // Sets the office and the owning supplier in advance, so the blank reference is already
        // attached to its supplier before any save.
        var supplierreference = new Model.SupplierReference
        {
            OFF_Id = OFF_Id,
            SRE_SUP_Id = SRE_SUP_Id
        };

        return supplierreference;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Read)]
    public List<Model.SupplierReference> SetDefault(int OFF_Id, int SRE_Id)
    {
        // Runs the default procedure and discards its DataSet; the caller always receives an empty
        // list.
        _databaseAccess.ExecuteDataSet("k2_sre_set_default", [
               "OFF_Id", OFF_Id,
               "SRE_Id", SRE_Id
           ]);

        return [];
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int SRE_Id, bool SRE_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_sre_set_active", [
               "OFF_Id", OFF_Id,
               "SRE_Id", SRE_Id,
               "SRE_Active", SRE_Active
           ]);
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int SRE_Id)
    {
        // Deletion is allowed only when the check result, read as an integer, equals zero.
        return _databaseAccess.ExecuteScalar("k2_sre_check_delete", [
               "OFF_Id", OFF_Id,
               "SRE_Id", SRE_Id
           ]).CheckForNullInteger() == 0;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int SRE_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_sre_delete", [
               "OFF_Id", OFF_Id,
               "SRE_Id", SRE_Id
           ]);
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int SRE_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Read)]
    public List<Model.SupplierReference> Search(int OFF_Id, int SRE_SUP_Id, bool activeOnly)
    {
        // The procedure takes the opposite flag, ShowInactive, so activeOnly is negated:
        // activeOnly true sends false. The owning supplier is passed under the name SUP_Id.
        var ds = _databaseAccess.ExecuteDataSet("k2_sre_get_all", [
               "OFF_Id", OFF_Id,
               "SUP_Id", SRE_SUP_Id,
               "ShowInactive", !activeOnly
           ]);

        return FillModelList(ds);
    }

    private static List<Model.SupplierReference> FillModelList(DataSet ds)
    {
        List<Model.SupplierReference> ret = [];

        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            var mod = new Model.SupplierReference();
            mod.LoadAsSearchResult(dr);
            ret.Add(mod);
        }
        return ret;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Read)]
    public Model.SupplierReference GetSingle(int OFF_Id, int SRE_Id, int SRE_SUP_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_sre_get_single", [
               "OFF_Id", OFF_Id,
               "SRE_Id", SRE_Id
           ]);

        var supplierreference = new Model.SupplierReference();

        // Id 0 means a new reference: the fetched DataSet is ignored and only the office and
        // supplier are set. Any other id loads the first row of the first table, so at least one
        // row must come back.
        if (SRE_Id == 0)
        {
            supplierreference.OFF_Id = OFF_Id;
            supplierreference.SRE_SUP_Id = SRE_SUP_Id;
        }
        else
        {
            supplierreference.Load(ds.Tables[0].Rows[0]);
        }

        return supplierreference;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.SupplierReference mod)
    {
        // The returned id is cast to int and written back to mod; the group id goes under the
        // procedure name MEG_Id rather than one with an SRE_ prefix.
        mod.SRE_Id = (int)_databaseAccess.ExecuteScalar("k2_sre_save", [
               "OFF_Id", mod.OFF_Id,
               "SRE_Id", mod.SRE_Id,
               "SRE_SUP_Id", mod.SRE_SUP_Id,
               "MEG_Id", mod.SRE_MEG_Id,
               "SRE_IOS_Id", mod.SRE_IOS_Id,
               "SRE_REG_Id_WebOrder", mod.SRE_REG_Id_WebOrder,
               "SRE_Name", mod.SRE_Name,
               "SRE_EmailAddress", mod.SRE_EmailAddress,
               "SRE_Phone", mod.SRE_Phone,
               "SRE_MobilePhone", mod.SRE_MobilePhone,
               "SRE_PreferSMS", mod.SRE_PreferSMS,
               "SRE_InetUser", mod.SRE_InetUser,
               "SRE_AllowBills", mod.SRE_AllowBills,
               "SRE_ShowPrices", mod.SRE_ShowPrices
           ]);
    }
    #endregion

    [MethodAccess(AOB_AccessObject.CLIENT_SUPREFERENCE, ACL_AccessLevel.Write)]
    public bool UpdatePassword(int OFF_Id, int SRE_Id, string newPassword)
    {
        // As for suppliers, the hash is stored together with the algorithm, iteration count and
        // salt read from the same parameter object, and the method returns true without checking
        // the procedure's result.
        HashCreationParameters hashPars = new();
        string saltedHash = Encryption.HashString(newPassword, hashPars);

        _databaseAccess.ExecuteNonQuery("k2_sre_update_password", [
            "OFF_Id", OFF_Id,
            "SRE_Id", SRE_Id,
            "NewPassword", saltedHash,
            "HashAlgorithmName", hashPars.GetAlgorithmOid(),
            "HashIterations", hashPars.Iterations,
            "Salt", hashPars.Salt
        ]);

        return true;
    }
}
