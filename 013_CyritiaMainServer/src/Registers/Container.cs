/*
 * Manages an office's containers, their address fields and the accounting rules attached to each
 * one. Plain operations call stored procedures through the injected IDatabaseAccess, while a
 * privately built AccountingScheme saves the rules. GetSingle fills both the container and its
 * rules from one data set. Save first stores the container to learn its Id, then stamps that Id
 * into every rule before saving them as a Container-type group, so the two writes must stay in
 * that order.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers;

public class Container : IEditorDataAccess, IContainer, IDatabaseAccesssProperty
{
    protected readonly IAccountingScheme _accountingScheme;
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    /// <summary>
    /// The accounting scheme is built here from the same logger and database access rather than
    /// injected, so both parts of this class share one database access object.
    /// </summary>
    public Container(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
        _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Read)]
    public Cyritia.Main.Model.Container GetNew(int OFF_Id)
    {
        Cyritia.Main.Model.Container mod = new();
        mod.OFF_Id = OFF_Id;
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Container> SetDefault(int OFF_Id, int CON_Id)
    {
        return [];
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int CON_Id, bool CON_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_con_set_active"
            , "OFF_Id", OFF_Id
            , "CON_Id", CON_Id
            , "CON_Active", CON_Active);
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int CON_Id)
    {
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_con_check_delete"
            , "OFF_Id", OFF_Id
            , "CON_Id", CON_Id)) == 0;
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int CON_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_con_delete"
            , "OFF_Id", OFF_Id
            , "CON_Id", CON_Id);
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int CON_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Container> Search(int OFF_Id, bool activeOnly)
    {
        System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_con_get_all"
            , "OFF_Id", OFF_Id
            , "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    private static List<Cyritia.Main.Model.Container> FillModelList(DataSet ds)
    {
        List<Cyritia.Main.Model.Container> modList = [];

        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Cyritia.Main.Model.Container mod = new();

            mod.LoadAsSearchResult(row);

            modList.Add(mod);
        }
        return modList;
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Read)]
    public Cyritia.Main.Model.Container GetSingle(int OFF_Id, int CON_Id)
    {

        DataSet ds = _databaseAccess.ExecuteDataSet("k2_con_get_single"
            , "OFF_Id", OFF_Id
            , "CON_Id", CON_Id);

        Cyritia.Main.Model.Container mod = new();
        // For Id 0 only OFF_Id is set on a blank model. Otherwise Rows[0] of the first table must
        // exist, or IndexOutOfRangeException is thrown.
        if (CON_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }
        // Rules are loaded from the same data set in both branches, so even a new container (Id 0)
        // receives whatever rule set this query produced.
        mod.AccountingRules = Economy.AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 1);

        return mod;
    }

    [MethodAccess(AOB_AccessObject.Container, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Cyritia.Main.Model.Container mod)
    {
        // A null code becomes an empty string on the caller's model before it is sent to the
        // procedure.
        if (mod.CON_Code == null)
        {
            mod.CON_Code = "";
        }

        // The scalar result is unboxed into CON_Id before the rules loop runs. For example, a new
        // container saved with Id 0 that gets back 42 has every rule's ACR_CON_Id set to 42 below;
        // a null result throws here.
        mod.CON_Id = (int)_databaseAccess.ExecuteScalar("k2_con_save"
            , "OFF_Id", mod.OFF_Id
            , "CON_Id", mod.CON_Id
            , "CON_COT_Id", mod.CON_COT_Id
            , "CON_Name", mod.CON_Name
            , "CON_Code", mod.CON_Code
            , "CON_Descr", mod.CON_Descr
            , "CON_Company", mod.CON_Company
            , "CON_AddrLine1", mod.CON_AddrLine1
            , "CON_AddrLine2", mod.CON_AddrLine2
            , "CON_AddrLine3", mod.CON_AddrLine3
            , "CON_Street", mod.CON_Street
            , "CON_StreetNo", mod.CON_StreetNo
            , "CON_ZipCode", mod.CON_ZipCode
            , "CON_City", mod.CON_City
            , "CON_State", mod.CON_State
            , "CON_COU_Id", mod.CON_COU_Id
            , "CON_ServiceDate", mod.CON_ServiceDate);

        foreach (Model.AccountingRule ar in mod.AccountingRules.AllNotNull)
        {
            // A rule whose OFF_Id is 0 inherits the container's office, while a rule that already
            // has an office keeps it.
            if (ar.OFF_Id == 0)
            {
                ar.OFF_Id = mod.OFF_Id;
            }
            ar.ACR_CON_Id = mod.CON_Id;
        }
        // The value returned by saving the rule group is discarded.
        _ = _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.Container, mod.AccountingRules);
    }
}
