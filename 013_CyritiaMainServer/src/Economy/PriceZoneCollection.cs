/*
 * Reads and writes PriceZoneCollection master records through stored procedures scoped by OFF_Id,
 * using the same pattern as the zone and vehicle-type classes. Unlike those, GetSingle and Save
 * handle only the master row and load or write no child lists. SyncGeoZones is the one call that
 * links a collection to a GZC_Id, and it runs a single procedure for that. The only state is the
 * injected database access.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy;

/// <summary>
/// Every public method is guarded by MethodAccess on the Preiszonen access object.
/// </summary>
public class PriceZoneCollection : IEditorDataAccess, IPriceZoneCollection, IDatabaseAccesssProperty
{
    public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }
    private readonly IDatabaseAccess _databaseAccess;

    /// <summary>
    /// The constructor only stores the database access.
    /// </summary>
    public PriceZoneCollection(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// The new model is built in memory with only OFF_Id set.
    /// </summary>
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public Cyritia.Main.Model.PriceZoneCollection GetNew(int OFF_Id)
    {
        //Insert values for new model
        return new Cyritia.Main.Model.PriceZoneCollection() { OFF_Id = OFF_Id };
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public List<Cyritia.Main.Model.PriceZoneCollection> SetDefault(int OFF_Id, int PZC_Id)
    {
        // The DataSet is ignored, and the caller always gets an empty list.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pzc_set_default", "OFF_Id", OFF_Id, "PZC_Id", PZC_Id);
        return new List<Cyritia.Main.Model.PriceZoneCollection>();
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Schreiben
    )]
    public bool SetActive(int OFF_Id, int PZC_Id, bool PZC_Active)
    {
        // The bool is whatever ExecuteNonQuery reports for the activation procedure.
        return this._databaseAccess.ExecuteNonQuery("k2_pzc_set_active", "OFF_Id", OFF_Id, "PZC_Id", PZC_Id, "PZC_Active", PZC_Active);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Schreiben
    )]
    public bool ChangeOrder(int OFF_Id, int PZC_Id, bool Up)
    {
        // Up is passed through, and the reordering happens in the database.
        return this._databaseAccess.ExecuteNonQuery("k2_pzc_change_order", "OFF_Id", OFF_Id, "PZC_Id", PZC_Id, "Up", Up);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Schreiben
    )]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // No procedure is called, and the result is always false.
        return false;
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Löschen
    )]
    public bool CheckDelete(int OFF_Id, int PZC_Id)
    {
        // The UseCount output is turned into a bool and negated, so this returns true only when
        // that value turns into false.
        return !Util.CheckForNullBool(this._databaseAccess.ExecuteNonQueryParameterResult("k2_pzc_check_delete", "UseCount", "OFF_Id", OFF_Id, "PZC_Id", PZC_Id));
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Löschen
    )]
    public bool Delete(int OFF_Id, int PZC_Id)
    {
        // Delete does not call CheckDelete first.
        return this._databaseAccess.ExecuteNonQuery("k2_pzc_delete", "OFF_Id", OFF_Id, "PZC_Id", PZC_Id);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public List<Cyritia.Main.Model.PriceZoneCollection> Search(int OFF_Id, bool activeOnly)
    {
        // Search filters only by OFF_Id and activeOnly, which are passed on to the procedure.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pzc_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
        return (FillModelList(ds));
    }
    /// <summary>
    /// Each row of Tables[0] becomes one model through LoadAsSearchResult; no rows gives an empty
    /// list.
    /// </summary>
    private static List<Cyritia.Main.Model.PriceZoneCollection> FillModelList(DataSet ds)
    {
        List<Cyritia.Main.Model.PriceZoneCollection> _mod = new List<Cyritia.Main.Model.PriceZoneCollection>();
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Cyritia.Main.Model.PriceZoneCollection pzcInstance = new Cyritia.Main.Model.PriceZoneCollection();
            pzcInstance.LoadAsSearchResult(row);
            _mod.Add(pzcInstance);
        }
        return (_mod);
    }

    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public Cyritia.Main.Model.PriceZoneCollection GetSingle(int OFF_Id, int PZC_Id)
    {
        // Only table 0 is used. With PZC_Id 0 it is never read; otherwise Rows[0] must exist or
        // the indexer throws.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pzc_get_single", "OFF_Id", OFF_Id, "PZC_Id", PZC_Id);
        Cyritia.Main.Model.PriceZoneCollection pzc = new Cyritia.Main.Model.PriceZoneCollection();

        //Loading the price-zone-collection-master-entry
        if (PZC_Id == 0)
            pzc.OFF_Id = OFF_Id; //New Mode
        else
            pzc.Load(ds.Tables[0].Rows[0]); //Loading existing entry

        return (pzc);
    }

    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Löschen
    )]
    public bool SyncGeoZones(int OFF_Id, int PZC_Id, int GZC_Id)
    {
        // This passes both the collection id and a GZC_Id to a procedure with the k2_pzo prefix,
        // and returns the bool from ExecuteNonQuery.
        return this._databaseAccess.ExecuteNonQuery("k2_pzo_sync_geo_zones", "OFF_Id", OFF_Id, "PZC_Id", PZC_Id, "GZC_Id", GZC_Id);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Bearbeiten
    )]
    [ReferenceIdValue]
    public void Save(Cyritia.Main.Model.PriceZoneCollection mod)
    {
        // The model's PZC_SEL_Id, PZC_GZC_Id and PZC_TCO_Id are sent under the shorter names
        // SEL_Id, GZC_Id and TCO_Id. Only the returned id is written back, and a null or DBNull
        // result makes the cast throw.
        mod.PZC_Id = (int)this._databaseAccess.ExecuteScalar(
          "k2_pzc_save"
          , "OFF_Id", mod.OFF_Id
          , "PZC_Id", mod.PZC_Id
          , "SEL_Id", mod.PZC_SEL_Id
          , "GZC_Id", mod.PZC_GZC_Id
          , "TCO_Id", mod.PZC_TCO_Id
          , "PZC_Name", mod.PZC_Name
          );
    }
}
