/*
 * Exposes four driver-message operations, each a single stored-procedure call. Arguments go to
 * ExecuteDataSet as alternating parameter-name and value pairs, and DispatchV2.ParseDataContainer
 * turns the resulting data set into the returned DataContainer. The only state is the
 * IDatabaseAccess set once in the constructor and also exposed through DatabaseAccess. The
 * MethodAccess attributes pair each method with access objects and levels.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Server.Dispatching
{
  public class DriverMessage : IDriverMessage, IDatabaseAccesssProperty
  {
    #region Properties

    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    #endregion


    public DriverMessage(IDatabaseAccess databaseAccess)
    {
      _databaseAccess = databaseAccess;
    }


    #region Methods

    /// <summary>
    /// Update is the only method here marked ReadWrite on both access objects; its four ids are
    /// sent unchanged, so a zero id reaches the procedure as zero.
    /// </summary>
    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.ReadWrite)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.ReadWrite)]
    public DataContainer Update(int OFF_Id, int DME_Id, int DME_DMS_Id, int USR_Id)
    {
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw_dme_update_status",
          "OFF_Id", OFF_Id,
          "DME_Id", DME_Id,
          "DME_DMS_Id", DME_DMS_Id,
          "USR_Id", USR_Id
          ));
    }

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer RevokeDeliveryShipments(int OFF_Id, int DEL_Id)
    {
      // Sends only the office id and DEL_Id; RevokeShipment below does the same for a single
      // SHI_Id.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw_dme_revoke_delivery_shipments", 
          "OFF_Id", OFF_Id, 
          "DEL_Id", DEL_Id));
    }

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer RevokeShipment(int OFF_Id, int SHI_Id)
    {
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw_dme_revoke_shipment", 
          "OFF_Id", OFF_Id, 
          "SHI_Id", SHI_Id));
    }

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer RevokeShipmentWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id)
    {
      // Along with the shipment id, passes OFF_Id_Resource, EMP_Id and VHC_Id unchanged.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw_dme_revoke_shipment_with_resource",
          "OFF_Id", OFF_Id,
          "SHI_Id", SHI_Id,
          "OFF_Id_Resource", OFF_Id_Resource,
          "EMP_Id", EMP_Id,
          "VHC_Id", VHC_Id));
    }
    #endregion
  }
}
