/*
 * Serves mobile device type records scoped by OFF_Id through stored procedures called with
 * alternating name/value parameter arrays. Reads come back as DataSets whose first table is mapped
 * row by row into models. Every public method carries a MethodAccess attribute naming
 * MobileDeviceTypes and the access level it needs. The injected IDatabaseAccess is the only state,
 * and the DatabaseAccess property exposes it again.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings;

public class MobileDeviceType : IEditorDataAccess, IMobileDeviceType, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set once in the constructor; every database call in the class goes through it.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public MobileDeviceType(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.MobileDeviceTypes, ACL_AccessLevel.Read)]
    public Model.MobileDeviceType GetNew(int OFF_Id)
    {
        return new Model.MobileDeviceType { OFF_Id = OFF_Id };
    }

    [MethodAccess(AOB_AccessObject.MobileDeviceTypes, ACL_AccessLevel.ReadEdit)]
    public bool SetActive(int OFF_Id, int MOT_Id, bool MOT_Enabled)
    {
        // Returns whatever boolean ExecuteNonQuery gives for k2_mot_set_active.
        return _databaseAccess.ExecuteNonQuery("k2_mot_set_active",
            ["OFF_Id", OFF_Id, "MOT_Id", MOT_Id, "MOT_Enabled", MOT_Enabled]);
    }

    [MethodAccess(AOB_AccessObject.MobileDeviceTypes, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int MOT_Id)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.MobileDeviceTypes, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int MOT_Id)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.MobileDeviceTypes, ACL_AccessLevel.ReadEdit)]
    public bool ChangeOrder(int OFF_Id, int MOT_Id, bool Up)
    {
        return true;
    }

    [MethodAccess(AOB_AccessObject.MobileDeviceTypes, ACL_AccessLevel.ReadEdit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return true;
    }

    [MethodAccess(AOB_AccessObject.MobileDeviceTypes, ACL_AccessLevel.Read)]
    public List<Model.MobileDeviceType> Search(int OFF_Id, bool activeOnly)
    {
        // Search rows are mapped with LoadAsSearchResult rather than Load, so list entries are
        // filled by the search-result mapping.
        var ds = _databaseAccess.ExecuteDataSet("k2_mot_get_all", ["OFF_Id", OFF_Id, "activeOnly", activeOnly]);
        return FillModelList(ds);
    }

    private static List<Model.MobileDeviceType> FillModelList(DataSet ds)
    {
        var list = new List<Model.MobileDeviceType>();
        // Only the first table is read; an empty table yields an empty list.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            var mot = new Model.MobileDeviceType();
            mot.LoadAsSearchResult(row);
            list.Add(mot);
        }

        return list;
    }

    [MethodAccess(AOB_AccessObject.MobileDeviceTypes, ACL_AccessLevel.Read)]
    public Model.MobileDeviceType GetSingle(int OFF_Id, int MOT_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_mot_get_single", ["OFF_Id", OFF_Id, "MOT_Id", MOT_Id]);
        var mod = new Model.MobileDeviceType();
        // An id of 0 means a new record: the query result is ignored and only OFF_Id is set.
        // Otherwise the first table must have a row, or Rows[0] throws.
        if (MOT_Id == 0)
            mod.OFF_Id = OFF_Id;
        else
            mod.Load(ds.Tables[0].Rows[0]);
        return mod;
    }

    [MethodAccess(AOB_AccessObject.MobileDeviceTypes, ACL_AccessLevel.ReadEdit)]
    [ReferenceIdValue]
    public void Save(Model.MobileDeviceType mod)
    {
        // The scalar from k2_mot_save is cast to int and written into MOT_Id, so after saving a
        // model with MOT_Id 0 it holds the id the procedure returned; a null or non-int result
        // makes the cast throw.
        mod.MOT_Id = (int)_databaseAccess.ExecuteScalar("k2_mot_save",
        [
            "MOT_Id", mod.MOT_Id,
            "MOT_VehicleDevice", mod.MOT_VehicleDevice,
            "MOT_ConnectShipmentsByVehicle", mod.MOT_ConnectShipmentsByVehicle,
            "MOT_ConnectShipmentsByDriver", mod.MOT_ConnectShipmentsByDriver,
            "MOT_IsOnline", mod.MOT_IsOnline
        ]);
    }
}
