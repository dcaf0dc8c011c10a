/*
 * Exposes tariff records through stored procedures reached via the IDatabaseAccess given to the
 * constructor. Search and GetSingle map query rows onto Model.Tariff objects, and Save writes a
 * model and stores the returned id back on it. SetActive, ChangeOrder and Delete each make a
 * single procedure call and pass on its boolean result, while GetNew, SetDefault and
 * ChangeOrderAlpha make no database call. Every public method is tagged with MethodAccess for
 * Fares at Read, Full or Delete level. Because this class shares its name with the model, the
 * model type is always written as Model.Tariff.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy;

/// <summary>
/// Behavior-Klasse für Tarife
/// </summary>
public class Tariff(IDatabaseAccess databaseAccess) : IEditorDataAccess, ITariff, IDatabaseAccesssProperty
{
    #region IDatabaseAccesssProperty Members

    /// <summary>
    /// Held for the object's lifetime; DatabaseAccess hands out this same instance.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }
    #endregion

    #region Erstellt ein neues Objekt

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Read)]
    public Model.Tariff GetNew(int OFF_Id)
    {
        return new Model.Tariff { OFF_Id = OFF_Id };
    }

    #endregion

    #region Set Default für Tarif

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Read)]
    public List<Model.Tariff> SetDefault(int OFF_Id, int TAR_Id)
    {
        return new List<Model.Tariff>();
    }

    #endregion
    #region Setzt den Status auf aktiv/inaktiv

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Full)]
    public bool SetActive(int OFF_Id, int TAR_Id, bool TAR_Active)
    {
        // The new flag is passed as given, and the return value is whatever the data layer reports
        // for the call.
        return _databaseAccess.ExecuteNonQuery("k2_tar_set_active", "OFF_Id", OFF_Id, "TAR_Id", TAR_Id, "TAR_Active", TAR_Active);
    }

    #endregion
    #region Ändert die Reihenfolge der Tarife

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Full)]
    public bool ChangeOrder(int OFF_Id, int TAR_Id, bool Up)
    {
        // Up is passed straight through. How far the tariff moves, and within which group, is left
        // to the procedure.
        return _databaseAccess.ExecuteNonQuery("k2_tar_change_order", "OFF_Id", OFF_Id, "TAR_Id", TAR_Id, "Up", Up);
    }

    #endregion
    #region Ändert die Reihenfolge der Tarife alphabetisch

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Full)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Nicht ganz einfach...
        return false;
    }

    #endregion
    #region Überprüft, ob gelöscht werden kann

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int TAR_Id)
    {
        // The answer comes from the UseCount output parameter rather than a scalar. It is
        // converted with CheckForNullBool and inverted, so the method returns true when that value
        // reads as false.
        return !_databaseAccess.ExecuteNonQueryParameterResult("k2_tar_check_delete", "UseCount", "OFF_Id", OFF_Id, "TAR_Id", TAR_Id).CheckForNullBool();
    }

    #endregion
    #region Löscht denTarif

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int TAR_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_tar_delete", "OFF_Id", OFF_Id, "TAR_Id", TAR_Id);
    }

    #endregion
    #region Liest alle Tarife

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Read)]
    public List<Model.Tariff> Search(int OFF_Id, int TCO_Id, bool activeOnly)
    {
        // TCO_Id and activeOnly narrow the result alongside the office id, and FillModelList maps
        // the rows.
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_tar_get_all", "OFF_Id", OFF_Id, "TCO_Id", TCO_Id, "activeOnly", activeOnly);
        return FillModelList(dataSet);
    }

    private static List<Model.Tariff> FillModelList(DataSet ds)
    {
        List<Model.Tariff> lst = new();
        // Only the first table is read, and no rows gives an empty list.
        foreach (DataRow dataRow in ds.Tables[0].Rows)
        {
            Model.Tariff mod = new();
            mod.LoadAsSearchResult(dataRow);
            lst.Add(mod);
        }
        return lst;
    }

    #endregion
    #region Holt einen einzelnen Tariff

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Read)]
    public Model.Tariff GetSingle(int OFF_Id, int TAR_Id)
    {
        // The query runs even for TAR_Id 0, but its result is then ignored and a blank model with
        // only OFF_Id set comes back; for example, GetSingle(5, 0) yields a Tariff with OFF_Id 5.
        // Any other id needs at least one row, or Rows[0] throws.
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_tar_get_single", "OFF_Id", OFF_Id, "TAR_Id", TAR_Id);
        Model.Tariff mod = new();
        if (TAR_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(dataSet.Tables[0].Rows[0]);
        }
        return mod;
    }
    #endregion
    #region Speichert die Tarifdaten

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Full)]
    [ReferenceIdValue()]
    public void Save(Model.Tariff mod)
    {
        // The scalar is cast to int and written into mod.TAR_Id, so the caller reads the saved id
        // from the same object it passed in. TCO_Id, code, name and description are the only other
        // fields sent.
        mod.TAR_Id = (int)_databaseAccess.ExecuteScalar("k2_tar_save", "OFF_Id", mod.OFF_Id, "TAR_Id", mod.TAR_Id, "TCO_Id", mod.TAR_TCO_Id, "TAR_Code", mod.TAR_Code, "TAR_Name", mod.TAR_Name, "TAR_Descr", mod.TAR_Descr);
    }

    #endregion
}
