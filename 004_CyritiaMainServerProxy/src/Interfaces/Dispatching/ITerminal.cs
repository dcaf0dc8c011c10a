/*
 * Declares terminal searches for freight bills and package ids at a hub, in arriving and departing
 * forms, plus remaining-hub and assignment queries; each data call returns a DataSet.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface ITerminal
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet SearchArrivingFreightBill(int OFF_Id, int HUB_Id, string DEL_FreightBill);
        /// <summary>
        /// Departing searches add OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id, which the arriving
        /// searches lack.
        /// </summary>
        DataSet SearchDepartingFreightBill(int OFF_Id, int HUB_Id, string DEL_FreightBill, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);

        DataSet SearchArrivingPackageId(int OFF_Id, int HUB_Id, string PAC_PackageId, bool IncludeAlreadyDelivered);
        DataSet SearchDepartingPackageId(int OFF_Id, int HUB_Id, string PAC_PackageId, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);

        DataSet GetRemainingHubs(int OFF_Id, int DEL_Id, int HUB_Id);

        DataSet GetShipmentsToAssignUsingIdExtensions(int OFF_Id, string keyWord, bool shipmentId, bool deliveryId, bool freightBill, bool packageId, int filter);
    }

}
