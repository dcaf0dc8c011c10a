/*
 * Forwards package scan registrations through the injected ICallerBase to
 * /DispatchingPackage/<method name>/ routes. Most calls share one block of arguments: the user,
 * the hub and the resource ids OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id. They differ in what is
 * scanned, which is a known PAC_Id, an unknown package or freight bill given as a string, a load
 * carrier, or a package added to or removed from a consignment. Terminal, floor-check and
 * load-carrier scans return a DataContainer, while the consignment and unknown-item calls return a
 * DataSet.
 */
#region Using Directives
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
using System;
using System.Data;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class Package : IPackage
    {
        private readonly ICallerBase _callerBase;

        public Package(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Nineteen arguments are copied unchanged. The nullable scanTime, PSC_BatchId,
        /// PSC_Latitude and PSC_Longitude go out as null when absent. undo and PSC_Departure are
        /// separate flags that are not checked against each other here.
        /// </summary>
        public DataContainer RegisterTerminalScan(int OFF_Id, int PAC_Id, int SHI_Id, int HUB_Id, int LCA_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, bool undo, DateTime? scanTime, string PSC_Comment, string PSC_Routes, int? PSC_BatchId, decimal? PSC_Latitude, decimal? PSC_Longitude, bool PSC_Departure)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingPackage/RegisterTerminalScan/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PackageRegisterTerminalScanParameter
                {
                    OFF_Id = OFF_Id, PAC_Id = PAC_Id, SHI_Id = SHI_Id, HUB_Id = HUB_Id, LCA_Id = LCA_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, PSY_Id = PSY_Id, undo = undo, scanTime = scanTime, PSC_Comment = PSC_Comment, PSC_Routes = PSC_Routes, PSC_BatchId = PSC_BatchId, PSC_Latitude = PSC_Latitude, PSC_Longitude = PSC_Longitude, PSC_Departure = PSC_Departure
                });
        }

        /// <summary>
        /// The removal call names its consignment argument DEL_Id_Consignment, so the two parameter
        /// classes differ in that property name.
        /// </summary>
        public DataSet ResourceAddPackageToConsignmentScan(int OFF_Id, int DEL_Id, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingPackage/ResourceAddPackageToConsignmentScan/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PackageResourceAddPackageToConsignmentScanParameter
                {
                    OFF_Id = OFF_Id, DEL_Id = DEL_Id, PAC_Id = PAC_Id, HUB_Id = HUB_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id
                });
        }

        public DataSet ResourceRemovePackageFromConsignment(int OFF_Id, int DEL_Id_Consignment, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingPackage/ResourceRemovePackageFromConsignment/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PackageResourceRemovePackageFromConsignmentParameter
                {
                    OFF_Id = OFF_Id, DEL_Id_Consignment = DEL_Id_Consignment, PAC_Id = PAC_Id, HUB_Id = HUB_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id
                });
        }

        /// <summary>
        /// The package is identified by the PAC_PackageId string rather than an int id. Latitude
        /// and Longitude here lack the PSC_ prefix that RegisterTerminalScan uses, matching this
        /// parameter class.
        /// </summary>
        public DataSet RegisterUnknownPackage(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string PAC_PackageId, bool undo, DateTime? scanTime, decimal? Latitude, decimal? Longitude)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingPackage/RegisterUnknownPackage/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PackageRegisterUnknownPackageParameter
                {
                    OFF_Id = OFF_Id, USR_Id = USR_Id, HUB_Id = HUB_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, PSY_Id = PSY_Id, PAC_PackageId = PAC_PackageId, undo = undo, scanTime = scanTime, Latitude = Latitude, Longitude = Longitude
                });
        }

        /// <summary>
        /// It takes the same arguments as RegisterUnknownPackage, with DEL_FreightBill in place of
        /// PAC_PackageId, but it has no scanTime, so no scan time is sent.
        /// </summary>
        public DataSet RegisterUnknownFreightBill(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string DEL_FreightBill, bool undo, decimal? Latitude, decimal? Longitude)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingPackage/RegisterUnknownFreightBill/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PackageRegisterUnknownFreightBillParameter
                {
                    OFF_Id = OFF_Id, USR_Id = USR_Id, HUB_Id = HUB_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, PSY_Id = PSY_Id, DEL_FreightBill = DEL_FreightBill, undo = undo, Latitude = Latitude, Longitude = Longitude
                });
        }

        /// <summary>
        /// It sends no SHI_Id, undo flag or coordinates, and its comment argument is named comment
        /// rather than PSC_Comment. PSC_BatchId may be null.
        /// </summary>
        public DataContainer RegisterFloorCheckTerminalScan(int OFF_Id, int PAC_Id, int HUB_Id, int LCA_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, DateTime? scanTime, string comment, int? PSC_BatchId)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingPackage/RegisterFloorCheckTerminalScan/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PackageRegisterFloorCheckTerminalScanParameter
                {
                    OFF_Id = OFF_Id, PAC_Id = PAC_Id, HUB_Id = HUB_Id, LCA_Id = LCA_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, PSY_Id = PSY_Id, scanTime = scanTime, comment = comment, PSC_BatchId = PSC_BatchId
                });
        }

        /// <summary>
        /// The smallest scan call: six ids, with no resource ids, scan time, comment or undo flag.
        /// </summary>
        public DataContainer RegisterLoadCarrierTerminalScan(int OFF_Id, int LCA_Id, int PAC_Id, int HUB_Id, int USR_Id, int PSY_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingPackage/RegisterLoadCarrierTerminalScan/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PackageRegisterLoadCarrierTerminalScanParameter
                {
                    OFF_Id = OFF_Id, LCA_Id = LCA_Id, PAC_Id = PAC_Id, HUB_Id = HUB_Id, USR_Id = USR_Id, PSY_Id = PSY_Id
                });
        }
    }
}
