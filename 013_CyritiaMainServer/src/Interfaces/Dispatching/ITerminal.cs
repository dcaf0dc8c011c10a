/*
 * Declares terminal lookups that search freight bills and package ids arriving at or departing
 * from a HUB_Id, plus hub and keyword queries. Every member returns a DataSet.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Dispatching
{
    public interface ITerminal
    {
        DataSet SearchArrivingFreightBill(int OFF_Id, int HUB_Id, string DEL_FreightBill, int OFF_Id_Resource, int EMP_Id, int VHC_Id);
        /// <summary>
        /// Departing searches take SCO_Id and arriving ones do not. Only the arriving package
        /// search has IncludeAlreadyDelivered.
        /// </summary>
        DataSet SearchDepartingFreightBill(int OFF_Id, int HUB_Id, string DEL_FreightBill, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);
        DataSet SearchArrivingPackageId(int OFF_Id, int HUB_Id, string PAC_PackageId, bool IncludeAlreadyDelivered, int OFF_Id_Resource, int EMP_Id, int VHC_Id);
        DataSet SearchDepartingPackageId(int OFF_Id, int HUB_Id, string PAC_PackageId, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);
        DataSet GetRemainingHubs(int OFF_Id, int DEL_Id, int HUB_Id);
        /// <summary>
        /// The four bools choose which id fields keyWord is matched against, and filter narrows the
        /// result further.
        /// </summary>
        DataSet GetShipmentsToAssignUsingIdExtensions(int OFF_Id, string keyWord, bool shipmentId, bool deliveryId, bool freightBill, bool packageId, int filter);
    }
}
