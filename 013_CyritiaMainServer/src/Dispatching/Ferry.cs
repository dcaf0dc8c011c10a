/*
 * Exposes ferry operations on bookings, the shipments attached to them and booking resources, each
 * as one stored-procedure call through the injected IDatabaseAccess. Every method turns its data
 * set into a DataContainer with DispatchV2.ParseDataContainer. The class keeps no state between
 * calls beyond the database access object.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;


namespace Cyritia.Main.Server.Dispatching
{
  public class Ferry : IFerry, IDatabaseAccesssProperty
  {
    #region Properties

    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    #endregion


    public Ferry(IDatabaseAccess databaseAccess)
    {
      _databaseAccess = databaseAccess;
    }


    #region Methods


    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer GetSingleFerryBooking(int OFF_Id, int FDE_Id)
    {
      // FDE_Id is sent as given; SaveFerryBooking stores an id of this kind in FBO_FDE_Id.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fde_get_single",
          "OFF_Id", OFF_Id,
          "FDE_Id", FDE_Id
          ));
    }


    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.ReadWrite)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.ReadWrite)]
    public DataContainer SaveFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id)
    {
      // FBO_Id goes through NullIfZeroOrEmpty here, while DeleteFerryShipment sends it as given.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fes_save",
          "OFF_Id", OFF_Id,
          "FBO_Id", _databaseAccess.NullIfZeroOrEmpty(FBO_Id),
          "SHI_Id", SHI_Id
          ));
    }


    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Delete)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Delete)]
    public DataContainer DeleteFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id)
    {
      // Sends the same three ids as SaveFerryShipment, but without wrapping FBO_Id.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fes_delete",
          "OFF_Id", OFF_Id,
          "FBO_Id", FBO_Id,
          "SHI_Id", SHI_Id
          ));
    }

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer BookBooking(int OFF_Id, int FBO_Id)
    {
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fbo_book",
          "OFF_Id", OFF_Id,
          "FBO_Id", FBO_Id
          ));
    }


    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer SetFerryBookingStatus(int OFF_Id, int FBO_Id, int FBT_Id)
    {
      // FBT_Id is passed as given; no check on its value is made here.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fbo_set_status",
          "OFF_Id", OFF_Id,
          "FBO_Id", FBO_Id,
          "FBT_Id", FBT_Id
          ));
    }


    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer SetFerryBookingDirty(int OFF_Id, int FBO_Id)
    {
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fbo_dirty",
          "OFF_Id", OFF_Id,
          "FBO_Id", FBO_Id
          ));
    }


    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer CreateFerryBookingResource(int OFF_Id, int FBR_Id, int FBO_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, bool IncludeOrExclude)
    {
      // FBR_Id, FBO_Id and OFF_Id_Resource are sent as given, EMP_Id and VHC_Id are wrapped in
      // NullIfZeroOrEmpty, and IncludeOrExclude is sent as a bool.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fbr_save",
          "OFF_Id", OFF_Id,
          "FBR_Id", FBR_Id,
          "FBO_Id", FBO_Id,
          "OFF_Id_Resource", OFF_Id_Resource,
          "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
          "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
          "IncludeOrExclude", IncludeOrExclude
          ));
    }



    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.ReadWrite)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.ReadWrite)]
    public DataContainer SaveFerryBooking(int OFF_Id, FerryBooking mod)
    {
      // mod must not be null, since its fields are read to build the call. Every value, OFF_Id
      // included, comes from mod's fields and is sent without NullIfZeroOrEmpty wrapping.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fbo_save",
          "OFF_Id", mod.OFF_Id,
          "FBO_Id", mod.FBO_Id,
          "FBO_FDE_Id", mod.FBO_FDE_Id,
          "FBO_FBT_Id", mod.FBO_FBT_Id,
          "FBO_Cost", mod.FBO_Cost,
          "FBO_Descr", mod.FBO_Descr,
          "FBO_DepartureDate", mod.FBO_DepartureDate,
          "FBO_LastExport", mod.FBO_LastExport,
          "FBO_Dirty", mod.FBO_Dirty
          ));
    }



    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Delete)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Delete)]
    public DataContainer DeleteFerryBookingResource(int OFF_Id, int FBR_Id)
    {
      // Removes a resource by FBR_Id, with no booking id sent.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fbr_delete",
          "OFF_Id", OFF_Id,
          "FBR_Id", FBR_Id
          ));
    }



    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Delete)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Delete)]
    public DataContainer DeleteFerryBooking(int OFF_Id, int FBO_Id)
    {
      // Only OFF_Id and FBO_Id are sent; no shipment or resource is deleted by a separate call
      // here.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw2_fbo_delete",
          "OFF_Id", OFF_Id,
          "FBO_Id", FBO_Id
          ));
    }

    #endregion


  }
}
