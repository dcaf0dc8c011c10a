/*
 * Maps address ids to unit address ids and back for a given OFF_Id and MOT_Id by calling named
 * database routines through the injected IDatabaseAccess. It can look a mapping up in either
 * direction, check whether an external id is assigned, and connect or disconnect a pair. Every
 * method passes its arguments through unchanged and keeps no state of its own.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Mobile;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Mobile;

public class AddressTranslation : IAddressTranslation, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set only in the constructor and shared by every call, so all five operations use the same
    /// database access.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public AddressTranslation(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// The C# parameter MOT_Id is sent under the key MAT_MOT_Id, and ADR_Id under MAT_ADR_Id. The
    /// routine matches on these strings, so renaming a C# parameter has no effect on it, but
    /// editing a key string does.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetUnitAddressByAddressId(int OFF_Id, int MOT_Id, int ADR_Id) =>
        _databaseAccess.ExecuteDataSet("k2_adr_translate_to_unit_address",
            "OFF_Id", OFF_Id, "MAT_MOT_Id", MOT_Id, "MAT_ADR_Id", ADR_Id);

    /// <summary>
    /// The routine's single scalar result becomes the return int through Util.CheckForNullInteger.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadWrite)]
    public int ConnectUnitAddressToAddressId(int OFF_Id, int MOT_Id, int ADR_Id,
        string ADR_ExternalId, string MAT_UnitAddressId) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_adr_translate_add",
            "OFF_Id", OFF_Id, "MAT_MOT_Id", MOT_Id, "MAT_ADR_Id", ADR_Id,
            "MAT_ADR_ExternalId", ADR_ExternalId, "MAT_UnitAddressId", MAT_UnitAddressId));

    /// <summary>
    /// Looks the mapping up by ADR_ExternalId rather than by the numeric ADR_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetAssignedToAddress(int OFF_Id, int MOT_Id, string ADR_ExternalId) =>
        _databaseAccess.ExecuteDataSet("k2_adr_translate_is_unit_address_assigned",
            "OFF_Id", OFF_Id, "MAT_MOT_Id", MOT_Id, "MAT_ADR_ExternalId", ADR_ExternalId);

    /// <summary>
    /// Although this removes a link, it returns the routine's result set rather than a count.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadWrite)]
    public DataSet DisconnectUnitAddressFromAddressId(int OFF_Id, int MOT_Id, int ADR_Id) =>
        _databaseAccess.ExecuteDataSet("k2_adr_translate_remove",
            "OFF_Id", OFF_Id, "MAT_MOT_Id", MOT_Id, "MAT_ADR_Id", ADR_Id);

    /// <summary>
    /// Goes the opposite way from GetUnitAddressByAddressId, keyed by the unit address string.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetAddressByUnitAddressId(int OFF_Id, int MOT_Id,
        string MAT_UnitAddressId) =>
        _databaseAccess.ExecuteDataSet("k2_adr_translate_to_address",
            "OFF_Id", OFF_Id, "MAT_MOT_Id", MOT_Id, "MAT_UnitAddressId", MAT_UnitAddressId);
}
