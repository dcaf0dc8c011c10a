/*
 * Gives editors the shipment change element records of one office through stored procedures on the
 * injected database access, with each public method gated by a MethodAccess attribute at view or
 * edit level. Search turns every row of the first result table into a light search-result model.
 * GetSingle loads one full record or a blank one. Save writes the model's flags and puts the
 * returned id back on it.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings
{
  public class ShipmentChangeElement : Interfaces.Settings.IShipmentChangeElement, IDatabaseAccesssProperty
  {
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
      get { return _databaseAccess; }
    }

    public ShipmentChangeElement(IDatabaseAccess databaseAccess)
    {
      _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject._259_ShipmentChangeElement, ACL_AccessLevel.View)]
    public Model.ShipmentChangeElement GetNew(int OFF_Id)
    {
      return new Model.ShipmentChangeElement() { OFF_Id = OFF_Id };
    }

    #region Zoeken
    [MethodAccess(AOB_AccessObject._259_ShipmentChangeElement, ACL_AccessLevel.View)]
    public List<Model.ShipmentChangeElement> Search(int OFF_Id, bool activeOnly)
    {
      var ds = _databaseAccess.ExecuteDataSet("k2_sce_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
      return FillModelList(ds);
    }

    private static List<Model.ShipmentChangeElement> FillModelList(DataSet ds)
    {
      var list = new List<Model.ShipmentChangeElement>();
      foreach (DataRow dr in ds.Tables[0].Rows)
      {
        var mod = new Model.ShipmentChangeElement();
        mod.LoadAsSearchResult(dr);
        list.Add(mod);
      }
      return list;
    }
    #endregion

    [MethodAccess(AOB_AccessObject._259_ShipmentChangeElement, ACL_AccessLevel.View)]
    public Model.ShipmentChangeElement GetSingle(int OFF_Id, int SCE_Id)
    {
      var ds = _databaseAccess.ExecuteDataSet("k2_sce_get_single", new object[] { "OFF_Id", OFF_Id, "SCE_Id", SCE_Id });

      var mod = new Model.ShipmentChangeElement();
      // An id of 0 means a new record: the query still runs, but its result is ignored and only
      // OFF_Id is set. Any other id reads the first row, which throws IndexOutOfRangeException
      // when nothing matched.
      if (SCE_Id == 0)
        mod.OFF_Id = OFF_Id;
      else
        mod.Load(ds.Tables[0].Rows[0]);

      return mod;
    }

    [ReferenceIdValue]
    [MethodAccess(AOB_AccessObject._259_ShipmentChangeElement, ACL_AccessLevel.Edit)]
    public void Save(Model.ShipmentChangeElement mod)
    {
      // The scalar result is unboxed to int and replaces SCE_Id, so the caller's model carries the
      // stored id after the call.
      mod.SCE_Id = (int)_databaseAccess.ExecuteScalar("k2_sce_save", new object[]
        {
          "OFF_Id", mod.OFF_Id,
          "SCE_Id", mod.SCE_Id,
          "SCD_SkipApproval", mod.SCD_SkipApproval,
          "SCD_MakeOrderNotReadyForInvoicing", mod.SCD_MakeOrderNotReadyForInvoicing,
          "SCD_PickupScanPackageWhenAdded", mod.SCD_PickupScanPackageWhenAdded
        });
    }
  }
}
