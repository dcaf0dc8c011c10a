/*
 * Saves and deletes order check search selections, each identified by OST_Id within an OFF_Id.
 * Save forwards every filter value to the single k2_ost_save routine and returns its scalar as an
 * int. Delete removes one selection by id. Both methods share the same access object and
 * batch-update level.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders.OrderCheck;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders.OrderCheck;

public class OrderCheckSettingSearchesSelections : IOrderCheckSettingSearchesSelections, IDatabaseAccesssProperty
{
    /// <summary>
    /// Readonly and set only by the constructor. It is used by both Save and Delete.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public OrderCheckSettingSearchesSelections(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// OFF_Id, OST_Id and OST_OSS_Id are passed raw, and every other argument goes through
    /// NullIfZeroOrEmpty before it is sent. The _Any and _None flags are ints and are wrapped in
    /// the same way, so a flag of 0 gets the same treatment as an unset filter id. Each key string
    /// must match what k2_ost_save expects. Adding a filter means adding a parameter and a wrapped
    /// name/value pair in the same relative place, because a missing value shifts every later pair.
    /// </summary>
    [MethodAccess(AOB_AccessObject.DatabaseObject_912, ACL_AccessLevel.AccessLevel_BatchUpdate)]
    public int Save(int OFF_Id, int OST_Id, int OST_OSS_Id, int OST_DEL_STS_Id,
        int OST_DCT_Id, int OST_REG_Id, int OST_PST_Id, int OST_PVT_Id, int OST_TRA_Id,
        int OST_CNT_Id, int OST_OCT_Id, int OST_USR_Id, int OST_EMP_Id, int OST_VHC_Id,
        int OST_VHC_Id_Trailer, int OST_SUP_Id, int OST_SCO_Id, int OST_CON_Id,
        int OST_CPR_Id, int OST_STY_Id, int OST_DEO_Id, int OST_FFT_Id,
        int OST_FFT_Id_Missing, int OST_HUB_Id_From, int OST_HUB_Id_To, int OST_HUB_Id,
        int OST_DAT_Id, int OST_DAE_Id, int OST_DAR_Id, int OST_APA_Id, int OST_PSY_Id,
        int OST_HUB_Id_Scan, int OST_STS_Any, int OST_REG_None, int OST_TRA_None,
        int OST_CNT_None, int OST_OCT_None, int OST_CPR_None, int OST_DEO_None,
        int OST_DAE_None, int OST_DAR_None, int OST_APA_None) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ost_save",
            "OFF_Id", OFF_Id, "OST_Id", OST_Id, "OST_OSS_Id", OST_OSS_Id,
            "OST_DEL_STS_Id", _databaseAccess.NullIfZeroOrEmpty(OST_DEL_STS_Id),
            "OST_DCT_Id", _databaseAccess.NullIfZeroOrEmpty(OST_DCT_Id),
            "OST_REG_Id", _databaseAccess.NullIfZeroOrEmpty(OST_REG_Id),
            "OST_PST_Id", _databaseAccess.NullIfZeroOrEmpty(OST_PST_Id),
            "OST_PVT_Id", _databaseAccess.NullIfZeroOrEmpty(OST_PVT_Id),
            "OST_TRA_Id", _databaseAccess.NullIfZeroOrEmpty(OST_TRA_Id),
            "OST_CNT_Id", _databaseAccess.NullIfZeroOrEmpty(OST_CNT_Id),
            "OST_OCT_Id", _databaseAccess.NullIfZeroOrEmpty(OST_OCT_Id),
            "OST_USR_Id", _databaseAccess.NullIfZeroOrEmpty(OST_USR_Id),
            "OST_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(OST_EMP_Id),
            "OST_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(OST_VHC_Id),
            "OST_VHC_Id_Trailer", _databaseAccess.NullIfZeroOrEmpty(OST_VHC_Id_Trailer),
            "OST_SUP_Id", _databaseAccess.NullIfZeroOrEmpty(OST_SUP_Id),
            "OST_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(OST_SCO_Id),
            "OST_CON_Id", _databaseAccess.NullIfZeroOrEmpty(OST_CON_Id),
            "OST_CPR_Id", _databaseAccess.NullIfZeroOrEmpty(OST_CPR_Id),
            "OST_STY_Id", _databaseAccess.NullIfZeroOrEmpty(OST_STY_Id),
            "OST_DEO_Id", _databaseAccess.NullIfZeroOrEmpty(OST_DEO_Id),
            "OST_FFT_Id", _databaseAccess.NullIfZeroOrEmpty(OST_FFT_Id),
            "OST_FFT_Id_Missing", _databaseAccess.NullIfZeroOrEmpty(OST_FFT_Id_Missing),
            "OST_HUB_Id_From", _databaseAccess.NullIfZeroOrEmpty(OST_HUB_Id_From),
            "OST_HUB_Id_To", _databaseAccess.NullIfZeroOrEmpty(OST_HUB_Id_To),
            "OST_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(OST_HUB_Id),
            "OST_DAT_Id", _databaseAccess.NullIfZeroOrEmpty(OST_DAT_Id),
            "OST_DAE_Id", _databaseAccess.NullIfZeroOrEmpty(OST_DAE_Id),
            "OST_DAR_Id", _databaseAccess.NullIfZeroOrEmpty(OST_DAR_Id),
            "OST_APA_Id", _databaseAccess.NullIfZeroOrEmpty(OST_APA_Id),
            "OST_PSY_Id", _databaseAccess.NullIfZeroOrEmpty(OST_PSY_Id),
            "OST_HUB_Id_Scan", _databaseAccess.NullIfZeroOrEmpty(OST_HUB_Id_Scan),
            "OST_STS_Any", _databaseAccess.NullIfZeroOrEmpty(OST_STS_Any),
            "OST_REG_None", _databaseAccess.NullIfZeroOrEmpty(OST_REG_None),
            "OST_TRA_None", _databaseAccess.NullIfZeroOrEmpty(OST_TRA_None),
            "OST_CNT_None", _databaseAccess.NullIfZeroOrEmpty(OST_CNT_None),
            "OST_OCT_None", _databaseAccess.NullIfZeroOrEmpty(OST_OCT_None),
            "OST_CPR_None", _databaseAccess.NullIfZeroOrEmpty(OST_CPR_None),
            "OST_DEO_None", _databaseAccess.NullIfZeroOrEmpty(OST_DEO_None),
            "OST_DAE_None", _databaseAccess.NullIfZeroOrEmpty(OST_DAE_None),
            "OST_DAR_None", _databaseAccess.NullIfZeroOrEmpty(OST_DAR_None),
            "OST_APA_None", _databaseAccess.NullIfZeroOrEmpty(OST_APA_None)));

    /// <summary>
    /// Deletion goes through a differently named routine, k2_ost_searchselection_delete. It returns
    /// the bool reported by ExecuteNonQuery.
    /// </summary>
    [MethodAccess(AOB_AccessObject.DatabaseObject_912, ACL_AccessLevel.AccessLevel_BatchUpdate)]
    public bool Delete(int OFF_Id, int OST_Id) =>
        _databaseAccess.ExecuteNonQuery("k2_ost_searchselection_delete",
            "OFF_Id", OFF_Id, "OST_Id", OST_Id);
}
