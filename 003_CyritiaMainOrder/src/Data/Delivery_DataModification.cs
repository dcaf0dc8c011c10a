/*
 * The partial Delivery class attaches stored scan, POD and weight-correction rows to packages that
 * are already loaded, tears down its child collections on disposal, and answers three list and
 * date checks. For the scan rows it walks each saved package, turns each row into a PackageScan
 * and, where the row points at a POD, links that scan to a POD object that is shared across
 * packages. Weight-correction rows go first through the package's register method and then through
 * its update method, in that order. Disposal releases the items of each child list before clearing
 * all of the lists.
 */
using System;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Lists;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Model.Tables;
using NodaTime;
using Cyritia.Main.Server;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery
    {
        #region ConnectUnknownScans
        /// <summary>
        /// For each package, asks the data source for the unknown scans of this OFF_Id and PAC_Id.
        /// Each row becomes a PackageScan on that package, and a row with a POD link also yields a
        /// PackagePOD. For example, two rows in packages A and B that both carry UPS_UPP_Id 7 give
        /// one POD in PODs and two PackagePODs, one per scan.
        /// </summary>
        public void ConnectUnknownPackageScans()
        {
            DataSet ds;
            PackageScan dataScan = null;
            PackagePOD dataPODPackage = null;
            POD dataPOD = null;
            // Keyed by the UPS_UPP_Id value and kept for the whole call rather than per package,
            // so a POD referenced from several packages is built only once.
            Dictionary<int, POD> podDictionary = new Dictionary<int, POD>();

            foreach (Package pack in Packages)
            {
                // A zero PAC_Id is skipped, so only packages with an id reach the data source
                // query.
                if (pack.PAC_Id != 0)
                {
                    ds = _orderDataStructureDataSource.GetUnknownPackageScans(OFF_Id, pack.PAC_Id);
                    if (!Util.DataSetEmpty(ds))
                    {
                        foreach (DataRow dataRow in ds.Tables[0].Rows)
                        {
                            dataScan = _dataPackageScanFactory.Create(this, pack);
                            dataScan.Package = pack;
                            // OFF_Id comes from the row, not from the delivery.
                            dataScan.OFF_Id = (int)dataRow["OFF_Id"];
                            dataScan.PSC_PAC_Id = pack.PAC_Id;
                            // The direct casts here and at 43, 47, 48 and 49 expect non-null
                            // columns. The nullable columns go through the CheckForNull helpers
                            // instead.
                            dataScan.PSC_USR_Id = (int)dataRow["UPS_USR_Id"];
                            dataScan.PSC_HUB_Id = Util.CheckForNullInteger(dataRow["UPS_HUB_Id"]);
                            dataScan.PSC_OFF_Id_Resource = (int)dataRow["UPS_OFF_Id_Resource"];
                            dataScan.PSC_EMP_Id = Util.CheckForNullInteger(dataRow["UPS_EMP_Id"]);
                            dataScan.PSC_VHC_Id = Util.CheckForNullInteger(dataRow["UPS_VHC_Id"]);
                            dataScan.PSC_SCO_Id = Util.CheckForNullInteger(dataRow["UPS_SCO_Id"]);
                            dataScan.PSC_ScanTime = (DateTime)dataRow["UPS_ScanTime"];
                            dataScan.UPS_Id = (int)dataRow["UPS_Id"];
                            dataScan.PSC_PSY_Id = (PSY_PackageScanType)dataRow["UPS_PSY_Id"];
                            dataScan.PSC_Latitude = Util.CheckForNullDecimal(dataRow["UPS_Latitude"]);
                            dataScan.PSC_Longitude = Util.CheckForNullDecimal(dataRow["UPS_Longitude"]);
                            pack.PackageScans.Add(dataScan, false);

                            int podId;
                            // A zero from the helper means the scan has no POD link, so no POD or
                            // PackagePOD is built for this row.
                            if ((podId = Util.CheckForNullInteger(dataRow["UPS_UPP_Id"])) != 0)
                            {
                                POD pod;
                                // On first sight, the POD is built from the UPP_ columns of the
                                // current row. Later rows with the same id reuse that object, and
                                // their own UPP_ values are not read.
                                if (!podDictionary.TryGetValue(podId, out pod))
                                {
                                    dataPOD = _dataPODFactory.Create(this);
                                    dataPOD.Delivery = this;
                                    dataPOD.OFF_Id = (int)dataRow["OFF_Id"];
                                    dataPOD.POD_POT_Id = (int)dataRow["UPP_POT_Id"];
                                    dataPOD.POD_DEL_Id = DEL_Id;
                                    // Both the employee and the scan-owner office ids take
                                    // UPS_OFF_Id_Resource from the scan row that first introduced
                                    // this POD.
                                    dataPOD.POD_EMP_OFF_Id = Util.CheckForNullInteger(dataRow["UPS_OFF_Id_Resource"]);
                                    dataPOD.POD_EMP_Id = Util.CheckForNullInteger(dataRow["UPS_EMP_Id"]);
                                    dataPOD.POD_SCO_OFF_Id = Util.CheckForNullInteger(dataRow["UPS_OFF_Id_Resource"]);
                                    dataPOD.POD_SCO_Id = Util.CheckForNullInteger(dataRow["UPS_SCO_Id"]);
                                    dataPOD.POD_DateTime = (DateTime)dataRow["UPP_DateTime"];
                                    // These string casts expect the UPP_ text columns to hold
                                    // values, not DBNull.
                                    dataPOD.POD_Name = (string)dataRow["UPP_Name"];
                                    dataPOD.POD_Descr = (string)dataRow["UPP_Descr"];
                                    dataPOD.POD_Comment = (string)dataRow["UPP_Comment"];
                                    dataPOD.POD_Signature = (string)dataRow["UPP_Signature"];
                                    dataPOD.POD_Latitude = Util.CheckForNullDecimal(dataRow["UPP_Latitude"]);
                                    dataPOD.POD_Longitude = Util.CheckForNullDecimal(dataRow["UPP_Longitude"]);
                                    PODs.Add(dataPOD, false);

                                    podDictionary.Add(podId, dataPOD);
                                }
                                else
                                {
                                    dataPOD = pod;
                                }

                                // A PackagePOD is created for every linked row, including rows
                                // that reuse an existing POD, so one POD can gather several
                                // package/scan pairs.
                                dataPODPackage = _packagePODFactory.Create(this);
                                dataPODPackage.POD = dataPOD;
                                dataPODPackage.Package = pack;
                                dataPODPackage.PackageScan = dataScan;
                                dataPODPackage.OFF_Id = (int)dataRow["OFF_Id"];
                                // The ids are copied as they stand at this moment, alongside the
                                // object references set just above.
                                dataPODPackage.PPD_PSC_Id = dataScan.PSC_Id;
                                dataPODPackage.PPD_POD_Id = dataPOD.POD_Id;
                                dataPODPackage.PPD_PAC_Id = pack.PAC_Id;
                                dataPOD.PackagePODs.Add(dataPODPackage, false);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// For each package with a non-zero PAC_Id, replays the stored correction rows onto the
        /// package. The row's user id and seven nullable measures are passed, with null in the
        /// eighth slot. NoUpdateOriginalValues is passed through unchanged for every row.
        /// </summary>
        public void ConnectUnknownPackageWeightCorrections(bool NoUpdateOriginalValues)
        {
            DataSet ds;

            foreach (Package pack in Packages)
            {
                if (pack.PAC_Id != 0)
                {
                    ds = _orderDataStructureDataSource.GetUnknownPackageWeightCorrections(OFF_Id, pack.PAC_Id);
                    if (!Util.DataSetEmpty(ds))
                    {
                        foreach (DataRow dataRow in ds.Tables[0].Rows)
                        {
                            pack.RegisterPackageWeightCorrection((int)dataRow["UPC_USR_Id"],
                                    Util.CheckForNullableDecimal(dataRow["UPC_Weight"]), Util.CheckForNullableDecimal(dataRow["UPC_Volume"]),
                                    Util.CheckForNullableDecimal(dataRow["UPC_LoadMeter"]), Util.CheckForNullableDecimal(dataRow["UPC_Area"]),
                                    Util.CheckForNullableDecimal(dataRow["UPC_Height"]), Util.CheckForNullableDecimal(dataRow["UPC_Width"]),
                                    Util.CheckForNullableDecimal(dataRow["UPC_Depth"]), null, NoUpdateOriginalValues);
                            pack.UpdateUnknownPackageWeightCorrection((int)dataRow["UPC_Id"]); //Extra update for new elements that are added to PCD. The reason the temporary default PCD element was not updated directly in RegisterPackageWeightCorrection, is because all PODPackages are not yet loaded
                        }
                    }
                }
            }
        }

        #region NoClearEventsFromOrderWindow
        public bool NoClearEventsFromOrderWindow { get; set; }
        #endregion
        #region Dispose
        /// <summary>
        /// Disposal here consists only of releasing and clearing the child lists.
        /// </summary>
        public override void Dispose()
        {
            DisposeLists();
        }

        private void DisposeLists()
        {
            // The whole teardown depends on _shipments alone. If it is null, nothing is disposed
            // or cleared. The other lists are assumed to exist whenever it does, except
            // _consignmentChildOrders, which has its own check.
            if (_shipments != null)
            {
                foreach (var item in _addServices)
                {
                    item.Dispose();
                }
                foreach (var item in _shipments)
                {
                    item.Dispose();
                }
                foreach (var item in _addresses)
                {
                    item.Dispose();
                }
                foreach (var item in _expenses)
                {
                    item.Dispose();
                }
                foreach (var item in _directExpenses)
                {
                    item.Dispose();
                }
                foreach (var item in _priceItems)
                {
                    item.Dispose();
                }
                foreach (var item in _deliveryCorrections)
                {
                    item.Dispose();
                }
                foreach (var item in _deliveryProducts)
                {
                    item.Dispose();
                }
                foreach (var item in _packages)
                {
                    item.Dispose();
                }
                foreach (var item in _PODs)
                {
                    item.Dispose();
                }
                foreach (var item in _dangerousGoods)
                {
                    item.Dispose();
                }
                foreach (var item in _containers)
                {
                    item.Dispose();
                }
                // Dimension logs are released through each delivery log's DimensionLog, with
                // null-conditional access on both the log and its DimensionLog. The count of
                // _deliveryDimensionLogs decides whether this loop runs.
                if (_deliveryDimensionLogs.Count > 0)
                {
                    foreach (var item in _deliveryLogs)
                    {
                        item?.DimensionLog?.Dispose();
                    }
                }
                foreach (var item in _deliveryRouteOptimizationLog)
                {
                    item.Dispose();
                }
                // External data logs, and the unhandled shipment sync actions below, only have
                // their events cleared rather than being disposed.
                foreach (var item in _externalDataLogs)
                {
                    item.ClearEvents();
                }
                foreach (Attachment attachment in _attachments)
                {
                    attachment.Dispose();
                }
                foreach (var item in _freightBillScans)
                {
                    item.Dispose();
                }
                foreach (var item in _subOrdersConsolidation)
                {
                    item.Dispose();
                }
                foreach (var item in _subOrdersTrip)
                {
                    item.Dispose();
                }
                foreach (var item in _subOrdersCollectionFreight)
                {
                    item.Dispose();
                }
                foreach (var item in _deliveryQueries)
                {
                    item.Dispose();
                }
                foreach (var item in _queryReplies)
                {
                    item.Dispose();
                }
                if (_consignmentChildOrders != null)
                {
                    foreach (var item in _consignmentChildOrders)
                    {
                        item.Dispose();
                    }
                    // The child orders are cleared here, inside their own null check, because the
                    // bulk clearing below does not include this list.
                    _consignmentChildOrders.Clear();
                }
                foreach (var item in _unhandledShipmentSyncActions)
                {
                    item.ClearEvents();
                }

                // Clearing comes after all the release loops so that those loops still see the
                // items. Several lists cleared here, such as _shipmentsAndTerminals and
                // _deliveryOptions, get no per-item disposal above.
                _shipments.Clear();
                _shipmentsAndTerminals.Clear();
                _deliveryOptions.Clear();
                _addServices.Clear();
                _expenses.Clear();
                _directExpenses.Clear();
                _priceItems.Clear();
                _deliveryCapacities.Clear();
                _deliveryCorrections.Clear();
                _deliveryProducts.Clear();
                _deliveryLooseItemBalances.Clear();
                _packages.Clear();
                _loadCarriers.Clear();
                _PODs.Clear();
                _dangerousGoods.Clear();
                _notificationLog.Clear();
                _notificationRequests.Clear();
                _goodsItems.Clear();
                _damages.Clear();
                _attachments.Clear();
                _containers.Clear();
                _freightBillScans.Clear();
                _deliveryLogs.Clear();
                _deliveryPrice.Clear();
                _addresses.Clear();
                _invoices.Clear();
                _salaries.Clear();
                _receipts.Clear();
                _supplierBills.Clear();
                _subOrdersTrip.Clear();
                _subOrdersConsolidation.Clear();
                _subOrdersCollectionFreight.Clear();
                _externalCreditDatas.Clear();
                _externalDataLogs.Clear();
                _deliveryQueries.Clear();
                _queryReplies.Clear();                
                _deliveryDimensionLogs.Clear();
                _deliveryRouteOptimizationLog.Clear();
                _deliveryMergedExternalIds.Clear();
                _deliveryExternalFields.Clear();
            }
        }
        #endregion

        /// <summary>
        /// Returns true for the first container that has a service date within the pickup and
        /// delivery window. Each bound is skipped when it is null. Example: a service date on the
        /// 10th with an earliest pickup on the 12th is skipped. With both bounds null, any dated
        /// container gives true, and no dated container gives false.
        /// </summary>
        public bool CheckContainerBusyService()
        {
            foreach (ContainerItem item in Containers)
            {
                if (item.CON_ServiceDate != null)
                {
                    if (EarliestPickupDateTime != null && !(item.CON_ServiceDate >= EarliestPickupDateTime))
                    {
                        continue;
                    }
                    if (LatestDeliveryDateTime != null && !(item.CON_ServiceDate <= LatestDeliveryDateTime))
                    {
                        continue;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts from a copy of the active packages and removes every package that an active
        /// PackagePOD links to an active POD whose POD type, looked up by OFF_Id and POT_Id, is
        /// marked POT_Complete. With no active PODs, all active packages are returned.
        /// </summary>
        public List<Package> GetPackagesWithoutFinalPod()
        {
            
            List<Package> packagesWithoutFinalPod = new List<Package>(_packages.ActiveItems);
            foreach (POD pod in PODs.ActiveItems)
            {
                if (_cache.PodTypes.GetSingle(OFF_Id, pod.POD_POT_Id).POT_Complete)
                {
                    foreach (PackagePOD packPOD in pod.PackagePODs.ActiveItems)
                    {
                        // Removing a package that is not in the list, for example one that is
                        // inactive or was already removed by another complete POD, changes
                        // nothing.
                        packagesWithoutFinalPod.Remove(packPOD.Package);
                    }     
                }               
            }
            return packagesWithoutFinalPod;
        }

        /// <summary>
        /// Starts from a copy of the active packages and drops each one found in any active
        /// dangerous-goods entry's package list. What remains are the packages with no
        /// dangerous-goods link.
        /// </summary>
        public List<Package> GetPackagesWithoutDangerousGoodsPackage()
        {
            List<Package> packagesWithoutDGpackage = new List<Package>(Packages.ActiveItems);

            foreach (DangerousGoods dgood in DangerousGoods.ActiveItems)
            {
                foreach (Package pack in Packages.ActiveItems)
                {
                    // Every active package is tested against every active entry, so the work grows
                    // with their product. A second match for an already removed package is a no-op
                    // removal.
                    if (dgood.DangerousGoodsPackages.ContainsPackage(pack))
                    {
                        packagesWithoutDGpackage.Remove(pack);
                    }
                }                
            }
            return packagesWithoutDGpackage;
        }
    }
}
