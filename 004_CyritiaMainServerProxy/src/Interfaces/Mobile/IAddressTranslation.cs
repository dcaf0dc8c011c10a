/*
 * Declares the mapping between address ids and unit address ids under a MOT_Id: connecting,
 * disconnecting and looking up in both directions, plus the transaction trio. Connect returns an
 * int, and the other calls return DataSets.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Mobile
{
    public interface IAddressTranslation
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetUnitAddressByAddressId(int OFF_Id, int MOT_Id, int ADR_Id);
        int ConnectUnitAddressToAddressId(int OFF_Id, int MOT_Id, int ADR_Id, string ADR_ExternalId, string MAT_UnitAddressId);
        DataSet GetAssignedToAddress(int OFF_Id, int MOT_Id, string ADR_ExternalId);
        DataSet DisconnectUnitAddressFromAddressId(int OFF_Id, int MOT_Id, int ADR_Id);
        DataSet GetAddressByUnitAddressId(int OFF_Id, int MOT_Id, string MAT_UnitAddressId);
    }
}
