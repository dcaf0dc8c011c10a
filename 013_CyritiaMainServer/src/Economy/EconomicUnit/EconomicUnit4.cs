/*
 * Runs operations on Model.EconomicUnit records for an OFF_Id through the k2_eu4_ family of stored
 * procedures using the injected IDatabaseAccess. Each database-backed method makes a single
 * procedure call whose parameters form one array of alternating names and values. Reads map the
 * DataSet into models, searches via FillModelList and single records directly; writes pass back
 * the call's bool or scalar, and Save writes its scalar into the model's EUx_Id. The access object
 * is the class's only state and is exposed again through DatabaseAccess.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.EconomicUnit;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.EconomicUnit;

public class EconomicUnit4(IDatabaseAccess databaseAccess) : IEconomicUnit4, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    /// <summary>
    /// Only sets OFF_Id on a fresh model; the database is not touched.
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
                    "k2_eu4_set_default",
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
    /// Because nameof yields identifier text, the procedure receives OFF_Id, EUx_Id and EUx_Active,
    /// and any parameter rename changes those names.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu4_set_active",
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
    /// Returns true just when the integer from CheckForNullInteger is 0; a scalar of 1 gives false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int EUx_Id) =>
        _databaseAccess.ExecuteScalar
                            (
                                "k2_eu4_check_delete",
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
                "k2_eu4_delete",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    nameof(EUx_Id),
                    EUx_Id
                ]
            );

    /// <summary>
    /// The id travels under the literal EU4_Id instead of nameof(EUx_Id); a parameter rename does
    /// not change it.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu4_change_order",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    "EU4_Id",
                    EUx_Id,
                    nameof(Up),
                    Up
                ]
            );

    /// <summary>
    /// Only OFF_Id and the flag are sent, the flag named Falling as a literal with a capital F.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu4_change_order_alpha",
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
                    "k2_eu4_get_all",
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
    /// Walks the rows of the first table alone, loading each into a new model with
    /// LoadAsSearchResult and keeping row order; no rows means an empty list.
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
                    "k2_eu4_get_single",
                    [
                        nameof(OFF_Id),
                        OFF_Id,
                        nameof(EUx_Id),
                        EUx_Id
                    ]
                );

        Model.EconomicUnit mod = new();

        // Id 0 skips reading the result and returns a model with just OFF_Id; other ids load
        // Rows[0] of the first table, which throws on an empty result.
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
    /// The nameof(mod.X) entries yield bare member names, the same names as in the other methods.
    /// The scalar has to be a boxed int for the cast to succeed; it overwrites mod.EUx_Id, so a
    /// model saved with id 0 afterwards carries the id the procedure returned.
    /// </summary>
    [ReferenceIdValue]
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public void Save(Model.EconomicUnit mod) =>
        mod.EUx_Id =
            (int)_databaseAccess.ExecuteScalar
                (
                    "k2_eu4_save",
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
