/*
 * Reads and writes PriceZone records through named stored procedures scoped by OFF_Id; some calls
 * also narrow by the collection id PZC_Id. GetSingle joins a master row with its zip-code ranges
 * and geo-zone links from a three-table result. GetAllZipCodes runs a keyword search that returns
 * zip-code models without a parent model. Save writes the master first, then copies the returned
 * PZO_Id onto each geo zone and zip code and saves or deletes each one by its SaveAction. The only
 * shared state is the injected database access.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy;

/// <summary>
/// Each public method is guarded by a MethodAccess attribute on the Preiszonen access object.
/// </summary>
public class PriceZone : IEditorDataAccess, IPriceZone, IDatabaseAccesssProperty
{
    public IDatabaseAccess DatabaseAccess { get => this._databaseAccess; }
    private readonly IDatabaseAccess _databaseAccess;

    /// <summary>
    /// The constructor only stores the database access; no other helper objects are created.
    /// </summary>
    public PriceZone(IDatabaseAccess databaseAccess)
    {
        this._databaseAccess = databaseAccess;
    }

    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public Cyritia.Main.Model.PriceZone GetNew(int OFF_Id)
    {
        //Insert values for new model
        return new Cyritia.Main.Model.PriceZone() { OFF_Id = OFF_Id };
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public List<Cyritia.Main.Model.PriceZone> SetDefault(int OFF_Id, int PZO_Id)
    {
        // The result is discarded, and the caller always receives an empty list.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pzo_set_default", "OFF_Id", OFF_Id, "PZO_Id", PZO_Id);
        return new List<Cyritia.Main.Model.PriceZone>();
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public bool SetActive(int OFF_Id, int PZO_Id, bool PZO_Active)
    {
        // The procedure receives the new flag as PZO_Active, and the bool comes from
        // ExecuteNonQuery.
        return this._databaseAccess.ExecuteNonQuery("k2_pzo_set_active", "OFF_Id", OFF_Id, "PZO_Id", PZO_Id, "PZO_Active", PZO_Active);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Schreiben
    )]
    public bool ChangeOrder(int OFF_Id, int PZO_Id, bool Up)
    {
        // Up is passed through as the direction; the procedure works out the new positions.
        return this._databaseAccess.ExecuteNonQuery("k2_pzo_change_order", "OFF_Id", OFF_Id, "PZO_Id", PZO_Id, "Up", Up);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Schreiben
    )]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // No database call is made here; the reordering procedure is called only from
        // ChangeOrderAlphaTree.
        return false;
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public bool ChangeOrderAlphaTree(int OFF_Id, int PZC_Id)
    {
        // The reorder is limited to the zones of one PZC_Id, and no direction flag is sent.
        return this._databaseAccess.ExecuteNonQuery("k2_pzo_change_order_alpha", "OFF_Id", OFF_Id, "PZC_Id", PZC_Id);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Löschen
    )]
    public bool CheckDelete(int OFF_Id, int PZO_Id)
    {
        // This check reads a scalar count rather than an output parameter and allows deletion only
        // when the count becomes 0; for example, a result of 0 gives true and a result of 2 gives
        // false.
        return Util.CheckForNullInteger(this._databaseAccess.ExecuteScalar("k2_pzo_check_delete", "OFF_Id", OFF_Id, "PZO_Id", PZO_Id)) == 0;
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Löschen
    )]
    public bool Delete(int OFF_Id, int PZO_Id)
    {
        return this._databaseAccess.ExecuteNonQuery("k2_pzo_delete", "OFF_Id", OFF_Id, "PZO_Id", PZO_Id);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public List<Cyritia.Main.Model.PriceZone> Search(int OFF_Id, int PZC_Id, bool activeOnly)
    {
        // PZC_Id narrows the search to one collection, and activeOnly is passed on unchanged.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pzo_get_all", "OFF_Id", OFF_Id, "PZC_Id", PZC_Id, "activeOnly", activeOnly);
        return (FillModelList(ds));
    }
    /// <summary>
    /// Only Tables[0] is read, through LoadAsSearchResult; an empty table gives an empty list.
    /// </summary>
    private static List<Cyritia.Main.Model.PriceZone> FillModelList(DataSet ds)
    {
        List<Cyritia.Main.Model.PriceZone> _mod = new List<Cyritia.Main.Model.PriceZone>();
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Cyritia.Main.Model.PriceZone pzoInstance = new Cyritia.Main.Model.PriceZone();
            pzoInstance.LoadAsSearchResult(row);
            _mod.Add(pzoInstance);
        }
        return (_mod);
    }

    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public Cyritia.Main.Model.PriceZone GetSingle(int OFF_Id, int PZO_Id)
    {
        // The result has three tables: 0 holds the master row, 1 the zip codes and 2 the geo
        // zones. If PZO_Id is not 0 and table 0 has no row, Rows[0] throws.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pzo_get_single", "OFF_Id", OFF_Id, "PZO_Id", PZO_Id);
        Cyritia.Main.Model.PriceZone pzo = new Cyritia.Main.Model.PriceZone();

        //Loading the price-zone-master-entry
        if (PZO_Id == 0)
            pzo.OFF_Id = OFF_Id; //New Mode
        else
            pzo.Load(ds.Tables[0].Rows[0]); //Loading existing entry

        //Adding the many zipcodes
        foreach (DataRow row in ds.Tables[1].Rows)
        {
            // Each zip-code row is loaded with the full Load and added in the order the procedure
            // returns.
            Cyritia.Main.Model.PriceZoneZipCode _personInstance = new Cyritia.Main.Model.PriceZoneZipCode();
            _personInstance.Load(row);
            pzo.PriceZoneZipCodes.Add(_personInstance);
        }

        //Adding all geo zone entrys
        foreach (DataRow row in ds.Tables[2].Rows)
        {
            // The geo-zone links in table 2 are loaded the same way.
            Cyritia.Main.Model.PriceZoneGeoZone _personInstance = new Cyritia.Main.Model.PriceZoneGeoZone();
            _personInstance.Load(row);
            pzo.PriceZoneGeoZones.Add(_personInstance);
        }

        return (pzo);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Lesen
    )]
    public List<Cyritia.Main.Model.PriceZoneZipCode> GetAllZipCodes(int OFF_Id, int PZO_Id, int PZO_PZC_Id, int COU_Id, string KeyWord, string SearchMode)
    {
        // The % appended to KeyWord is the SQL LIKE wildcard, so "80" becomes "80%". A null
        // KeyWord becomes just "%", because C# concatenation treats null as empty. PZO_PZC_Id is
        // sent under the parameter name PZC_Id, and SearchMode is passed through unchanged.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pzo_get_all_zip_codes", "OFF_Id", OFF_Id, "PZO_Id", PZO_Id, "PZC_Id", PZO_PZC_Id, "COU_Id", COU_Id, "KeyWord", KeyWord + "%","SearchMode",SearchMode);
        List<Cyritia.Main.Model.PriceZoneZipCode> _mod = new List<Cyritia.Main.Model.PriceZoneZipCode>();
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Cyritia.Main.Model.PriceZoneZipCode pzozipInstance = new Cyritia.Main.Model.PriceZoneZipCode();
            pzozipInstance.Load(row);
            _mod.Add(pzozipInstance);
        }
        return (_mod);
    }
    [MethodAccess(
        AOB_AccessObject.Preiszonen,
        ACL_AccessLevel.Bearbeiten
    )]
    [ReferenceIdValue]
    public void Save(Cyritia.Main.Model.PriceZone mod)
    {
        // The returned id is written back so the child saves below can use it. A null or DBNull
        // scalar makes the int cast throw.
        mod.PZO_Id = (int)this._databaseAccess.ExecuteScalar(
          "k2_pzo_save"
          , "OFF_Id", mod.OFF_Id
          , "PZO_Id", mod.PZO_Id
          , "PZO_PZC_Id", mod.PZO_PZC_Id
          , "PZO_Code", mod.PZO_Code
          , "PZO_Name", mod.PZO_Name
          , "PZO_TariffExtraZone", mod.PZO_TariffExtraZone
          );

        // Save Price Zone Geo Zones
        foreach (PriceZoneGeoZone pzg in mod.PriceZoneGeoZones)
        {
            // The parent id is set before the switch, because a new zone had no id until the
            // master save returned one.
            pzg.PZG_PZO_Id = mod.PZO_Id;

            // Entries with any SaveAction other than Save or Delete are left untouched.
            switch (pzg.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    // The id from the procedure is stored back, so a newly added link gets its
                    // database id.
                    pzg.PZG_Id = (int)this._databaseAccess.ExecuteScalar("k2_pzo_save_price_zone_geo_zones", "OFF_Id", pzg.OFF_Id, "PZG_Id", pzg.PZG_Id, "PZG_PZO_Id", pzg.PZG_PZO_Id, "PZG_GZO_Id", pzg.PZG_GZO_Id);
                    break;
                case ModelBase.SaveActions.Delete:
                    this._databaseAccess.ExecuteNonQuery("k2_pzo_delete_price_zone_geo_zones", "OFF_Id", pzg.OFF_Id, "PZG_Id", pzg.PZG_Id);
                    pzg.PZG_Id = 0;//to avoid an issue in future.
                    break;
            }
        }

        // Save Price Zone Zip Codes
        foreach (PriceZoneZipCode pzzip in mod.PriceZoneZipCodes)
        {
            // Zip codes follow the same pattern after the geo zones, with the same parent id.
            pzzip.PZZ_PZO_Id = mod.PZO_Id;

            switch (pzzip.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    // PZZ_Like, PZZ_Start, PZZ_Stop and PZZ_ZipCity go to the procedure as they
                    // are, with no conversion here.
                    pzzip.PZZ_Id = (int)this._databaseAccess.ExecuteScalar("k2_pzo_save_price_zone_zip_codes", "OFF_Id", pzzip.OFF_Id, "PZZ_Id", pzzip.PZZ_Id, "PZZ_PZO_Id", pzzip.PZZ_PZO_Id, "PZZ_COU_Id", pzzip.PZZ_COU_Id, "PZZ_Like", pzzip.PZZ_Like, "PZZ_Start", pzzip.PZZ_Start, "PZZ_Stop", pzzip.PZZ_Stop, "PZZ_ZipCity", pzzip.PZZ_ZipCity);
                    break;
                case ModelBase.SaveActions.Delete:
                    // The delete uses only OFF_Id and PZZ_Id; the parent id set above is not sent.
                    this._databaseAccess.ExecuteNonQuery("k2_pzo_delete_price_zone_zip_codes", "OFF_Id", pzzip.OFF_Id, "PZZ_Id", pzzip.PZZ_Id);
                    pzzip.PZZ_Id = 0;//to avoid an issue in future.
                    break;
            }
        }
    }
}
