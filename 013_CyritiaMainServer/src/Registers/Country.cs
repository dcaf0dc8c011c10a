/*
 * Wraps stored procedures for country setup records, turning their result sets into Model.Country
 * objects and sending edited models back. Every call goes through the one injected
 * IDatabaseAccess, and each public method carries a MethodAccess attribute naming an access object
 * and level. GetSingle reads a country with its road-toll groupings and routing attributes. Save
 * writes the country first, then stamps the returned id onto those child rows before passing them
 * to their own registers, so that order must hold. The address methods return the id read from a
 * scalar.
 */
namespace Cyritia.Main.Server.Registers;

using System.Collections.Generic;
using System.Data;

using Interfaces.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

public class Country : IEditorDataAccess, ICountry, IDatabaseAccesssProperty
{
    /// <summary>
    /// Held for the instance's lifetime and also handed to the child registers that Save creates,
    /// so all of them use the same database access object.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public Country(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.New)]
    public Model.Country GetNew(int OFF_Id)
    {
        // Builds an unsaved country bound only to the office; nothing is read from the database.
        Model.Country country = new();

        country.OFF_Id = OFF_Id;

        return country;
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.New)]
    public List<Model.Country> SetDefault(int OFF_Id, int COU_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_cou_set_default",
            "OFF_Id", OFF_Id,
            "COU_Id", COU_Id);

        return new List<Model.Country>();
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.New)]
    public bool SetActive(int OFF_Id, int COU_Id, bool COU_Active)
    {
        // The procedure's ExecuteNonQuery result is returned unchanged; this method does not check
        // it.
        bool b = _databaseAccess.ExecuteNonQuery("k2_cou_set_active",
            "OFF_Id", OFF_Id,
            "COU_Id", COU_Id,
            "COU_Active", COU_Active);

        return b;
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.Save)]
    public bool CheckDelete(int OFF_Id, int COU_Id)
    {
        object o = _databaseAccess.ExecuteScalar("k2_cou_check_delete",
             "OFF_Id", OFF_Id,
             "COU_Id", COU_Id);

        // Deletion counts as allowed only when the scalar, after Util.CheckForNullInteger, equals
        // zero; a scalar of 3, for example, yields false.
        return (Util.CheckForNullInteger(o) == 0);
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.Save)]
    public bool Delete(int OFF_Id, int COU_Id)
    {
        bool b = _databaseAccess.ExecuteNonQuery("k2_cou_delete",
            "OFF_Id", OFF_Id,
            "COU_Id", COU_Id);

        return b;
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int COU_Id, bool Up)
    {
        // Moves one country within the office's order, with Up passed straight to the procedure to
        // choose the direction.
        bool b = _databaseAccess.ExecuteNonQuery("k2_cou_change_order",
              "OFF_Id", OFF_Id,
              "COU_Id", COU_Id,
              "Up", Up);

        return b;
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Reorders every country of the office at once rather than one row, with the falling flag
        // passed on as Falling.
        bool b = _databaseAccess.ExecuteNonQuery("k2_cou_change_order_alpha",
              "OFF_Id", OFF_Id,
              "Falling", falling);

        return b;
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.New)]
    public List<Model.Country> Search(int OFF_Id, bool activeOnly)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_cou_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    /// <summary>
    /// Reads only the first result table and loads each row through LoadAsSearchResult rather than
    /// Load; an empty table gives an empty list.
    /// </summary>
    private static List<Model.Country> FillModelList(DataSet ds)
    {
        List<Model.Country> list = new();

        foreach (DataRow r in ds.Tables[0].Rows)
        {
            Model.Country country = new();

            country.LoadAsSearchResult(r);

            list.Add(country);
        }

        return list;
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.New)]
    public Model.Country GetSingle(int OFF_Id, int COU_Id)
    {
        // The procedure must return three tables in a fixed order: the country row, then road-toll
        // groupings, then routing attributes.
        var ds = _databaseAccess.ExecuteDataSet("k2_cou_get_single",
            "OFF_Id", OFF_Id,
            "COU_Id", COU_Id);

        Model.Country country = new();

        // An id of 0 yields a fresh country bound to the office and skips Rows[0], which would
        // throw if the first table held no rows; the child tables are still read.
        if (COU_Id == 0)
        {
            country.OFF_Id = OFF_Id;
        }
        else
        {
            country.Load(ds.Tables[0].Rows[0]);
        }

        foreach (DataRow r in ds.Tables[1].Rows)
        {
            Model.RoadTollGrouping rtg = new();

            rtg.Load(r);

            country.RoadTollGroupings.Add(rtg);
        }

        foreach (DataRow r in ds.Tables[2].Rows)
        {
            RoutingAttribute rat = new();

            rat.Load(r);

            country.RoutingAttributes.Add(rat);
        }

        return country;
    }

    [MethodAccess(Tables.AOB_AccessObject.SetupCountries, Tables.ACL_AccessLevel.Edit)]
    [ReferenceIdValue]
    public void Save(Model.Country mod)
    {
        // The scalar's id is written back into the model so the child rows below reference it,
        // including a country saved for the first time.
        mod.COU_Id = (int)_databaseAccess.ExecuteScalar("k2_cou_save",
           "OFF_Id", mod.OFF_Id,
           "COU_Id", mod.COU_Id,
           "COU_Name", mod.COU_Name,
           "COU_Code", mod.COU_Code,
           "COU_Alpha3", mod.COU_Alpha3,
           "COU_Numeric", mod.COU_Numeric,
           "COU_ADF_Id", mod.COU_ADF_Id,
           "COU_ACO_Id", mod.COU_ACO_Id,
           "COU_TAX_Id", mod.COU_TAX_Id);

        var rtegs = new RoadTollGrouping(_databaseAccess);
        foreach (Model.RoadTollGrouping m in mod.RoadTollGroupings)
        {
            // Office and country ids are overwritten on every grouping, so rows added on the
            // client need not carry them.
            m.OFF_Id = mod.OFF_Id;
            m.RTG_COU_Id = mod.COU_Id;
            //remove any deleted items
            if (m.RTG_GroupType == 0)
            {
                // A group type of 0 replaces whatever save action the grouping already had, so
                // such rows are deleted by the grouping register.
                m.SaveAction = ModelBase.SaveActions.Delete;
            }
        }
        // Runs only after every grouping is stamped, because the register saves the whole list in
        // one call.
        rtegs.Save(mod.RoadTollGroupings);

        var rats = new RoutingAttributes(_databaseAccess);
        foreach (RoutingAttribute mRat in mod.RoutingAttributes)
        {
            // Same stamping as for groupings, but no routing attribute is turned into a delete
            // here; their save actions pass through as set.
            mRat.OFF_Id = mod.OFF_Id;
            mRat.RAT_COU_Id = mod.COU_Id;
        }
        rats.Save(mod.RoutingAttributes);
    }

    [MethodAccess(Tables.AOB_AccessObject.SpecialPermissions700Or2003, Tables.ACL_AccessLevel.New)]
    public int SaveAddressCountry(int OFF_Id, int ACO_Id, string ACO_Name, bool ACO_Default, int ACO_Order)
    {
        // Returns the address country id from the scalar as converted by Util.CheckForNullInteger.
        int i = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cou_save_address_country", "OFF_Id", OFF_Id,
                                                                        "ACO_Id", ACO_Id,
                                                                        "ACO_Name", ACO_Name,
                                                                        "ACO_Default", ACO_Default,
                                                                        "ACO_Order", ACO_Order));

        return i;
    }

    [MethodAccess(Tables.AOB_AccessObject.SpecialPermissions700Or2003, Tables.ACL_AccessLevel.New)]
    public int SaveAddressCity(int OFF_Id, int ACI_Id, int ACI_ACO_Id, string ACI_Name, decimal? ACI_Latitude, decimal? ACI_Longitude)
    {
        int i = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cou_save_address_city", "OFF_Id", OFF_Id,
                                                                        "ACI_Id", ACI_Id,
                                                                        "ACI_ACO_Id", ACI_ACO_Id,
                                                                        "ACI_Name", ACI_Name,
                                                                        "ACI_Latitude", ACI_Latitude,
                                                                        "ACI_Longitude", ACI_Longitude));

        return i;
    }

    [MethodAccess(Tables.AOB_AccessObject.SpecialPermissions700Or2003, Tables.ACL_AccessLevel.New)]
    public int SaveAddressZipCode(int OFF_Id, int AZI_Id, int AZI_ACO_Id, int AZI_ACI_Id, string AZI_ZipCode, decimal? AZI_Latitude, decimal? AZI_Longitude)
    {
        // Only the city id goes through NullIfZeroOrEmpty; the country id, zip code and nullable
        // coordinates are passed as given.
        int i = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cou_save_address_zipcode", "OFF_Id", OFF_Id,
                                                                        "AZI_Id", AZI_Id,
                                                                        "AZI_ACO_Id", AZI_ACO_Id,
                                                                        "AZI_ACI_Id", _databaseAccess.NullIfZeroOrEmpty(AZI_ACI_Id),
                                                                        "AZI_ZipCode", AZI_ZipCode,
                                                                        "AZI_Latitude", AZI_Latitude,
                                                                        "AZI_Longitude", AZI_Longitude));

        return i;
    }
}
