/*
 * Declares a mapping between address ids and unit address ids, scoped by OFF_Id and MOT_Id:
 * connect, disconnect, and lookups in both directions plus one by ADR_ExternalId.
 */
namespace Cyritia.Main.Server.Interfaces.Mobile
{
    public interface IAddressTranslation
    {
        System.Data.DataSet GetUnitAddressByAddressId(int OFF_Id, int MOT_Id, int ADR_Id);
        /// <summary>
        /// Takes both ADR_Id and ADR_ExternalId along with the unit address id, and returns an int.
        /// </summary>
        int ConnectUnitAddressToAddressId(int OFF_Id, int MOT_Id, int ADR_Id, string ADR_ExternalId, string MAT_UnitAddressId);
        System.Data.DataSet GetAssignedToAddress(int OFF_Id, int MOT_Id, string ADR_ExternalId);
        System.Data.DataSet DisconnectUnitAddressFromAddressId(int OFF_Id, int MOT_Id, int ADR_Id);
        System.Data.DataSet GetAddressByUnitAddressId(int OFF_Id, int MOT_Id, string MAT_UnitAddressId);
    }
}
