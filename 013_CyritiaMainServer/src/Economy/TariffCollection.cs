/*
 * Handles tariff collections and their tariff zone combinations through stored procedures reached
 * via the IDatabaseAccess given to the constructor. GetSingle reads the collection from the first
 * result table and its combinations from the second. Save writes the collection first, then walks
 * the regular and the extra combination lists and saves or deletes each entry according to its
 * SaveAction. Public methods carry MethodAccess tags for Fares, and GetNew and ChangeOrderAlpha
 * make no database call.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy;

/// <summary>
/// Behavior-Klasse für Tarifkombinationen
/// </summary>
public class TariffCollection(IDatabaseAccess databaseAccess) : IEditorDataAccess, ITariffCollection, IDatabaseAccesssProperty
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
    public Model.TariffCollection GetNew(int OFF_Id)
    {
        return new Model.TariffCollection { OFF_Id = OFF_Id };
    }

    #endregion

    #region Setzt den Status auf aktiv/inaktiv

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Read)]
    public bool SetActive(int OFF_Id, int TCO_Id, bool TCO_Active)
    {
        // The new active flag is passed as given, and the boolean result is the data layer's
        // report for the call.
        return _databaseAccess.ExecuteNonQuery("k2_tco_set_active", "OFF_Id", OFF_Id, "TCO_Id", TCO_Id, "TCO_Active", TCO_Active);
    }

    #endregion
    #region Ändert die Reihenfolge der Tarifkombinationen

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Full)]
    public bool ChangeOrder(int OFF_Id, int TCO_Id, bool Up)
    {
        // Up is passed straight through, and the actual reordering happens in the procedure.
        return _databaseAccess.ExecuteNonQuery("k2_tco_change_order", "OFF_Id", OFF_Id, "TCO_Id", TCO_Id, "Up", Up);
    }

    #endregion
    #region Ändert die Reihenfolge der Tarifkombinationen alphabetisch

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Full)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Nicht ganz einfach...
        return false;
    }

    #endregion
    #region Überprüft, ob gelöscht werden kann

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int TCO_Id)
    {
        // This follows the same pattern as the tariff check: the UseCount output parameter is
        // converted and inverted, so true means that value read as false.
        return !_databaseAccess.ExecuteNonQueryParameterResult("k2_tco_check_delete", "UseCount", "OFF_Id", OFF_Id, "TCO_Id", TCO_Id).CheckForNullBool();
    }

    #endregion
    #region Löscht die Tarifkombinationen

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int TCO_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_tco_delete", "OFF_Id", OFF_Id, "TCO_Id", TCO_Id);
    }

    #endregion
    #region Liest alle Tarifkombinationen

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Read)]
    public List<Model.TariffCollection> Search(int OFF_Id, bool activeOnly)
    {
        // Only the office id and activeOnly filter the result, and FillModelList maps the first
        // table.
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_tco_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
        return FillModelList(dataSet);
    }

    private static List<Model.TariffCollection> FillModelList(DataSet ds)
    {
        List<Model.TariffCollection> lst = new();
        foreach (DataRow dataRow in ds.Tables[0].Rows)
        {
            Model.TariffCollection mod = new();
            mod.LoadAsSearchResult(dataRow);
            lst.Add(mod);
        }
        return lst;
    }

    #endregion
    #region Holt eine einzelne Tarifkombinationen

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Read)]
    public Model.TariffCollection GetSingle(int OFF_Id, int TCO_Id)
    {
        // For TCO_Id 0 only OFF_Id is set on the collection, but the loop below still reads
        // Tables[1]. The procedure must therefore return a second table even then, or the indexer
        // throws.
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_tco_get_single", "OFF_Id", OFF_Id, "TCO_Id", TCO_Id);
        Model.TariffCollection mod = new();
        if (TCO_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(dataSet.Tables[0].Rows[0]);
        }
        // Die Kombinationen selbst
        foreach (DataRow dataRow in dataSet.Tables[1].Rows)
        {
            // Each row of the second table becomes one entry in TariffZoneCombinations.
            // TariffExtraZoneCombinations is not filled here.
            TariffZoneCombination tzc = new();
            tzc.Load(dataRow);
            mod.TariffZoneCombinations.Add(tzc);
        }
        return mod;
    }

    #endregion
    #region Speichert die Tarifkombinationen

    [MethodAccess(AOB_AccessObject.Fares, ACL_AccessLevel.Full)]
    [ReferenceIdValue()]
    public void Save(Model.TariffCollection mod)
    {
        // The collection row is saved first and mod.TCO_Id is replaced by the returned id. Only
        // after that are the combination lists processed.
        mod.TCO_Id = (int)_databaseAccess.ExecuteScalar("k2_tco_save", "OFF_Id", mod.OFF_Id, "TCO_Id", mod.TCO_Id, "SEL_Id", mod.TCO_SEL_Id, "TCO_PZC_Id", mod.TCO_PZC_Id, "TCO_Name", mod.TCO_Name, "TCO_Descr", mod.TCO_Descr);
        // Tariftabelle
        foreach (TariffZoneCombination tzc in mod.TariffZoneCombinations)
        {
            // Any SaveAction value other than Save or Delete falls through the switch, so those
            // entries cause no database call.
            switch (tzc.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    SaveCombination(mod, tzc);
                    break;
                case ModelBase.SaveActions.Delete:
                    DeleteCombination(mod, tzc);
                    break;
            }
        }
        // Zusatzgebühren
        foreach (TariffZoneCombination tzc in mod.TariffExtraZoneCombinations)
        {
            // Extra combinations use the same save and delete helpers as the regular ones, and
            // within each list, list order decides call order.
            switch (tzc.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    SaveCombination(mod, tzc);
                    break;
                case ModelBase.SaveActions.Delete:
                    DeleteCombination(mod, tzc);
                    break;
            }
        }
    }

    private void DeleteCombination(Model.TariffCollection mod, TariffZoneCombination tzc, bool deleteBothDirections = false)
    {
        // Save never passes deleteBothDirections, so it always goes out as false from this class.
        // The mod argument is not sent.
        _databaseAccess.ExecuteNonQuery("k2_tar_delete_tariff_zone_combinations", "OFF_Id", tzc.OFF_Id, "TZC_Id", tzc.TZC_Id, "DeleteBothDirections", deleteBothDirections);

        // Resetting TZC_Id to 0 detaches the in-memory entry from the deleted row, so a later save
        // of the same object sends TZC_Id 0.
        tzc.TZC_Id = 0;
        return;
    }
    [ReferenceIdValue()]
    private void SaveCombination(Model.TariffCollection mod, TariffZoneCombination tzc, bool saveBothDirections = false)
    {
        // Both zone ids and the tariff id are sent. The returned scalar is cast to int and stored
        // in tzc.TZC_Id, so new entries carry their id after Save returns. saveBothDirections
        // stays false when called from Save.
        tzc.TZC_Id = (int)_databaseAccess.ExecuteScalar("k2_tar_save_tariff_zone_combinations", "OFF_Id", tzc.OFF_Id, "TZC_Id", tzc.TZC_Id, "TZC_TAR_Id", tzc.TZC_TAR_Id, "TZC_PZO_Id_From", tzc.TZC_PZO_Id_From, "TZC_PZO_Id_To", tzc.TZC_PZO_Id_To, "SaveBothDirections", saveBothDirections);
    }
    #endregion
}
