/*
 * Wraps the IShipmentChange data source for shipment change records. Lookups return the first
 * ShipmentChange in the returned container, or null. State-changing calls pass the returned
 * DataContainer to UpdateResult from the Messaging base and return true. PresetHandled is the
 * exception: it returns the data source's result with no update step. Save hands every field to
 * the data source and writes the resulting id back into the object passed in.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Order.DispatchV2.Action;

public class ShipmentChangeImplementation : Messaging, IShipmentChangeAction
{
    protected readonly IShipmentChange _shipmentChangeDatasource;

    public ShipmentChange? GetSingle(int OFF_Id, int SCA_Id)
    {
        DataContainer? data = _shipmentChangeDatasource.GetSingle(OFF_Id, SCA_Id);
        if (data is not null && data.ShipmentChanges.Count > 0)
        {
            return data.ShipmentChanges[0];
        }
        return null;
    }

    /// <summary>
    /// Re-reads the record and hands it to UpdateResult, so its current state goes through that
    /// path without any change being made.
    /// </summary>
    public bool Update(int OFF_Id, int SCA_Id)
    {
        DataContainer? data = _shipmentChangeDatasource.GetSingle(OFF_Id, SCA_Id);
        UpdateResult(data);
        return true;
    }

    public bool SetHandled(int OFF_Id, int SCA_Id, int PAS_Id, bool reject = false)
    {
        DataContainer? data = _shipmentChangeDatasource.SetHandled(OFF_Id, SCA_Id, PAS_Id, reject);
        UpdateResult(data);
        return true;
    }

    public bool PresetHandled(int OFF_Id, int SCA_Id, bool handled)
    {
        return _shipmentChangeDatasource.PresetHandled(OFF_Id, SCA_Id, handled);
    }

    public bool SetUser(int OFF_Id, int SCA_Id, int USR_Id)
    {
        DataContainer? data = _shipmentChangeDatasource.SetUser(OFF_Id, SCA_Id, USR_Id);
        UpdateResult(data);
        return true;
    }

    /// <summary>
    /// Uses notify = true.
    /// </summary>
    public int Save(ShipmentChange sca)
    {
        return Save(sca, true);
    }

    [MethodAccess(Model.Tables.ACL_AccessLevel.Driver)]
    public int Save(ShipmentChange sca, bool notify)
    {
        DataContainer? data = _shipmentChangeDatasource.Save(sca.OFF_Id,
                                                              sca.SCA_Id,
                                                              sca.SCA_SHI_Id,
                                                              sca.SCA_PAT_Id,
                                                              sca.SCA_PIT_Id,
                                                              sca.SCA_PAC_Id,
                                                              sca.SCA_DAM_Id,
                                                              sca.SCA_DEA_Id,
                                                              sca.SCA_DLB_Id,
                                                              sca.SCA_EMP_OFF_Id,
                                                              sca.SCA_EMP_Id,
                                                              sca.SCA_VHC_OFF_Id,
                                                              sca.SCA_VHC_Id,
                                                              sca.SCA_USR_Id,
                                                              sca.SCA_CustomerAgrees,
                                                              sca.SCA_AddServiceQuantity,
                                                              sca.SCA_Descr,
                                                              sca.SCA_Handled
                                                              );
        // The object passed in takes the id the data source returned; for example, a new record
        // saved with SCA_Id 0 takes the generated id. If the container has no ShipmentChanges, the
        // id becomes 0.
        sca.SCA_Id = data.ShipmentChanges.FirstOrDefault()?.SCA_Id ?? 0;
        if (!notify)
        {
            // With notify false, the shipment changes are removed before UpdateResult, while the
            // rest of the container still goes through it.
            data.ShipmentChanges.Clear();
        }

        UpdateResult(data);
        return sca.SCA_Id;
    }

    public ShipmentChangeImplementation(INotificationRequestQueueSender notificationRequestQueueSender, IShipmentChange shipmentChangeDatasource) : base(notificationRequestQueueSender)
    {
        _shipmentChangeDatasource = shipmentChangeDatasource;
    }
}
