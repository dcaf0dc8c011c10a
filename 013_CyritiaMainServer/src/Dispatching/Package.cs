/*
 * Registers package and freight-bill scans and moves packages into or out of consignments, each
 * method mapping its arguments onto one stored procedure. Optional ids and coordinates pass
 * through NullIfZeroOrEmpty, while required ids such as PAC_Id, USR_Id, OFF_Id_Resource and PSY_Id
 * go through unchanged. The terminal, floor-check and load-carrier scan methods parse their result
 * into a DataContainer with DispatchV2.ParseDataContainer. The consignment and unknown-item
 * methods return the raw DataSet.
 */
using System.Diagnostics.CodeAnalysis;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Server.Dispatching
{
    /// <summary>
    /// ExcludeFromCodeCoverage keeps this class out of code coverage results.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class Package : IPackage, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
        public Package(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// SHI_Id is sent raw here, unlike HUB_Id and LCA_Id, so a zero SHI_Id reaches the
        /// procedure as zero.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public DataContainer RegisterTerminalScan(int OFF_Id, int PAC_Id, int SHI_Id, int HUB_Id, int LCA_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, bool undo, System.DateTime? scanTime, string PSC_Comment, string PSC_Routes, int? PSC_BatchId, decimal? PSC_Latitude, decimal? PSC_Longitude, bool PSC_Departure)
        {
            // This is the only call in the class built with ExecuteSettings, setting
            // NumberOfRetriesOnTimeout to 3; the other methods call the overload without settings.
            // A null comment is sent as an empty string, while PSC_Routes is sent as given. The
            // nullable batch id, latitude and longitude pass through NullIfZeroOrEmpty.
            return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
                new ExecuteSettings
                { 
                    NumberOfRetriesOnTimeout = 3,
                },
                "k2_sw_pac_register_terminal_scan",
                "OFF_Id", OFF_Id,
                "PAC_Id", PAC_Id,
                "SHI_Id", SHI_Id,
                "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
                "LCA_Id", _databaseAccess.NullIfZeroOrEmpty(LCA_Id),
                "USR_Id", USR_Id,
                "OFF_Id_Resource", OFF_Id_Resource,
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
                "PSY_Id", PSY_Id,
                "Undo", undo,
                "ScanTime", scanTime,
                "Comment", PSC_Comment ?? string.Empty,
                "PSC_Routes", PSC_Routes,
                "PSC_BatchId", _databaseAccess.NullIfZeroOrEmpty(PSC_BatchId),
                "PSC_Latitude", _databaseAccess.NullIfZeroOrEmpty(PSC_Latitude),
                "PSC_Longitude", _databaseAccess.NullIfZeroOrEmpty(PSC_Longitude),
                "PSC_Departure", PSC_Departure
                ));
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public System.Data.DataSet ResourceAddPackageToConsignmentScan(int OFF_Id, int DEL_Id, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            // DEL_Id is optional in this call and passes through NullIfZeroOrEmpty, as do HUB_Id,
            // EMP_Id, VHC_Id and SCO_Id. PAC_Id, USR_Id and OFF_Id_Resource are sent raw.
            return _databaseAccess.ExecuteDataSet("k2_sw_pac_add_to_consignment_scan",
                "OFF_Id", OFF_Id,
                "DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_Id),
                "PAC_Id", PAC_Id,
                "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
                "USR_Id", USR_Id,
                "OFF_Id_Resource", OFF_Id_Resource,
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id)
                );
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public System.Data.DataSet ResourceRemovePackageFromConsignment(int OFF_Id, int DEL_Id_Consignment, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            // Argument handling matches ResourceAddPackageToConsignmentScan, except that the
            // consignment id is sent as DEL_Id_Consignment. A zero there is passed through
            // NullIfZeroOrEmpty rather than rejected.
            return _databaseAccess.ExecuteDataSet("k2_sw_pac_remove_from_consignment",
                "OFF_Id", OFF_Id,
                "DEL_Id_Consignment", _databaseAccess.NullIfZeroOrEmpty(DEL_Id_Consignment),
                "PAC_Id", PAC_Id,
                "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
                "USR_Id", USR_Id,
                "OFF_Id_Resource", OFF_Id_Resource,
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id)
                );
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public System.Data.DataSet RegisterUnknownPackage(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string PAC_PackageId, bool undo, System.DateTime? scanTime, decimal? Latitude, decimal? Longitude)
        {
            // The package is identified by the PAC_PackageId string rather than a numeric id, and
            // unlike RegisterUnknownFreightBill this call carries a scan time. Coordinates are
            // sent as Latitude and Longitude, without the PSC_ prefix used by
            // RegisterTerminalScan.
            return _databaseAccess.ExecuteDataSet("k2_sw_pac_register_unknown_package",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id,
                "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
                "OFF_Id_Resource", OFF_Id_Resource,
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
                "PSY_Id", PSY_Id,
                "PAC_PackageId", PAC_PackageId,
                "Undo", undo,
                "ScanTime", scanTime,
                "Latitude", _databaseAccess.NullIfZeroOrEmpty(Latitude),
                "Longitude", _databaseAccess.NullIfZeroOrEmpty(Longitude)
            );
        }
        
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public System.Data.DataSet RegisterUnknownFreightBill(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string DEL_FreightBill, bool undo, decimal? Latitude, decimal? Longitude)
        {
            // Takes the DEL_FreightBill text in place of a package id and has no scan time
            // parameter, so the procedure receives none. Otherwise it mirrors
            // RegisterUnknownPackage.
            return _databaseAccess.ExecuteDataSet("k2_sw_pac_register_unknown_freightbill",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id,
                "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
                "OFF_Id_Resource", OFF_Id_Resource,
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
                "PSY_Id", PSY_Id,
                "DEL_FreightBill", DEL_FreightBill,
                "Undo", undo,
                "Latitude", _databaseAccess.NullIfZeroOrEmpty(Latitude),
                "Longitude", _databaseAccess.NullIfZeroOrEmpty(Longitude)
            );
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public DataContainer RegisterFloorCheckTerminalScan(int OFF_Id, int PAC_Id, int HUB_Id, int LCA_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, System.DateTime? scanTime, string comment, int? PSC_BatchId)
        {
            // Takes the same resource ids as RegisterTerminalScan but has no SHI_Id, undo, routes,
            // coordinate or departure arguments and no retry settings. As there, a null comment is
            // sent as an empty string.
            return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_pac_register_floorcheck_terminal_scan",
                "OFF_Id", OFF_Id,
                "PAC_Id", PAC_Id,
                "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
                "LCA_Id", _databaseAccess.NullIfZeroOrEmpty(LCA_Id),
                "USR_Id", USR_Id,
                "OFF_Id_Resource", OFF_Id_Resource,
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
                "PSY_Id", PSY_Id,
                "ScanTime", scanTime,
                "Comment", comment ?? string.Empty,
                "PSC_BatchId", _databaseAccess.NullIfZeroOrEmpty(PSC_BatchId)
                ));
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public DataContainer RegisterLoadCarrierTerminalScan(int OFF_Id, int LCA_Id, int PAC_Id, int HUB_Id, int USR_Id, int PSY_Id)
        {
            // This is the smallest scan call, and only HUB_Id is converted. LCA_Id is required and
            // sent raw here, whereas the terminal and floor-check scans treat it as optional
            // through NullIfZeroOrEmpty.
            return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_pac_register_loadcarrier_scan",
                "OFF_Id", OFF_Id,
                "LCA_Id", LCA_Id,
                "PAC_Id", PAC_Id,
                "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
                "USR_Id", USR_Id,
                "PSY_Id", PSY_Id
                ));
        }
    }
}
