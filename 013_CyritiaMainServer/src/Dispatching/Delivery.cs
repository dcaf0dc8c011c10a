/*
 * Passes three ids to the k2_sw_del_set_trip_status procedure through the injected IDatabaseAccess
 * and returns the result as a DataContainer. The class holds no other state, and DatabaseAccess
 * returns that same injected instance.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using static Cyritia.Main.Model.Tables.AOB_AccessObject;
using static Cyritia.Main.Model.Tables.ACL_AccessLevel;

namespace Cyritia.Main.Server.Dispatching;

public class Delivery
    : IDelivery, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public Delivery(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(Dys_Dispatch_Delivery, Read)]
    [MethodAccess(System_Privileged, Read)]
    public DataContainer SetTripStatus(int OFF_Id, int DEL_Id, int DEL_TST_Id)
    {
        // nameof sends each id under its C# parameter name, so renaming a parameter changes what
        // the procedure receives; the whole DataSet goes to DispatchV2.ParseDataContainer.
        var ds =
            _databaseAccess.ExecuteDataSet
            (
                "k2_sw_del_set_trip_status",
                [
                    nameof(OFF_Id), OFF_Id,
                    nameof(DEL_Id), DEL_Id,
                    nameof(DEL_TST_Id), DEL_TST_Id
                ]
            );

        return DispatchV2.ParseDataContainer(ds);
    }
}
