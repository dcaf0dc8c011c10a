/*
 * Turns package scan requests into calls on the IPackage data source and shapes the results into
 * return values. Methods that get a DataContainer back pass it to UpdateResult from the Messaging
 * base, which is built with the notification queue sender given to the constructor. They then
 * collect record ids from the same container. The unknown package and unknown freight bill
 * registrations instead read one id from the first row of the first returned table, falling back
 * to 0.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;


namespace Cyritia.Main.Order.DispatchV2.Action;

[ClassAccess(Model.Tables.AOB_AccessObject.Dispatch)]
[ClassAccess(Model.Tables.AOB_AccessObject.Order)]
public class PackageImplementation : Messaging, IPackageAction
{
    protected readonly IPackage _packageDataSource;

    /// <summary>
    /// Only the ignoreFloorCheck flag is worked out here, and every other argument goes to the data
    /// source unchanged. UpdateResult runs before the ids are collected, so the container has
    /// already been handed on when the list is built.
    /// </summary>
    public List<int> RegisterTerminalScan(int OFF_Id, int PAC_Id, int SHI_Id, int HUB_Id, int LCA_Id, int USR_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, bool undo, DateTime? scanTime,
        string PSC_Comment, string PSC_Routes, int? PSC_BatchId, decimal? PSC_Latitude, decimal? PSC_Longitude,
        int DEL_Id = 0)
    {
        List<int> retVal = new List<int>();

        bool ignoreFloorCheck = false;
        if (PSY_Id == 6) // Load planning destination scan is out of floorcheck, so floorcheck does not need to be done again when loaded there
            ignoreFloorCheck = true;

        var dataContainer =
            _packageDataSource.RegisterTerminalScan(OFF_Id, PAC_Id, SHI_Id, HUB_Id, LCA_Id, USR_Id, OFF_Id_Resource,
                EMP_Id, VHC_Id, SCO_Id, PSY_Id, undo, scanTime, PSC_Comment, PSC_Routes, PSC_BatchId, PSC_Latitude,
                PSC_Longitude, ignoreFloorCheck);
        if (dataContainer is not null)
        {
            UpdateResult(dataContainer);
            // Ids come out in stub order, then in scan order within each stub. Stubs or scan lists
            // that are null are skipped, and a null container gives an empty list.
            if (dataContainer.DeliveryScanningStubs is not null)
                foreach (DeliveryScanningStub stub in dataContainer.DeliveryScanningStubs)
                    if (stub.PackageScans is not null)
                        foreach (PackageScan packageScan in stub.PackageScans)
                            retVal.Add(packageScan.PSC_Id);
        }

        return retVal;
    }

    public int RegisterUnknownPackage(int OFF_Id, int USR_Id, int HUB_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string PAC_PackageId, bool undo,
        DateTime? scanTime, decimal? Latitude, decimal? Longitude)

    {
        int UPS_Id = 0;
        var table =
            _packageDataSource.RegisterUnknownPackage(OFF_Id, USR_Id, HUB_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id,
                PSY_Id, PAC_PackageId, undo, scanTime, Latitude, Longitude);
        // Both checks are needed because the DataSet can have no tables or an empty first table,
        // and then 0 is returned. Only the first row is read, even if more rows come back.
        if (table.Tables.Count > 0 && table.Tables[0].Rows.Count > 0)
        {
            UPS_Id = Convert.ToInt32(table.Tables[0].Rows[0]["UPS_Id"]);
        }

        return UPS_Id;
    }

    public int RegisterUnknownFreightBill(int OFF_Id, int USR_Id, int HUB_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string DEL_FreightBill, bool undo,
        decimal? Latitude, decimal? Longitude)

    {
        int UFS_Id = 0;
        var table =
            _packageDataSource.RegisterUnknownFreightBill(OFF_Id, USR_Id, HUB_Id, OFF_Id_Resource, EMP_Id, VHC_Id,
                SCO_Id, PSY_Id, DEL_FreightBill, undo, Latitude, Longitude);
        // Follows the same pattern as the unknown package case but reads the UFS_Id column; no
        // table or no row gives 0.
        if (table.Tables.Count > 0 && table.Tables[0].Rows.Count > 0)
        {
            UFS_Id = Convert.ToInt32(table.Tables[0].Rows[0]["UFS_Id"]);
        }

        return UFS_Id;
    }

    public bool ResourceAddPackageToConsignmentScan(int OFF_Id, int DEL_Id, int PAC_Id, int HUB_Id, int USR_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
    {
        // Returns true as soon as the data source call returns without throwing. The returned
        // DataSet is not passed to UpdateResult.
        var dataset = _packageDataSource.ResourceAddPackageToConsignmentScan(OFF_Id, DEL_Id, PAC_Id, HUB_Id, USR_Id,
            OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
        return true;
    }

    public bool ResourceRemovePackageFromConsignment(int OFF_Id, int DEL_Id_Consignment, int PAC_Id, int HUB_Id,
        int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
    {
        var dataset = _packageDataSource.ResourceRemovePackageFromConsignment(OFF_Id, DEL_Id_Consignment, PAC_Id,
            HUB_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
        return true;
    }

    public List<int> RegisterFloorCheckTerminalScan(int OFF_Id, int PAC_Id, int HUB_Id, int LCA_Id, int USR_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, DateTime? scanTime, string comment,
        int? PSC_BatchId)
    {
        List<int> retVal = new List<int>();

        var retData = _packageDataSource.RegisterFloorCheckTerminalScan(OFF_Id, PAC_Id, HUB_Id, LCA_Id, USR_Id,
            OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PSY_Id, scanTime, comment, PSC_BatchId);
        // Floor check scans come back in FloorCheckPackageScans rather than under delivery
        // scanning stubs, so the ids are read from there.
        UpdateResult(retData);
        if (retData.FloorCheckPackageScans is not null)
            foreach (FloorCheckPackageScan packageScan in retData.FloorCheckPackageScans)
                retVal.Add(packageScan.PSC_Id);
        return retVal;
    }

    public LoadCarrierScan RegisterLoadCarrierScan(int OFF_Id, int LCA_Id, int PAC_Id, int HUB_Id, int USR_Id)
    {
        var data = _packageDataSource.RegisterLoadCarrierTerminalScan(OFF_Id, LCA_Id, PAC_Id, HUB_Id, USR_Id, 11); // type 11 created a temp package sorting within the Sub DEL shipments created in the SP
        UpdateResult(data);

        // Scans found under delivery scanning stubs are taken ahead of those under deliveries, and
        // only the first one overall is returned. If both are empty the method throws instead of
        // returning null.
        IEnumerable<LoadCarrierScan> QueueLoadCarrierScans = data.DeliveryScanningStubs.SelectMany(d => d.LoadCarrierScans);
        IEnumerable<LoadCarrierScan> ConsignmentLoadCarrierScans = data.Deliveries.SelectMany(d => d.LoadCarrierScans);
        LoadCarrierScan? response = QueueLoadCarrierScans.Concat(ConsignmentLoadCarrierScans).FirstOrDefault();
        if (response is null)
            throw new Exception("Missing Load Carrier Scan");
        return response;
    }

    /// <summary>
    /// The queue sender goes to the Messaging base, and the data source is kept for every action
    /// method.
    /// </summary>
    public PackageImplementation(INotificationRequestQueueSender notificationRequestQueueSender,
        IPackage packageDataSource) : base(notificationRequestQueueSender)
    {
        _packageDataSource = packageDataSource;
    }
}
