/*
 * Exposes shipment types to editors, where the type records themselves are only read and what gets
 * written is each type's group of accounting rules. Reads call stored procedures on the injected
 * database access, and GetSingle also builds the accounting rules out of the same DataSet through
 * AccountingScheme. Save hands the rules to an AccountingScheme instance that the constructor
 * creates with the same logger and database access, so both work against one database. All public
 * methods are gated on one access object at view or edit level.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using _Model = Cyritia.Main.Model;

namespace Cyritia.Main.Server.Settings
{
  public class ShipmentType : _Model.IEditorDataAccess, IShipmentType, IDatabaseAccesssProperty
	{
		protected readonly IAccountingScheme _accountingScheme;
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
      get { return _databaseAccess; }
    }

    public ShipmentType(Utility.ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
			_accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
      _databaseAccess = databaseAccess;
		}

    #region Zoeken
    [MethodAccess(AOB_AccessObject._125_Subscriber, ACL_AccessLevel.View)]
    public List<Model.ShipmentType> Search(int OFF_Id, bool activeOnly)
    {
      // Only OFF_Id is sent, so the activeOnly flag has no effect on the result.
      var ds = _databaseAccess.ExecuteDataSet("k2_sty_get_all", new object[] { "OFF_Id", OFF_Id });
      return FillModelList(ds);
    }

    [ReferenceIdValue]
    [MethodAccess(AOB_AccessObject._125_Subscriber, ACL_AccessLevel.Edit)]
    public void Save(Model.ShipmentType mod)
    {
      // Before saving, every non-null rule is tied to this shipment type. A rule with no office
      // yet (OFF_Id 0) also takes the type's office, while rules that already carry an office keep
      // it.
      foreach (Model.AccountingRule accountingRule in mod.AccountingRules.AllNotNull)
      {
        if (accountingRule.OFF_Id == 0)
          accountingRule.OFF_Id = mod.OFF_Id;

        accountingRule.ACR_STY_Id = mod.STY_Id;
      }

			// No shipment type row is written; only the rule group is saved, tagged as
			// ShipmentType accounting.
			_accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.ShipmentType, mod.AccountingRules);
    }


    private static List<Model.ShipmentType> FillModelList(DataSet ds)
    {
      var list = new List<Model.ShipmentType>();
      foreach (DataRow dr in ds.Tables[0].Rows)
      {
        var mod = new Model.ShipmentType();
        mod.LoadAsSearchResult(dr);
        list.Add(mod);
      }
      return list;
    }
    #endregion


    #region GetSingle

    [MethodAccess(AOB_AccessObject._125_Subscriber, ACL_AccessLevel.View)]
    public _Model.ShipmentType GetSingle(int OFF_Id, int STY_Id)
    {
      var ds = _databaseAccess.ExecuteDataSet("k2_sty_get_single", new object[] { "OFF_Id", OFF_Id, "STY_Id", STY_Id });

      var mod = new _Model.ShipmentType();

      // For id 0 a blank model for the office is returned without reading a row; otherwise the
      // first row is loaded, and an empty result throws IndexOutOfRangeException. The accounting
      // rules are filled in both cases.
      if (STY_Id == 0)
        mod.OFF_Id = OFF_Id;
      else
        mod.Load(ds.Tables[0].Rows[0]);

			mod.AccountingRules = Economy.AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 1);
			return mod;
    }
    #endregion

      /// <summary>
      /// Shipment types are a fixed list: they are not reordered, switched off or deleted, so these always return false.
      /// </summary>
      [MethodAccess(AOB_AccessObject._125_Subscriber, ACL_AccessLevel.Edit)]
      public bool ChangeOrder(int OFF_Id, int STY_Id, bool Up)
      {
          return false;
      }

      [MethodAccess(AOB_AccessObject._125_Subscriber, ACL_AccessLevel.Edit)]
      public bool ChangeOrderAlpha(int OFF_Id, bool falling)
      {
          return false;
      }

      [MethodAccess(AOB_AccessObject._125_Subscriber, ACL_AccessLevel.Edit)]
      public bool SetActive(int OFF_Id, int STY_Id, bool STY_Active)
      {
          return false;
      }

      [MethodAccess(AOB_AccessObject._125_Subscriber, ACL_AccessLevel.Edit)]
      public bool CheckDelete(int OFF_Id, int STY_Id)
      {
          return false;
      }

      [MethodAccess(AOB_AccessObject._125_Subscriber, ACL_AccessLevel.Edit)]
      public bool Delete(int OFF_Id, int STY_Id)
      {
          return false;
      }
  }
}
