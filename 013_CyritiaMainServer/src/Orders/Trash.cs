/*
 * Wraps two delivery actions, marking a delivery missed and trashing it. Each is one
 * stored-procedure call through the injected IDatabaseAccess and returns ExecuteNonQuery's bool.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Server.Orders;

public class Trash : ITrash, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    public Trash(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// DEL_MissedFactor is nullable and is passed on unchanged, null included.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORD, ACL_AccessLevel.A)]
    public bool MissDelivery(int OFF_Id, int DEL_Id, int USR_Id, decimal? DEL_MissedFactor)
    {
        return _databaseAccess.ExecuteNonQuery("k2_qtd_miss_delivery",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "USR_Id", USR_Id,
            "DEL_MissedFactor", DEL_MissedFactor);
    }

    /// <summary>
    /// Only the combination delivery id goes through NullIfZeroOrEmpty; EDT_Id and ApplyFee are
    /// sent as given.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORD, ACL_AccessLevel.A)]
    public bool TrashDelivery(int OFF_Id, int DEL_Id, int DEL_DEL_Id_Combination, int USR_Id, int EDT_Id, bool ApplyFee)
    {
        return _databaseAccess.ExecuteNonQuery("k2_qtd_trash_delivery",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "DEL_DEL_Id_Combination", _databaseAccess.NullIfZeroOrEmpty(DEL_DEL_Id_Combination),
            "USR_Id", USR_Id,
            "EDT_Id", EDT_Id,
            "ApplyFee", ApplyFee);
    }
}
