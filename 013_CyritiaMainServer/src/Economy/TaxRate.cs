/*
 * Exposes tax-rate reads and writes keyed by OFF_Id, each handled by passing named parameters to a
 * stored procedure through the injected IDatabaseAccess. Each public method carries a MethodAccess
 * attribute naming the access object and the level it needs. Reads come back as raw DataSets,
 * Delivery lists or TaxRate models filled row by row. Writes mostly return the database call's
 * bool result. No state is kept apart from the injected access object, so each call goes straight
 * to the database and calls need no set order.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Orders;
using Cyritia.Main.Utility;
using System.Data;
using NodaTime;

namespace Cyritia.Main.Server.Economy;

/// <summary>
/// Behavior-Klasse für TaxRates
/// </summary>
public class TaxRate(IDatabaseAccess databaseAccess) : IEditorDataAccess, ITaxRate, IDatabaseAccesssProperty
{
    #region IDatabaseAccesssProperty Members

    /// <summary>
    /// Set once from the primary constructor and never reassigned; every method below runs its
    /// procedure through this one instance.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }
    #endregion
    #region Liest alles TaxRates

    [MethodAccess(AOB_AccessObject.SQLProceduresShort, ACL_AccessLevel.Read)]
    public DataSet GetAllOld(int OFF_Id, bool ActiveOnly)
    {
        // Same procedure as Search, but the DataSet is handed back as-is instead of being mapped
        // into TaxRate models.
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_tax_get_all", "OFF_Id", OFF_Id, "ActiveOnly", ActiveOnly);
        return dataSet;
    }

    #endregion
    #region Ändert die Reihenfolge der TaxRate

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Full)]
    public bool ChangeOrder(int OFF_Id, int TAX_Id, bool Up)
    {
        // Up picks the direction in which the single rate TAX_Id is moved; the procedure does the
        // actual reordering of the other rates.
        return _databaseAccess.ExecuteNonQuery("k2_tax_change_order", "OFF_Id", OFF_Id, "TAX_Id", TAX_Id, "Up", Up);
    }

    #endregion
    #region Passt in allen Orders die Steuersätze an

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Full)]
    public bool ChangeTaxRate(int OFF_Id, int OldTAX_Id, int NewTAX_ID, DateTime DateFrom)
    {
        // The call is given an explicit 120-second timeout and gets the old and new rate ids plus
        // the DateFrom cut-off.
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 120 }, "k2_tax_change_tax_rate", "OFF_Id", OFF_Id, "OldTAX_Id", OldTAX_Id, "NewTAX_ID", NewTAX_ID, "DateFrom", DateFrom);
    }

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Full)]
    public List<Delivery> ChangeTaxRatePricesOld(int OFF_Id, int OldTAX_Id, int NewTAX_ID, DateTime DateFrom)
    {
        DataSet dataSet = _databaseAccess.ExecuteDataSet(new ExecuteSettings {TimeoutSeconds = 120}, "k2_tax_change_tax_rate_prices", "OFF_Id", OFF_Id, "OldTAX_Id", OldTAX_Id, "NewTAX_ID", NewTAX_ID, "DateFrom", DateFrom);
        // Same parameters and timeout as ChangeTaxRate, but the procedure returns rows that are
        // mapped into Delivery objects rather than a bool.
        return OrderDataStructure.LoadDeliveries(dataSet);
    }

    #endregion
    #region Erstellt ein neues TaxRate-Objekt

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Read)]
    public Model.TaxRate GetNew(int OFF_Id)
    {
        // Builds an unsaved model in memory with no database call; only OFF_Id is set.
        return new Model.TaxRate { OFF_Id = OFF_Id };
    }

    #endregion
    #region Setzt den Steuersatz als Default

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Full)]
    public List<Model.TaxRate> SetDefault(int OFF_Id, int TAX_Id)
    {
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_tax_set_default", "OFF_Id", OFF_Id, "TAX_Id", TAX_Id);
        return new List<Model.TaxRate>();
    }

    #endregion
    #region Setzt den Status auf aktiv/inaktiv

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Full)]
    public bool SetActive(int OFF_Id, int TAX_Id, bool TAX_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_tax_set_active", "OFF_Id", OFF_Id, "TAX_Id", TAX_Id, "TAX_Active", TAX_Active);
    }

    #endregion
    #region Überprüft, ob der Steuersatz gelöscht werden werden kann

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int TAX_Id)
    {
        // The procedure returns a count, and deletion is allowed only when that count is zero, so
        // a count of 3 yields false.
        int cnt = _databaseAccess.ExecuteScalar("k2_tax_check_delete", "OFF_Id", OFF_Id, "TAX_Id", TAX_Id).CheckForNullInteger();
        return cnt == 0;
    }

    #endregion
    #region Löscht den Steuersatz

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int TAX_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_tax_delete", "OFF_Id", OFF_Id, "TAX_Id", TAX_Id);
    }

    #endregion
    #region Ändert die Reihenfolge der Steuersätze alphabetisch

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Full)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Reorders all rates of the OFF_Id by name; falling set to true asks for descending order.
        return _databaseAccess.ExecuteNonQuery("k2_tax_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
    }

    #endregion
    #region Liest alle Steuersätze

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Read)]
    public List<Model.TaxRate> Search(int OFF_Id, bool activeOnly)
    {
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_tax_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
        return FillModelList(dataSet);
    }

    private static List<Model.TaxRate> FillModelList(DataSet ds)
    {
        List<Model.TaxRate> lst = new();
        // Only the first table is read, and each row becomes one model, so an empty result gives
        // an empty list.
        foreach (DataRow dataRow in ds.Tables[0].Rows)
        {
            Model.TaxRate mod = new();
            mod.LoadAsSearchResult(dataRow);
            lst.Add(mod);
        }
        return lst;
    }
    #endregion
    #region Holt einen einzelnen Steuersatz

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Read)]
    public Model.TaxRate GetSingle(int OFF_Id, int TAX_Id)
    {
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_tax_get_single", "OFF_Id", OFF_Id, "TAX_Id", TAX_Id);
        Model.TaxRate mod = new();
        // A TAX_Id of 0 stands for a new rate: the procedure still runs, but its result is ignored
        // and a blank model carrying just OFF_Id is returned.
        if (TAX_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            // For a non-zero id the first row is required; if the procedure returns no rows, the
            // Rows[0] access throws IndexOutOfRangeException.
            mod.Load(dataSet.Tables[0].Rows[0]);
        }
        return mod;
    }

    #endregion
    #region Speichert die Steuersatz

    [MethodAccess(AOB_AccessObject.TaxRates, ACL_AccessLevel.Full)]
    [ReferenceIdValue()]
    public void Save(Model.TaxRate mod)
    {
        // The scalar returned by k2_tax_save is cast to int and written back into mod.TAX_Id, so
        // the caller's model carries the stored id afterwards. The commission account goes through
        // NullIfZeroOrEmpty, and the percentage is converted with Util.PercentToFactorAbsolute
        // before it is stored.
        mod.TAX_Id = (int)_databaseAccess.ExecuteScalar("k2_tax_save", "OFF_Id", mod.OFF_Id, "TAX_Id", mod.TAX_Id, "TAX_ACC_Id_Tax_Sales", mod.TAX_ACC_Id_Tax_Sales, "TAX_ACC_Id_Tax_Cost", mod.TAX_ACC_Id_Tax_Cost, 
                                                   "TAX_ACC_Id_Sales", mod.TAX_ACC_Id_Sales, "TAX_ACC_Id_Diff", mod.TAX_ACC_Id_Diff, "TAX_ACC_Id_Cost", mod.TAX_ACC_Id_Cost, 
                                                   "TAX_ACC_Id_Commission", _databaseAccess.NullIfZeroOrEmpty(mod.TAX_ACC_Id_Commission), "TAX_Name", mod.TAX_Name, "TAX_Code", mod.TAX_Code,"TAX_Descr", mod.TAX_Descr, 
                                                   "TAX_Taxrate", Util.PercentToFactorAbsolute(mod.TAX_Taxrate), "TAX_EU", mod.TAX_EU);
    }
    #endregion
}
