/*
 * Works on Package objects in two ways. It passes weight corrections for packages with no known
 * record straight to the data structure source. It also splits a package with quantity N into N
 * packages of quantity 1 each. Splitting draws fresh package ids from the order source, keeps the
 * original's id and tmpGuid on the first piece, and uses the package factory injected through the
 * constructor. Any error during splitting is logged and turned into an empty list rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Tables = Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data;

[ClassAccess(Tables.AOB_AccessObject.Order)]
public class PackageHelper
{
    protected readonly IPackageFactory _dataOrderPackageFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly IOrder _orderDataSource;
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    /// <summary>
    /// Forwards every value unchanged. Nullable measures are passed on as they are, null included.
    /// </summary>
    [MethodAccess(Tables.ACL_AccessLevel.Logistic)]
    public void RegisterUnknownPackageWeightCorrection(int OFF_Id, int UPC_Id, int USR_Id, string packageId, decimal? weight, decimal? volume, decimal? loadMeter, decimal? area, decimal? width, decimal? height, decimal? depth)
    {
        _orderDataStructureDataSource.SaveUnknownPackageWeightCorrection(OFF_Id, UPC_Id, USR_Id, packageId, weight, volume, loadMeter, area, width, height, depth);
    }

    /// <summary>
    /// Returns one Package per unit of PAC_Quantity, each with quantity 1. Null input yields an
    /// empty list.
    /// </summary>
    public List<Package> SplitPackageInternal(Package package, bool generateNewPackageIds = true)
    {
        try
        {
            if (package == null)
            {
                return new List<Package>();
            }

            var newPackageIds = new Stack<string>();
            if (generateNewPackageIds)
            {
                // Only the missing ids are requested, because the original's own id is reused.
                // Example: quantity 3 with id "A" requests 2 ids; quantity 3 with an empty id
                // requests 3.
                var amount = string.IsNullOrEmpty(package.PAC_PackageId) ? package.PAC_Quantity : package.PAC_Quantity - 1;
                // A Stack built from the returned ids pops them in reverse order. Pushing the
                // existing id last puts it on top, so the first piece, which is the exact copy,
                // pops it and keeps its id.
                newPackageIds = new Stack<string>(_orderDataSource.GetPackageIds(package.OFF_Id, package.Delivery.DEL_CUS_Id, package.Delivery.DEL_PST_Id, 0, amount));
                if (!string.IsNullOrEmpty(package.PAC_PackageId))
                {
                    newPackageIds.Push(package.PAC_PackageId);
                }
            }

            var packageQuantity = package.PAC_Quantity;
            var isFirstPackage = true;
            var splitPackages = new List<Package>();
            for (; packageQuantity > 0; packageQuantity--)
            {
                var pkg = _dataOrderPackageFactory.Create(package.Delivery);
                // The first piece is an exact copy and also keeps tmpGuid. Every later piece is a
                // new copy that gets the delivery's id and an emptied package id.
                if (isFirstPackage)
                {
                    pkg = package.Copy(package.Delivery, CopyMode.Exact);
                    pkg.tmpGuid = package.tmpGuid;
                    isFirstPackage = false;
                }
                else
                {
                    pkg = package.Copy(package.Delivery, CopyMode.New);
                    pkg.PAC_DEL_Id = package.Delivery.DEL_Id;
                    pkg.PAC_PackageId = string.Empty;
                }

                // When this flag is set, each piece's dimensions are divided by the original
                // quantity. For example, quantity 4 gives each piece a quarter.
                if (package.Delivery.WeightCalculator.WCA_IgnoreQuantityCalculatingPackages)
                {
                    pkg.DivideAllPackageDimensions(package.PAC_Quantity);
                }

                // Manual-change flags are copied explicitly from the source onto every piece.
                pkg.PAC_VolumeManualChange = package.PAC_VolumeManualChange;
                pkg.PAC_AreaManualChange = package.PAC_AreaManualChange;
                pkg.PAC_LoadMeterManualChange = package.PAC_LoadMeterManualChange;
                pkg.PAC_Quantity = 1;

                // The id assignment is bracketed by SetPerformingNonManualChange(true) and
                // (false), so it is flagged as a non-manual change. When no new ids are generated,
                // the later pieces keep the empty id.
                pkg.SetPerformingNonManualChange(true);
                if (generateNewPackageIds)
                {
                    pkg.PAC_PackageId = newPackageIds.Pop();
                }

                pkg.SetPerformingNonManualChange(false);

                splitPackages.Add(pkg);
            }

            return splitPackages;
        }
        catch (Exception ex)
        {
            // The exception is logged with an empty message, and the caller gets an empty list,
            // the same result as for null input.
            _cyritiaLogger.LogError(ex, "");
            return new List<Package>();
        }
    }

    public PackageHelper(IPackageFactory dataOrderPackageFactory, IOrderDataStructure orderDataStructureDataSource, IOrder orderDataSource, ICyritiaLogger cyritiaLogger)
    {
        _dataOrderPackageFactory = dataOrderPackageFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _orderDataSource = orderDataSource;
        _cyritiaLogger = cyritiaLogger;
    }
}
