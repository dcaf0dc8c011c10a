/*
 * Declares terminal package scanning. This covers registering known packages by id, adding
 * packages to or removing them from a consignment, floor checks, and registering unknown packages
 * or freight bills by their scanned string.
 */
using Cyritia.Main.Model.Dispatch;

using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IPackage
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// scanTime, PSC_BatchId and both coordinates are nullable and may be passed as null.
        /// </summary>
        DataContainer RegisterTerminalScan(int OFF_Id, int PAC_Id, int SHI_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, bool undo, DateTime? scanTime, string PSC_Comment, string PSC_Routes, int? PSC_BatchId, decimal? PSC_Latitude, decimal? PSC_Longitude);

        /// <summary>
        /// OFF_Id_Resource is typed as object here and in the removal member, while the other scan
        /// members take it as an int.
        /// </summary>
        DataSet ResourceAddPackageToConsignmentScan(int OFF_Id, int DEL_Id, int PAC_Id, int HUB_Id, int USR_Id, object OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);

        DataSet ResourceRemovePackageFromConsignment(int OFF_Id, int DEL_Id_Consignment, int PAC_Id, int HUB_Id, int USR_Id, object OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);

        /// <summary>
        /// Unknown package and freight bill registration return a DataSet and take the scanned
        /// PAC_PackageId or DEL_FreightBill string. The freight bill variant has no scanTime.
        /// </summary>
        DataSet RegisterUnknownPackage(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string PAC_PackageId, bool undo, DateTime? scanTime, decimal? Latitude, decimal? Longitude);

        DataSet RegisterUnknownFreightBill(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string DEL_FreightBill, bool undo, decimal? Latitude, decimal? Longitude);

        DataContainer RegisterFloorCheckTerminalScan(int OFF_Id, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, DateTime? scanTime, string comment, int? PSC_BatchId);
    }
}
