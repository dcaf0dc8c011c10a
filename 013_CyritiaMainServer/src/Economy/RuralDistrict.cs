/*
 * Manages rural districts and their two child lists, geo zones and zip codes, through stored
 * procedures on IDatabaseAccess scoped by OFF_Id. GetSingle reads a three-table DataSet: the
 * district row, skipped for RDI_Id 0, then the geo zone rows and the zip code rows. Save stores
 * the district first and takes the returned RDI_Id. It then walks each child list, saves or
 * deletes each entry by its SaveAction and writes the child ids back. GetAllZipCodes searches zip
 * codes with a keyword that has a wildcard appended.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NodaTime;
using NodaTime.Calendars;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using ModRuralDistrict = Cyritia.Main.Model.RuralDistrict;
using ModRuralDistrictGeoZone = Cyritia.Main.Model.RuralDistrictGeoZone;
using ModRuralDistrictZipCode = Cyritia.Main.Model.RuralDistrictZipCode;

namespace Cyritia.Main.Server.Economy;

public class RuralDistrict(IDatabaseAccess databaseAccess) : IEditorDataAccess, IRuralDistrict, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    #region Methods

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Read)]
    public ModRuralDistrict GetNew(int OFF_Id)
    {
        // No database call is made; only OFF_Id is set on the new model.
        return new ModRuralDistrict() { OFF_Id = OFF_Id };
    }

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Edit)]
    public List<ModRuralDistrict> SetDefault(int OFF_Id, int RDI_Id)
    {
        //Delete existing default, set new.
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_rdi_set_default", [
                 "OFF_Id", OFF_Id,
                 "RDI_Id", RDI_Id]);
        return [];
    }

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Edit)]
    public bool SetActive(int OFF_Id, int RDI_Id, bool RDI_Active)
    {
        // The bool result comes straight from ExecuteNonQuery.
        return _databaseAccess.ExecuteNonQuery("k2_rdi_set_active", [
                "OFF_Id", OFF_Id,
                "RDI_Id", RDI_Id,
                "RDI_Active", RDI_Active]);
    }

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int RDI_Id, bool Up)
    {
        // Ordering is done by the procedure; Up is forwarded unchanged, along with the district
        // and OFF_Id.
        return _databaseAccess.ExecuteNonQuery("k2_rdi_change_order", [
                "OFF_Id", OFF_Id,
                "RDI_Id", RDI_Id,
                "Up", Up]);
    }
    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Reorders all districts of OFF_Id in one call, with falling forwarded as Falling.
        return _databaseAccess.ExecuteNonQuery("k2_rdi_change_order_alpha", [
                "OFF_Id", OFF_Id,
                "Falling", falling]);
    }

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int RDI_Id)
    {
        // Deletion is allowed only when the converted scalar is 0.
        int i = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_rdi_check_delete", [
                "OFF_Id", OFF_Id,
                "RDI_Id", RDI_Id]));
        return i == 0;
    }

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int RDI_Id)
    {
        // Does not call CheckDelete first; callers that want that guard must call it themselves.
        return _databaseAccess.ExecuteNonQuery("k2_rdi_delete", [
                "OFF_Id", OFF_Id,
                "RDI_Id", RDI_Id] );
    }

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Read)]
    public List<ModRuralDistrict> Search(int OFF_Id, bool activeOnly)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_rdi_get_all",
            ["OFF_Id", OFF_Id, "activeOnly", activeOnly]);
        return FillModelList(ds);
    }
    private static List<ModRuralDistrict> FillModelList(DataSet ds)
    {
        var mod_list = new List<ModRuralDistrict>();
        // Only the first table is read, one model per row in row order.
        foreach (var dr in ds.Tables[0].Rows.OfType<DataRow>())
        {
            ModRuralDistrict m = new();
            m.LoadAsSearchResult(dr);
            mod_list.Add(m);
        }
        return mod_list;
    }

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Read)]
    public ModRuralDistrict GetSingle(int OFF_Id, int RDI_Id)
    {
        // The query runs even for RDI_Id 0, because the child tables below are read in every case.
        var ds = _databaseAccess.ExecuteDataSet("k2_rdi_get_single", ["OFF_Id", OFF_Id, "RDI_Id", RDI_Id]);
        ModRuralDistrict mod = new();
        // A nonzero RDI_Id needs a row in the first table, or Rows[0] throws.
        if (RDI_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }
        // Tables 1 and 2 are read for every id, so the procedure must return at least three
        // tables, or this indexing throws.
        foreach (DataRow dr in ds.Tables[1].Rows)
        {
            ModRuralDistrictGeoZone m = new();
            m.Load(dr);
            mod.RuralDistrictGeoZones.Add(m);
        }
        // Zip code rows come from the third table and are appended in row order.
        foreach (DataRow dr in ds.Tables[2].Rows)
        {
            ModRuralDistrictZipCode m = new();
            m.Load(dr);
            mod.RuralDistrictZipCodes.Add(m);
        }
        return mod;
    }

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Read)]
    public List<ModRuralDistrictZipCode> GetAllZipCodes(int OFF_Id, int RDI_Id, int SEL_Id, int COU_Id, string KeyWord, string SearchMode)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_rdi_get_all_zip_codes",
            ["OFF_Id", OFF_Id, "RDI_Id", RDI_Id, "SEL_Id", SEL_Id, "COU_Id", COU_Id, "KeyWord", KeyWord + "%", "SearchMode", SearchMode]);
        var list = new List<ModRuralDistrictZipCode>();
        foreach (var dr in ds.Tables[0].Rows.OfType<DataRow>())
        {
            ModRuralDistrictZipCode m = new();
            m.Load(dr);
            list.Add(m);
        }
        return list;
    }

    [MethodAccess(AOB_AccessObject.RuralDistricts, ACL_AccessLevel.Edit)]
    [ReferenceIdValue()]
    public void Save(ModRuralDistrict mod)
    {
        // SEL_Id is taken from RDI_SEL_Id, and the returned id replaces RDI_Id so the children
        // below link to it.
        mod.RDI_Id = (int)_databaseAccess.ExecuteScalar("k2_rdi_save", [
            "OFF_Id", mod.OFF_Id,
            "RDI_Id", mod.RDI_Id,
            "SEL_Id", mod.RDI_SEL_Id,
            "RDI_Name", mod.RDI_Name,
            "RDI_Descr", mod.RDI_Descr]);
        foreach (ModRuralDistrictGeoZone m in mod.RuralDistrictGeoZones)
        {
            // Every geo zone, whatever its SaveAction, is pointed at the saved district before the
            // switch runs.
            m.RDG_RDI_Id = mod.RDI_Id;
            // Only Save and Delete are handled; any other SaveAction sends nothing to the database
            // for that entry.
            switch (m.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    // Each child is saved with its own OFF_Id, not mod.OFF_Id, and the returned
                    // scalar becomes RDG_Id.
                    m.RDG_Id = (int)_databaseAccess.ExecuteScalar("k2_rdi_save_rural_district_geo_zones", [
                        "OFF_Id", m.OFF_Id,
                        "RDG_Id", m.RDG_Id,
                        "RDG_RDI_Id", m.RDG_RDI_Id,
                        "RDG_GZO_Id", m.RDG_GZO_Id]);
                    break;
                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_rdi_delete_rural_district_geo_zone", [
                        "OFF_Id", m.OFF_Id,
                        "RDG_Id", m.RDG_Id]);
                    // After the delete, RDG_Id is reset to 0, while the entry itself stays in the
                    // list.
                    m.RDG_Id = 0;
                    break;
            }
        }
        foreach (ModRuralDistrictZipCode m in mod.RuralDistrictZipCodes)
        {
            // Every zip code is linked to the saved district id before its action is applied.
            m.RDZ_RDI_Id = mod.RDI_Id;
            switch (m.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    // The returned scalar is cast to int and stored as RDZ_Id.
                    m.RDZ_Id = (int)_databaseAccess.ExecuteScalar("k2_rdi_save_rural_district_zip_codes", [
                        "OFF_Id", m.OFF_Id,
                        "RDZ_Id", m.RDZ_Id,
                        "RDZ_RDI_Id", m.RDZ_RDI_Id,
                        "RDZ_COU_Id", m.RDZ_COU_Id,
                        "RDZ_ZipCode", m.RDZ_ZipCode,
                        "RDZ_ZipCity", m.RDZ_ZipCity]);
                    break;
                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_rdi_delete_rural_district_zip_code", [
                        "OFF_Id", m.OFF_Id,
                        "RDZ_Id", m.RDZ_Id]);
                    // Resetting RDZ_Id to 0 means the entry no longer refers to the deleted row.
                    m.RDZ_Id = 0;
                    break;
            }
        }
    }

    #endregion
}
