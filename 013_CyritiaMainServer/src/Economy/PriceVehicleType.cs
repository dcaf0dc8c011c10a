/*
 * Reads and writes PriceVehicleType records by sending each call to a named stored procedure
 * through the injected IDatabaseAccess, and every such call passes OFF_Id. Search builds a list of
 * light search-result models from the first result table. GetSingle builds one full model from a
 * four-part result: the master row, its service vehicles, its routing attributes and its
 * accounting rules. Save must run in a fixed order: it writes the master row first, then copies
 * the returned PVT_Id onto every child before the service vehicles, routing attributes and
 * accounting rules are written. The AccountingScheme created in the constructor uses the same
 * database access for the accounting-rule group.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy;

/// <summary>
/// Each public method carries a MethodAccess attribute that pairs an access object with an access
/// level.
/// </summary>
public class PriceVehicleType : IEditorDataAccess, IPriceVehicleType, IDatabaseAccesssProperty
{
    /// <summary>
    /// Returns the same instance that the constructor stored, as IDatabaseAccesssProperty requires.
    /// </summary>
    public IDatabaseAccess DatabaseAccess { get => this._databaseAccess; }
    /// <summary>
    /// It is protected so that derived classes can reach it, and it is set only in the constructor.
    /// </summary>
    protected readonly IAccountingScheme _accountingScheme;
    private readonly IDatabaseAccess _databaseAccess;

    public PriceVehicleType(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
        // The scheme is built here rather than injected, and it gets the same logger and database
        // access that this class uses.
        this._accountingScheme = new AccountingScheme(cyritiaLogger, databaseAccess);
        this._databaseAccess = databaseAccess;
    }

    /// <summary>
    /// No database call is made; the new model has only OFF_Id set, and every other property keeps
    /// the model's own default.
    /// </summary>
    [MethodAccess(
        AOB_AccessObject.Preisvarianten,
        ACL_AccessLevel.Lesen
    )]
    public Cyritia.Main.Model.PriceVehicleType GetNew(int OFF_Id)
    {
        //Insert values for new model
        return new Cyritia.Main.Model.PriceVehicleType() { OFF_Id = OFF_Id };
    }
    [MethodAccess(
        AOB_AccessObject.Preise,
        ACL_AccessLevel.Lesen
    )]
    public List<Cyritia.Main.Model.PriceVehicleType> SetDefault(int OFF_Id, int PVT_Id)
    {
        // The result set is never read, so the caller always gets an empty list, whatever the
        // procedure does.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pvt_set_default", "OFF_Id", OFF_Id, "PVT_Id", PVT_Id);
        return new List<Cyritia.Main.Model.PriceVehicleType>();
    }
    [MethodAccess(
        AOB_AccessObject.Preise,
        ACL_AccessLevel.Lesen
    )]
    public bool SetActive(int OFF_Id, int PVT_Id, bool PVT_Active)
    {
        // The bool comes straight from ExecuteNonQuery; the procedure receives the new flag value
        // as PVT_Active.
        return this._databaseAccess.ExecuteNonQuery("k2_pvt_set_active", "OFF_Id", OFF_Id, "PVT_Id", PVT_Id, "PVT_Active", PVT_Active);
    }
    [MethodAccess(
        AOB_AccessObject.Preise,
        ACL_AccessLevel.Schreiben
    )]
    public bool ChangeOrder(int OFF_Id, int PVT_Id, bool Up)
    {
        // Up only tells the procedure which way to move; the new positions are worked out in the
        // database.
        return this._databaseAccess.ExecuteNonQuery("k2_pvt_change_order", "OFF_Id", OFF_Id, "PVT_Id", PVT_Id, "Up", Up);
    }
    [MethodAccess(
        AOB_AccessObject.Preise,
        ACL_AccessLevel.Schreiben
    )]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // No PVT_Id is passed, so this reorders every entry under OFF_Id as one operation, and
        // Falling chooses the direction.
        return this._databaseAccess.ExecuteNonQuery("k2_pvt_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
    }
    [MethodAccess(
        AOB_AccessObject.Preise,
        ACL_AccessLevel.Löschen
    )]
    public bool CheckDelete(int OFF_Id, int PVT_Id)
    {
        // The procedure's UseCount output parameter is turned into a bool and negated, so the
        // method returns true only when that value turns into false; for example, an output of
        // true gives false.
        return !Util.CheckForNullBool(this._databaseAccess.ExecuteNonQueryParameterResult("k2_pvt_check_delete", "UseCount", "OFF_Id", OFF_Id, "PVT_Id", PVT_Id));
    }
    [MethodAccess(
        AOB_AccessObject.Preise,
        ACL_AccessLevel.Löschen
    )]
    public bool Delete(int OFF_Id, int PVT_Id)
    {
        // Delete does not run the CheckDelete test itself.
        return this._databaseAccess.ExecuteNonQuery("k2_pvt_delete", "OFF_Id", OFF_Id, "PVT_Id", PVT_Id);
    }
    [MethodAccess(
        AOB_AccessObject.Preisvarianten,
        ACL_AccessLevel.Lesen
    )]
    public List<Cyritia.Main.Model.PriceVehicleType> Search(int OFF_Id, bool activeOnly)
    {
        // activeOnly is passed on to the procedure unchanged, so any filtering on the active flag
        // happens there.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pvt_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
        return (FillModelList(ds));
    }
    /// <summary>
    /// Only Tables[0] is read, and each row becomes one model through LoadAsSearchResult rather
    /// than the Load used by GetSingle; an empty table gives an empty list.
    /// </summary>
    private static List<Cyritia.Main.Model.PriceVehicleType> FillModelList(DataSet ds)
    {
        List<Cyritia.Main.Model.PriceVehicleType> _mod = new List<Cyritia.Main.Model.PriceVehicleType>();
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Cyritia.Main.Model.PriceVehicleType pvtInstance = new Cyritia.Main.Model.PriceVehicleType();
            pvtInstance.LoadAsSearchResult(row);
            _mod.Add(pvtInstance);
        }
        return (_mod);
    }

    [MethodAccess(
        AOB_AccessObject.Preise,
        ACL_AccessLevel.Lesen
    )]
    public Cyritia.Main.Model.PriceVehicleType GetSingle(int OFF_Id, int PVT_Id)
    {
        // The procedure runs even when PVT_Id is 0, because tables 1 and 2 and the accounting-rule
        // tables from index 3 are read whatever the case.
        DataSet ds = this._databaseAccess.ExecuteDataSet("k2_pvt_get_single", "OFF_Id", OFF_Id, "PVT_Id", PVT_Id);
        // When PVT_Id is 0, table 0 is never touched. For any other id, Rows[0] must exist, or
        // indexing the empty row collection throws.
        Cyritia.Main.Model.PriceVehicleType pvt = new Cyritia.Main.Model.PriceVehicleType();

        //Loading the pvt-master-entry
        if (PVT_Id == 0)
            pvt.OFF_Id = OFF_Id; //New Mode
        else
            pvt.Load(ds.Tables[0].Rows[0]); //Loading existing entry

        //Load list of service vehicles
        foreach (DataRow row in ds.Tables[1].Rows)
        {
            // Each row of table 1 becomes one PriceServiceVehicle, added in the order the
            // procedure returns the rows.
            Cyritia.Main.Model.PriceServiceVehicle _personInstance = new Cyritia.Main.Model.PriceServiceVehicle();
            _personInstance.Load(row);
            pvt.PriceServiceVehicles.Add(_personInstance);
        }

        //Load list of routing attributes
        foreach (DataRow row in ds.Tables[2].Rows)
        {
            // The routing attributes from table 2 are loaded the same way and kept in row order.
            Cyritia.Main.Model.RoutingAttribute raInstance = new Cyritia.Main.Model.RoutingAttribute();
            raInstance.Load(row);
            pvt.RoutingAttributes.Add(raInstance);
        }

        // The whole DataSet is handed over with start index 3, the first table after the three
        // read above.
        pvt.AccountingRules = AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 3);
        return (pvt);
    }
    [MethodAccess(
        AOB_AccessObject.Preise,
        ACL_AccessLevel.Bearbeiten
    )]
    [ReferenceIdValue]
    public void Save(Cyritia.Main.Model.PriceVehicleType mod)
    {
        // The scalar result is cast to int and written back into mod, so a new record's id is
        // known to the child saves below and to the caller. A null or DBNull result would make the
        // cast throw. NullIfZeroOrEmpty sends the optional references as null when they are zero
        // or empty.
        mod.PVT_Id = (int)this._databaseAccess.ExecuteScalar
            ("k2_pvt_save"
                , "OFF_Id", mod.OFF_Id
                , "PVT_Id", mod.PVT_Id
                , "PVT_SEL_Id", mod.PVT_SEL_Id
                , "PVT_Code", mod.PVT_Code
                , "PVT_Name", mod.PVT_Name
                , "PVT_Descr", mod.PVT_Descr
                , "PVT_VehicleProfile", mod.PVT_VehicleProfile
                , "PVT_VehicleTollSubscriptions", mod.PVT_VehicleTollSubscriptions
                , "PVT_PreferredRoutes", mod.PVT_PreferredRoutes
                , "PVT_Color", mod.PVT_Color
                , "PVT_BackgroundColor", mod.PVT_BackgroundColor
                , "PVT_AvailInternet", mod.PVT_AvailInternet
                , "PVT_UseTruckAttributesMapLayer", mod.PVT_UseTruckAttributesMapLayer
                , "PVT_TEV_Id", this._databaseAccess.NullIfZeroOrEmpty(mod.PVT_TEV_Id)
                , "PVT_EMC_Id", this._databaseAccess.NullIfZeroOrEmpty(mod.PVT_EMC_Id)
                , "PVT_FUE_Id", this._databaseAccess.NullIfZeroOrEmpty(mod.PVT_FUE_Id)
                , "PVT_Co2EmissionClassEU", this._databaseAccess.NullIfZeroOrEmpty(mod.PVT_Co2EmissionClassEU)
                , "PVT_TotalWeight", mod.PVT_TotalWeight
                , "PVT_AxleWeight", mod.PVT_AxleWeight
                , "PVT_NumberOfAxles", mod.PVT_NumberOfAxles
                , "PVT_Height", mod.PVT_Height
                , "PVT_Length", mod.PVT_Length
                , "PVT_Width", mod.PVT_Width
                , "PVT_PreferredRoutesPenalty", mod.PVT_PreferredRoutesPenalty
                , "PVT_CylinderCapacity", mod.PVT_CylinderCapacity
                , "PVT_HeightAboveFrontAxle", mod.PVT_HeightAboveFrontAxle
                , "PVT_ParticleFilterInstalled", mod.PVT_ParticleFilterInstalled
                , "PVT_EmissionGramPerKM", mod.PVT_EmissionGramPerKM
                , "PVT_FuelConsumption", mod.PVT_FuelConsumption
                , "PVT_EmissionPricingWeightCapacity", mod.PVT_EmissionPricingWeightCapacity
                , "PVT_ServiceTimeFirstStopSeconds", mod.PVT_ServiceTimeFirstStopSeconds
                , "PVT_ServiceTimeAdditionalStopSeconds", mod.PVT_ServiceTimeAdditionalStopSeconds
            );

        //Saving Price Service Vehicles
        foreach (Cyritia.Main.Model.PriceServiceVehicle psv in mod.PriceServiceVehicles)
        {
            // Each service vehicle gets the id only now, because a new master has no id before the
            // scalar above returns it.
            psv.PSV_PVT_Id = mod.PVT_Id;
            // An entry whose SaveAction is neither Save nor Delete is skipped, although it still
            // gets the parent id.
            switch (psv.SaveAction)
            {
                case Cyritia.Main.Model.ModelBase.SaveActions.Save:
                    // The id returned by the procedure replaces PSV_Id, so a newly added vehicle
                    // keeps its database id in the model.
                    psv.PSV_Id = (int)this._databaseAccess.ExecuteScalar("k2_pvt_save_price_service_vehicle", "OFF_Id", psv.OFF_Id, "PSV_Id", psv.PSV_Id, "PSV_PVT_Id", psv.PSV_PVT_Id, "PSV_PST_Id", psv.PSV_PST_Id);
                    break;
                case Cyritia.Main.Model.ModelBase.SaveActions.Delete:
                    this._databaseAccess.ExecuteNonQuery("k2_pvt_delete_price_service_vehicle", "OFF_Id", psv.OFF_Id, "PSV_Id", psv.PSV_Id);
                    psv.PSV_Id = 0;//to avoid an issue in future.
                    break;
            }
        }
        // A new RoutingAttributes helper is created on each save and shares this class's database
        // access.
        var routingAttributes = new RoutingAttributes(_databaseAccess);
        //Save Routing attributes
        foreach (Cyritia.Main.Model.RoutingAttribute raInstance in mod.RoutingAttributes)
        {
            // OFF_Id is always overwritten with the master's value, while the accounting rules
            // below fill it only when it is 0.
            raInstance.OFF_Id = mod.OFF_Id;
            raInstance.RAT_PVT_Id = mod.PVT_Id;
        }
        // The whole list goes in one call, after every item has its parent ids set.
        routingAttributes.Save(mod.RoutingAttributes);

        // Save Accounting Rules
        foreach (Cyritia.Main.Model.AccountingRule account in mod.AccountingRules.AllNotNull)
        {
            // An OFF_Id that is already set is kept, and only a 0 is replaced with the master's
            // OFF_Id.
            if (account.OFF_Id == 0)
                account.OFF_Id = mod.OFF_Id;

            account.ACR_PVT_Id = mod.PVT_Id;
        }
        // The rules are saved as one group under the PriceVehicleType accounting type, with the
        // parent id already stamped on each.
        _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.PriceVehicleType, mod.AccountingRules);
    }

}
