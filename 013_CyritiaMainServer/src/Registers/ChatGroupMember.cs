/*
 * Maintains chat group memberships within an office, each saved with a CGM_CHG_Id and a
 * CGM_USR_Id, by calling stored procedures through the injected IDatabaseAccess. A row can be
 * removed either by its membership Id or by the group and user pair. Save stores the membership
 * and adopts the Id the procedure returns.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers;

public class ChatGroupMember(IDatabaseAccess databaseAccess) : IEditorDataAccess, IChatGroupMember, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.UserSettings, ACL_AccessLevel.Read)]
    public bool SetActive(int OFF_Id, int CGM_Id, bool CGM_Active)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.UserSettings, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int CGM_Id)
    {
        return true;
    }

    [MethodAccess(AOB_AccessObject.UserSettings, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int CGM_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_cgm_delete"
            , "OFF_Id", OFF_Id
            , "CGM_Id", CGM_Id);
    }

    [MethodAccess(AOB_AccessObject.UserSettings, ACL_AccessLevel.Delete)]
    public bool DeleteByGroupAndUser(int OFF_Id, int CHG_Id, int USR_Id)
    {
        // Removes by CHG_Id and USR_Id instead of CGM_Id, so the membership Id does not need to be
        // known.
        return _databaseAccess.ExecuteNonQuery("k2_cgm_delete2"
            , "OFF_Id", OFF_Id
            , "CHG_Id", CHG_Id
            , "USR_Id", USR_Id);
    }

    [MethodAccess(AOB_AccessObject.UserSettings, ACL_AccessLevel.Read)]
    public bool ChangeOrder(int OFF_Id, int CGM_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.UserSettings, ACL_AccessLevel.Read)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.UserSettings, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Cyritia.Main.Model.ChatGroupMember mod)
    {
        // The returned scalar is unboxed to int and replaces CGM_Id, so a membership saved with Id
        // 0 comes back holding its stored Id. A null result throws on the cast.
        mod.CGM_Id = (int)_databaseAccess.ExecuteScalar("k2_cgm_save"
            , "OFF_Id", mod.OFF_Id
            , "CGM_Id", mod.CGM_Id
            , "CGM_CHG_Id", mod.CGM_CHG_Id
            , "CGM_USR_Id", mod.CGM_USR_Id);
    }
}
