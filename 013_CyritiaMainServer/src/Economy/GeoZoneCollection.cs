/*
 * Maps GeoZoneCollection operations onto stored procedures through the injected IDatabaseAccess,
 * passing parameters as alternating name and value entries. Alongside the usual new, search,
 * single load, activate, reorder, delete check, delete and save, it offers import and export
 * helpers. These return raw DataSets of zones for import matching and for export, save one geo
 * zone by name and return its id, save one imported zip code with its city, and look up a country
 * id by name. List results come from the first result table through FillModelList, and Save writes
 * only the record's own fields, with no child rows.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.Json;

namespace Cyritia.Main.Server.Economy;

/// <summary>
/// Server method GeoZoneCollection.
///
/// This method handles database access for the GeoZoneCollection domain.
/// </summary>
public class GeoZoneCollection : IEditorDataAccess, IGeoZoneCollection, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set once by the constructor and used by every database call here; the DatabaseAccess
    /// property exposes it.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    /// <summary>Gets the database access instance.</summary>
    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    /// <summary>Initializes a new instance with database access.</summary>
    /// <param name="databaseAccess">The database access instance.</param>
    public GeoZoneCollection(IDatabaseAccess databaseAccess)
    {
        _databaseAccess=databaseAccess;
    }

    #region Methods

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public Model.GeoZoneCollection GetNew(int OFF_Id)
    {
        // Built in memory only, with the given OFF_Id.
        Model.GeoZoneCollection mod=new Model.GeoZoneCollection() { OFF_Id=OFF_Id, };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public List<Model.GeoZoneCollection> SetDefault(int OFF_Id, int GZC_Id)
    {
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_gzc_set_default", new object[] {
            "OFF_Id", OFF_Id,
            "GZC_Id", GZC_Id,
        });
        // The rows that k2_gzc_set_default returns are turned into models the same way as Search
        // results.
        return FillModelList(ds);
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public bool SetActive(int OFF_Id, int GZC_Id, bool GZC_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_gzc_set_active", new object[] {
            "OFF_Id", OFF_Id,
            "GZC_Id", GZC_Id,
            "GZC_Active", GZC_Active,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public bool ChangeOrder(int OFF_Id, int GZC_Id, bool Up)
    {
        // Up is passed unchanged; the procedure performs the move.
        return _databaseAccess.ExecuteNonQuery("k2_gzc_change_order", new object[] {
            "OFF_Id", OFF_Id,
            "GZC_Id", GZC_Id,
            "Up", Up,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Delete)]
    /// <inheritdoc />
    public bool CheckDelete(int OFF_Id, int GZC_Id)
    {
        // The output parameter UseCount is read through Util.CheckForNullBool and negated, so
        // deletion is reported as allowed only when it converts to false.
        return (
            !Util.CheckForNullBool(_databaseAccess.ExecuteNonQueryParameterResult("k2_gzc_check_delete", "UseCount", new object[] {
                "OFF_Id", OFF_Id,
                "GZC_Id", GZC_Id,
            }))
        );
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Delete)]
    /// <inheritdoc />
    public bool Delete(int OFF_Id, int GZC_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_gzc_delete", new object[] {
            "OFF_Id", OFF_Id,
            "GZC_Id", GZC_Id,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public List<Model.GeoZoneCollection> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_gzc_get_all", new object[] {
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly,
        });
        return FillModelList(ds);
    }

    /// <summary>
    /// Shared by SetDefault and Search: one model per row of the first table, filled through
    /// LoadAsSearchResult, and an empty list when there are no rows.
    /// </summary>
    private static List<Model.GeoZoneCollection> FillModelList(DataSet ds)
    {
        List<Model.GeoZoneCollection> result=new List<Model.GeoZoneCollection>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.GeoZoneCollection mod=new Model.GeoZoneCollection();
            mod.LoadAsSearchResult(dr);
            result.Add(mod);
        }
        return result;
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public Model.GeoZoneCollection GetSingle(int OFF_Id, int GZC_Id)
    {
        // database call
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_gzc_get_single", new object[] {
            "OFF_Id", OFF_Id,
            "GZC_Id", GZC_Id,
        });

        // create and fill model
        Model.GeoZoneCollection mod=new Model.GeoZoneCollection();
        // For id 0 the result is not read and only OFF_Id is set; any other id needs a first row
        // in the first table.
        if (GZC_Id==0)
        {
            mod.OFF_Id=OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public DataSet GetZonesForImportMatching(int OFF_Id, int GZC_Id)
    {
        // Returns the procedure's DataSet unshaped, so callers depend on its table layout
        // directly.
        return _databaseAccess.ExecuteDataSet("k2_gzc_get_zones_for_import_matching", new object[] {
            "OFF_Id", OFF_Id,
            "GZC_Id", GZC_Id,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public DataSet GetZoneExportData(int OFF_Id, int GZC_Id)
    {
        // Like the import-matching call, this passes the DataSet through without mapping it to
        // models.
        return _databaseAccess.ExecuteDataSet("k2_gzc_get_zone_export_data", new object[] {
            "OFF_Id", OFF_Id,
            "GZC_Id", GZC_Id,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public int SaveGeoZoneForImport(int OFF_Id, int GZO_Id, int GZC_Id, string GZO_Name)
    {
        // Util.CheckForNullInteger turns the scalar into the int id of the saved geo zone, so a
        // caller can pass it on as GZO_Id to SaveImportedGeoZoneZipCode.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_gzc_save_geo_zone_for_import", new object[] {
            "OFF_Id", OFF_Id,
            "GZO_Id", GZO_Id,
            "GZC_Id", GZC_Id,
            "GZO_Name", GZO_Name,
        }));
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public bool SaveImportedGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity)
    {
        // Saves one zip code and city pair for the given zone and country; the bool from
        // ExecuteNonQuery is returned as is.
        return _databaseAccess.ExecuteNonQuery("k2_gzc_save_imported_geo_zone_zip_code", new object[] {
            "OFF_Id", OFF_Id,
            "GZO_Id", GZO_Id,
            "GZC_Id", GZC_Id,
            "COU_Id", COU_Id,
            "ZipCode", zipCode,
            "ZipCity", zipCity,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public int GetCountryByName(int OFF_Id, string COU_Name)
    {
        // The country id comes back as a scalar converted with Util.CheckForNullInteger.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_geo_get_country_by_name", new object[] {
            "OFF_Id", OFF_Id,
            "COU_Name", COU_Name,
        }));
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    [ReferenceIdValue]
    /// <inheritdoc />
    public void Save(Model.GeoZoneCollection mod)
    {

        // Only OFF_Id, GZC_Id, the name and GZC_SEL_Id (sent as SEL_Id) are written, and the
        // returned id replaces GZC_Id; a null scalar makes the int cast throw.
        mod.GZC_Id=(int)_databaseAccess.ExecuteScalar("k2_gzc_save", new object[] {
            "OFF_Id", mod.OFF_Id,
            "GZC_Id", mod.GZC_Id,
            "SEL_Id", mod.GZC_SEL_Id,
            "GZC_Name", mod.GZC_Name,
        });
    }
    #endregion Save
}
