/*
 * Checks an alter permission by running a stored database routine through the injected database
 * access, and returns false when the routine yields zero or less or the call throws.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Server;

public class AccessCheck : IAccessCheck, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public AccessCheck(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.Permission, ACL_AccessLevel.Write)]
    public bool CheckAlterPermission(int OFF_Id)
    {
        try
        {
            // A null or non-int scalar makes the cast throw, which the catch turns into false.
            return (int)_databaseAccess.ExecuteScalar("k2_sys_check_alter_permission") > 0;
        }
        catch
        {
            return false;
        }
    }
}
