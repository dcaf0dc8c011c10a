/*
 * Maps geo zone operations onto stored procedures through the injected IDatabaseAccess, passing
 * parameters as alternating name and value entries. Each geo zone carries a list of GeoZoneZipCode
 * rules. GetSingle loads the zone from the first result table and its zip code rows from the
 * second. GetAllZipCodes fetches such rows with a prefix keyword filter. Save writes the zone
 * first and then applies each zip code's SaveAction using the zone id that the save returned.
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
/// Server method GeoZone.
///
/// This method handles database access for the GeoZone domain.
/// </summary>
public class GeoZone : IEditorDataAccess, IGeoZone, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set once by the constructor and used by every database call in this class; the
    /// DatabaseAccess property exposes it.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    /// <summary>Gets the database access instance.</summary>
    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    /// <summary>Initializes a new instance with database access.</summary>
    /// <param name="databaseAccess">The database access instance.</param>
    public GeoZone(IDatabaseAccess databaseAccess)
    {
        _databaseAccess=databaseAccess;
    }

    #region Methods

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public Model.GeoZone GetNew(int OFF_Id)
    {
        // Builds the model in memory only, with the given OFF_Id and the model's defaults for the
        // rest.
        Model.GeoZone mod=new Model.GeoZone() { OFF_Id=OFF_Id, };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public List<Model.GeoZone> SetDefault(int OFF_Id, int GZO_Id)
    {
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_gzo_set_default", new object[] {
            "OFF_Id", OFF_Id,
            "GZO_Id", GZO_Id,
        });
        return new List<Model.GeoZone>();
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public bool SetActive(int OFF_Id, int GZO_Id, bool GZO_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_gzo_set_active", new object[] {
            "OFF_Id", OFF_Id,
            "GZO_Id", GZO_Id,
            "GZO_Active", GZO_Active,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public bool ChangeOrder(int OFF_Id, int GZO_Id, bool Up)
    {
        // Up is passed unchanged to the procedure, which performs the move for this zone.
        return _databaseAccess.ExecuteNonQuery("k2_gzo_change_order", new object[] {
            "OFF_Id", OFF_Id,
            "GZO_Id", GZO_Id,
            "Up", Up,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    /// <inheritdoc />
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public bool ChangeOrderAlphaTree(int OFF_Id, int GZC_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_gzo_change_order_alpha", new object[] {
            "OFF_Id", OFF_Id,
            "GZC_Id", GZC_Id,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Delete)]
    /// <inheritdoc />
    public bool CheckDelete(int OFF_Id, int GZO_Id)
    {
        // ExecuteNonQueryParameterResult returns the output parameter named UseCount, which is
        // read through Util.CheckForNullBool and negated, so deletion is reported as allowed only
        // when that converts to false.
        return (
            !Util.CheckForNullBool(_databaseAccess.ExecuteNonQueryParameterResult("k2_gzo_check_delete", "UseCount", new object[] {
                "OFF_Id", OFF_Id,
                "GZO_Id", GZO_Id,
            }))
        );
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Delete)]
    /// <inheritdoc />
    public bool Delete(int OFF_Id, int GZO_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_gzo_delete", new object[] {
            "OFF_Id", OFF_Id,
            "GZO_Id", GZO_Id,
        });
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public List<Model.GeoZone> Search(int OFF_Id, int GZC_Id, bool activeOnly)
    {
        // GZC_Id limits the result to zones under that GeoZoneCollection, and activeOnly is passed
        // through to the procedure.
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_gzo_get_all", new object[] {
            "OFF_Id", OFF_Id,
            "GZC_Id", GZC_Id,
            "activeOnly", activeOnly,
        });
        return FillModelList(ds);
    }

    /// <summary>
    /// Used by Search: one model per row of the first table, in row order, each filled through
    /// LoadAsSearchResult; an empty table gives an empty list.
    /// </summary>
    private static List<Model.GeoZone> FillModelList(DataSet ds)
    {
        List<Model.GeoZone> result=new List<Model.GeoZone>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.GeoZone mod=new Model.GeoZone();
            mod.LoadAsSearchResult(dr);
            result.Add(mod);
        }
        return result;
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public Model.GeoZone GetSingle(int OFF_Id, int GZO_Id)
    {
        // database call
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_gzo_get_single", new object[] {
            "OFF_Id", OFF_Id,
            "GZO_Id", GZO_Id,
        });

        // create and fill model
        Model.GeoZone mod=new Model.GeoZone();
        // For id 0 no zone row is read and only OFF_Id is set; any other id needs a first row in
        // the first table.
        if (GZO_Id==0)
        {
            mod.OFF_Id=OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }

        // fill sub models
        foreach (DataRow dr in ds.Tables[1].Rows)
        {
            // Unlike the zone row, the zip codes from the second table are loaded for every id,
            // including 0, so the second table must exist even then.
            Model.GeoZoneZipCode mod1=new Model.GeoZoneZipCode();
            mod1.Load(dr);
            mod.GeoZoneZipCodes.Add(mod1);
        }
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Read)]
    /// <inheritdoc />
    public List<Model.GeoZoneZipCode> GetAllZipCodes(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int COU_Id, string KeyWord, string SearchMode)
    {
        // The keyword gets a trailing % before it is sent, so "12" becomes "12%", and a null
        // keyword becomes "%" under C# string concatenation; the zone's GZO_GZC_Id is sent under
        // the name GZC_Id.
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_gzo_get_all_zip_codes", new object[] {
            "OFF_Id", OFF_Id,
            "GZO_Id", GZO_Id,
            "GZC_Id", GZO_GZC_Id,
            "COU_Id", COU_Id,
            "KeyWord", KeyWord+"%",
            "SearchMode", SearchMode,
        });

        // Rows are loaded with the full Load rather than LoadAsSearchResult, one model per row of
        // the first table.
        List<Model.GeoZoneZipCode> lst_Mod=new List<Model.GeoZoneZipCode>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.GeoZoneZipCode tmp=new Model.GeoZoneZipCode();
            tmp.Load(dr);
            lst_Mod.Add(tmp);
        }

        return lst_Mod;
    }

    [MethodAccess(AOB_AccessObject.Main_geo_zone, ACL_AccessLevel.Update)]
    [ReferenceIdValue]
    /// <inheritdoc />
    public void Save(Model.GeoZone mod)
    {

        // GZO_ZDC_Id goes through NullIfZeroOrEmpty instead of being sent directly; the id the
        // procedure returns is written back before the zip codes are handled.
        mod.GZO_Id=(int)_databaseAccess.ExecuteScalar("k2_gzo_save", new object[] {
            "OFF_Id", mod.OFF_Id,
            "GZO_Id", mod.GZO_Id,
            "GZO_GZC_Id", mod.GZO_GZC_Id,
            "GZO_ZDC_Id", _databaseAccess.NullIfZeroOrEmpty(mod.GZO_ZDC_Id),
            "GZO_Color", mod.GZO_Color,
            "GZO_Code", mod.GZO_Code,
            "GZO_Name", mod.GZO_Name,
            "GZO_Descr", mod.GZO_Descr,
        });

        // Save geo zone zip codes if any
        foreach (GeoZoneZipCode mod1 in mod.GeoZoneZipCodes)
        {
            // Set before the switch so that every zip code, saved or deleted, refers to the zone
            // id just returned, including an id first assigned by this save.
            mod1.GZZ_GZO_Id=mod.GZO_Id;

            // Save writes the row and takes back its id; Delete removes it and clears GZZ_Id;
            // other actions write nothing.
            switch (mod1.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    mod1.GZZ_Id=(int)_databaseAccess.ExecuteScalar("k2_gzo_save_geo_zone_zip_codes", new object[] {
                        "OFF_Id", mod1.OFF_Id,
                        "GZZ_Id", mod1.GZZ_Id,
                        "GZZ_GZO_Id", mod1.GZZ_GZO_Id,
                        "GZZ_COU_Id", mod1.GZZ_COU_Id,
                        "GZZ_Like", mod1.GZZ_Like,
                        "GZZ_Start", mod1.GZZ_Start,
                        "GZZ_Stop", mod1.GZZ_Stop,
                        "GZZ_ZipCity", mod1.GZZ_ZipCity,
                    });
                    break;

                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_gzo_delete_geo_zone_zip_code", new object[] {
                        "OFF_Id", mod1.OFF_Id,
                        "GZZ_Id", mod1.GZZ_Id,
                    });
                    // Clearing the id leaves the model with no link to the removed row.
                    mod1.GZZ_Id=0;
                    break;

                default:
                    break;
            }
        }
    }
    #endregion Save
}
