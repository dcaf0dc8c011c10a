/*
 * Reads and writes resource price records for one OFF_Id by calling stored procedures on the
 * injected IDatabaseAccess, and keeps no state beyond that reference. Search and GetSingle turn
 * DataSet rows into Model.ResourcePriceAccess objects, with FillModelList handling the list case.
 * Save sends every price field in one call and writes the returned id back onto the model. Delete
 * does not call CheckDelete, so a caller that wants that check must call CheckDelete first.
 */
#region namespaces

using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Data;

#endregion

namespace Cyritia.Main.Server.Settings;

public class ResourcePriceAccess(IDatabaseAccess databaseAccess) : IEditorDataAccess, IResourcePriceAccess, IDatabaseAccesssProperty
{
    /// <summary>
    /// Assigned once from the constructor parameter and never reassigned; every data method goes
    /// through it.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;


    /// <summary>
    /// Builds an unsaved model that carries only OFF_Id, without touching the database.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Resource_prices, ACL_AccessLevel.Read)]
    public Model.ResourcePriceAccess GetNew(int OFF_Id) =>
        new() { OFF_Id = OFF_Id };

    [MethodAccess(AOB_AccessObject.Resource_prices, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int RPA_Id, bool RPA_Active) => false;

    // Check if possible to delete ResourcePrice
    [MethodAccess(AOB_AccessObject.Resource_prices, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int RPA_Id) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_rpa_check_delete", "OFF_Id", OFF_Id, "RPA_Id", RPA_Id)) == 0;

    [MethodAccess(AOB_AccessObject.Resource_prices, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int RPA_Id) =>
        _databaseAccess.ExecuteNonQuery("k2_rpa_delete", "OFF_Id", OFF_Id, "RPA_Id", RPA_Id);

    [MethodAccess(AOB_AccessObject.Resource_prices, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int RPA_Id, bool Up) => false;
    [MethodAccess(AOB_AccessObject.Resource_prices, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) => false;

    [MethodAccess(AOB_AccessObject.Resource_prices, ACL_AccessLevel.Read)]
    public List<Model.ResourcePriceAccess> Search(int OFF_Id, bool activeOnly)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_rpa_get_all", "OFF_Id", OFF_Id);
        // Each row of the procedure's first result table becomes one model, and an empty table
        // gives an empty list.
        return FillModelList(ds);
    }

    private static List<Model.ResourcePriceAccess> FillModelList(DataSet ds)
    {
        List<Model.ResourcePriceAccess> res = [];
        // Only Tables[0] is read, so the procedure must return at least one table or the indexer
        // throws.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.ResourcePriceAccess mod = new();
            mod.LoadAsSearchResult(dr);
            res.Add(mod);
        }

        return res;
    }

    [MethodAccess(AOB_AccessObject.Resource_prices, ACL_AccessLevel.Read)]
    public Model.ResourcePriceAccess GetSingle(int OFF_Id, int RPA_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_rpa_get_single", "OFF_Id", OFF_Id, "RPA_Id", RPA_Id);

        Model.ResourcePriceAccess res = new();
        // An id of 0 means a new record: the result gets only OFF_Id, and the DataSet fetched
        // above is not read.
        if (RPA_Id == 0)
        {
            res.OFF_Id = OFF_Id;
        }
        else
        {
            // For a non-zero id the first row of the first table is loaded; if the procedure
            // returns no row, Rows[0] throws IndexOutOfRangeException.
            res.Load(ds.Tables[0].Rows[0]);
        }

        return res;
    }

    [MethodAccess(AOB_AccessObject.Resource_prices, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.ResourcePriceAccess mod)
    {
        // The procedure must return the stored row id as an int, because the unboxing cast throws
        // on null or any other type; assigning it to mod.RPA_Id means a model saved with id 0
        // comes back carrying the id the procedure returned.
        mod.RPA_Id = (int)_databaseAccess.ExecuteScalar("k2_rpa_save",
                                            "OFF_Id", mod.OFF_Id,
                                            "RPA_Id", mod.RPA_Id,
                                            "RPA_Descr", mod.RPA_Descr,
                                            "RPA_Name", mod.RPA_Name,
                                            "RPA_DayShare", mod.RPA_DayShare,
                                            "RPA_DayEarned", mod.RPA_DayEarned,
                                            "RPA_DayGenerated", mod.RPA_DayGenerated,
                                            "RPA_ShipmentShare", mod.RPA_ShipmentShare,
                                            "RPA_ShipmentEarned", mod.RPA_ShipmentEarned,
                                            "RPA_ShipmentGenerated", mod.RPA_ShipmentGenerated,
                                            "RPA_ShipmentDetailShare", mod.RPA_ShipmentDetailShare,
                                            "RPA_ShipmentDetailEarned", mod.RPA_ShipmentDetailEarned,
                                            "RPA_ShipmentDetailGenerated", mod.RPA_ShipmentDetailGenerated);
    }
}
