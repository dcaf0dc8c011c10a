/*
 * Forwards package scanning actions to one shared package data source: terminal and floor-check
 * scans, registering unknown packages and freight bills, and adding or removing packages on a
 * consignment. The scan methods flatten the returned containers into lists of PSC_Id values. The
 * unknown-item methods read a single id from the first row of a returned DataSet.
 */
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class Package : Messaging
    {
        public static List<int> RegisterTerminalScan(
            int OFF_Id,
            int PAC_Id,
            int SHI_Id,
            int HUB_Id,
            int USR_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int SCO_Id,
            int PSY_Id,
            bool undo,
            DateTime? scanTime,
            string PSC_Comment,
            string PSC_Routes,
            int? PSC_BatchId,
            decimal? PSC_Latitude,
            decimal? PSC_Longitude,
            int DEL_Id = 0)
        {
            // Stays empty when the data source returns null, so callers get an empty list rather
            // than null; in that case Messaging.UpdateResult is not called.
            var result = new List<int>();

            var dataContainer = _packageDataSource.RegisterTerminalScan(OFF_Id, PAC_Id, SHI_Id, HUB_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PSY_Id, undo, scanTime, PSC_Comment, PSC_Routes, PSC_BatchId, PSC_Latitude, PSC_Longitude);

            if (dataContainer != null)
            {
                Messaging.UpdateResult(dataContainer);
                if (dataContainer.DeliveryScanningStubs != null)
                {
                    // PSC_Ids are collected from every stub in container order, so one call can
                    // report several scans. Stubs whose PackageScans is null are skipped.
                    foreach (Model.Dispatch.DeliveryScanningStub itm in dataContainer.DeliveryScanningStubs)
                    {
                        if (itm.PackageScans != null)
                        {
                            foreach (Model.Dispatch.PackageScan packageScan in itm.PackageScans)
                                result.Add(packageScan.PSC_Id);
                        }
                    }
                }
            }

            return result;
        }

        public static int RegisterUnknownPackage(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string PAC_PackageId, bool undo, DateTime? scanTime, decimal? Latitude, decimal? Longitude)
        {
            int retVal = 0;
            System.Data.DataSet ds = _packageDataSource.RegisterUnknownPackage(OFF_Id, USR_Id, HUB_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PSY_Id, PAC_PackageId, undo, scanTime, Latitude, Longitude);
            // Reads UPS_Id from the first row of the first table; with no table or no row the
            // result stays 0. A DBNull in that column makes Convert.ToInt32 throw
            // InvalidCastException.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                retVal = Convert.ToInt32(ds.Tables[0].Rows[0]["UPS_Id"]);
            }
            return retVal;
        }

        public static int RegisterUnknownFreightBill(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string DEL_FreightBill, bool undo, decimal? Latitude, decimal? Longitude)
        {
            int retVal = 0;
            System.Data.DataSet ds = _packageDataSource.RegisterUnknownFreightBill(OFF_Id, USR_Id, HUB_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PSY_Id, DEL_FreightBill, undo, Latitude, Longitude);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Same rule as RegisterUnknownPackage, but the id comes from the UFS_Id column.
                retVal = Convert.ToInt32(ds.Tables[0].Rows[0]["UFS_Id"]);
            }
            return retVal;
        }

        public static bool ResourceAddPackageToConsignmentScan(int OFF_Id, int DEL_Id, int PAC_Id, int HUB_Id, int USR_Id, object OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            _packageDataSource.ResourceAddPackageToConsignmentScan(OFF_Id, DEL_Id, PAC_Id, HUB_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
            return true;
        }

        public static bool ResourceRemovePackageFromConsignment(int OFF_Id, int DEL_Id_Consignment, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            _packageDataSource.ResourceRemovePackageFromConsignment(OFF_Id, DEL_Id_Consignment, PAC_Id, HUB_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
            return true;
        }

        public static List<int> RegisterFloorCheckTerminalScan(int OFF_Id, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, DateTime? scanTime, string comment, int? PSC_BatchId)
        {
            var result = new List<int>();

            var dataContainer = _packageDataSource.RegisterFloorCheckTerminalScan(OFF_Id, PAC_Id, HUB_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PSY_Id, scanTime, comment, PSC_BatchId);

            UpdateResult(dataContainer);
            // Each floor-check scan adds its PSC_Id in container order, and a null list yields an
            // empty result.
            if (dataContainer.FloorCheckPackageScans != null)
            {
                foreach (Model.Dispatch.FloorCheckPackageScan floorCheckScan in dataContainer.FloorCheckPackageScans)
                    result.Add(floorCheckScan.PSC_Id);
            }

            return result;
        }

        /// <summary>
        /// Although declared after the methods, it is initialized once when the type is
        /// initialized. It is public and not readonly, so any code can replace it.
        /// </summary>
        public static Cyritia.Main.ServerProxy.Interfaces.Dispatching.IPackage _packageDataSource = Cyritia.Main.ServerProxy.ServerProxyFactory.CreateDispatchingPackageObject();
    }
}
