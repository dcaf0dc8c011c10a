/*
 * Runs operations on Model.EconomicUnit records for an OFF_Id through the k2_eu3_ family of stored
 * procedures via the injected IDatabaseAccess. Every database-backed method calls exactly one
 * procedure, with parameters given as alternating names and values in one array. Read paths turn
 * the DataSet into models, lists through FillModelList and single records directly; write paths
 * return the call's bool or scalar, and Save stores its scalar back in the model. No state is kept
 * apart from the access object, which DatabaseAccess also returns.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.EconomicUnit;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.EconomicUnit;

public class EconomicUnit3(IDatabaseAccess databaseAccess) : IEconomicUnit3, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    /// <summary>
    /// Creates the model without a database call; only OFF_Id is filled in.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Read)]
    public Model.EconomicUnit GetNew(int OFF_Id)
    {
        Model.EconomicUnit model =
            new()
                {
                    OFF_Id = OFF_Id
                };

        return model;
    }

    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public List<Model.EconomicUnit> SetDefault(int OFF_Id, int EUx_Id)
    {
        DataSet ds =
            _databaseAccess.ExecuteDataSet
                (
                    "k2_eu3_set_default",
                    [
                        nameof(OFF_Id),
                        OFF_Id,
                        nameof(EUx_Id),
                        EUx_Id
                    ]
                );

        return [];
    }

    /// <summary>
    /// Parameter names reach the procedure through nameof, so OFF_Id, EUx_Id and EUx_Active are
    /// sent; renaming a parameter here renames the sent name too.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu3_set_active",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    nameof(EUx_Id),
                    EUx_Id,
                    nameof(EUx_Active),
                    EUx_Active
                ]
            );

    /// <summary>
    /// Compares the CheckForNullInteger result with 0: a scalar of 0 yields true, any other value
    /// such as 5 yields false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int EUx_Id) =>
        _databaseAccess.ExecuteScalar
                            (
                                "k2_eu3_check_delete",
                                [
                                    nameof(OFF_Id),
                                    OFF_Id,
                                    nameof(EUx_Id),
                                    EUx_Id
                                ]
                            )
                            .CheckForNullInteger()
        == 0;

    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int EUx_Id) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu3_delete",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    nameof(EUx_Id),
                    EUx_Id
                ]
            );

    /// <summary>
    /// Sends the id as EU3_Id, a literal, so it does not follow renames of EUx_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu3_change_order",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    "EU3_Id",
                    EUx_Id,
                    nameof(Up),
                    Up
                ]
            );

    /// <summary>
    /// No unit id is involved; the procedure gets OFF_Id plus the flag under the fixed name
    /// Falling.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu3_change_order_alpha",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    "Falling",
                    falling
                ]
            );

    #region Default Methods used

    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Read)]
    public List<Model.EconomicUnit> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds =
            _databaseAccess.ExecuteDataSet
                (
                    "k2_eu3_get_all",
                    [
                        nameof(OFF_Id),
                        OFF_Id,
                        nameof(activeOnly),
                        activeOnly
                    ]
                );

        return FillModelList(ds);
    }

    /// <summary>
    /// Uses Tables[0] only, one model per row in row order filled by LoadAsSearchResult; an empty
    /// table returns an empty list.
    /// </summary>
    private static List<Model.EconomicUnit> FillModelList(DataSet ds)
    {
        List<Model.EconomicUnit> modList = [];

        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.EconomicUnit mod = new();
            mod.LoadAsSearchResult(dr);
            modList.Add(mod);
        }

        return modList;
    }

    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Read)]
    public Model.EconomicUnit GetSingle(int OFF_Id, int EUx_Id)
    {
        DataSet ds =
            _databaseAccess.ExecuteDataSet
                (
                    "k2_eu3_get_single",
                    [
                        nameof(OFF_Id),
                        OFF_Id,
                        nameof(EUx_Id),
                        EUx_Id
                    ]
                );

        Model.EconomicUnit mod = new();

        // With id 0 the result set is not read and the model carries only OFF_Id; otherwise Load
        // reads Rows[0], which throws if the procedure returned no rows.
        if (EUx_Id is 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }

        return mod;
    }

    /// <summary>
    /// nameof(mod.EUx_Code) and the like produce only the member name, so the names sent match the
    /// other methods. The (int) cast throws unless the scalar is a boxed int; the value is assigned
    /// to mod.EUx_Id, so a new model saved with id 0 afterwards holds the returned id.
    /// </summary>
    [ReferenceIdValue]
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public void Save(Model.EconomicUnit mod) =>
        mod.EUx_Id =
            (int)_databaseAccess.ExecuteScalar
                (
                    "k2_eu3_save",
                    [
                        nameof(mod.OFF_Id),
                        mod.OFF_Id,
                        nameof(mod.EUx_Id),
                        mod.EUx_Id,
                        nameof(mod.EUx_Descr),
                        mod.EUx_Descr,
                        nameof(mod.EUx_Name),
                        mod.EUx_Name,
                        nameof(mod.EUx_Code),
                        mod.EUx_Code
                    ]
                );

    #endregion
}
