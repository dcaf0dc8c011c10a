/*
 * Returns, unchanged, the DataSet produced by the k2_sw_get_system_users command for the given
 * OFF_Id. The call goes through an injected IDatabaseAccess, and the method is marked with both
 * the ShipmentSelf and Shipment access objects at Update level.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System.Data;

namespace Cyritia.Main.Server.Dispatching;

public class User : IUser, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public User(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Update)]
    public System.Data.DataSet GetSystemUsers(int OFF_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_sw_get_system_users", "OFF_Id", OFF_Id);
    }
}
