/*
 * Runs operations on Model.EconomicUnit records for an OFF_Id through the k2_eu2_ family of stored
 * procedures, reached via the injected IDatabaseAccess. Every database-backed method calls exactly
 * one procedure, passing parameters as a flat array of alternating names and values. Reads turn
 * the returned DataSet into models, searches through FillModelList and single lookups directly;
 * writes hand back the bool or scalar the call yields, and Save copies its scalar into the model.
 * The access object is the only state, so no call order is needed beyond having an id before
 * reading a single record.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.EconomicUnit;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.EconomicUnit;

public class EconomicUnit2(IDatabaseAccess databaseAccess) : IEconomicUnit2, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    /// <summary>
    /// Builds the model in memory only; no procedure runs and only OFF_Id is set.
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
                    "k2_eu2_set_default",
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
    /// nameof turns each parameter into its identifier text, so the procedure gets OFF_Id, EUx_Id
    /// and EUx_Active; a renamed C# parameter renames what is sent.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu2_set_active",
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
    /// True only when the scalar after CheckForNullInteger equals 0: a result of 0 gives true, 2
    /// gives false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int EUx_Id) =>
        _databaseAccess.ExecuteScalar
                            (
                                "k2_eu2_check_delete",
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
                "k2_eu2_delete",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    nameof(EUx_Id),
                    EUx_Id
                ]
            );

    /// <summary>
    /// The id is sent under the literal name EU2_Id rather than nameof(EUx_Id), so renaming the
    /// parameter leaves the sent name unchanged.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu2_change_order",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    "EU2_Id",
                    EUx_Id,
                    nameof(Up),
                    Up
                ]
            );

    /// <summary>
    /// Takes no unit id; only OFF_Id and the flag go out, the flag under the literal Falling with a
    /// capital F.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu2_change_order_alpha",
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
                    "k2_eu2_get_all",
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
    /// Reads only the first table and builds one model per row in row order with
    /// LoadAsSearchResult; zero rows give an empty list.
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
                    "k2_eu2_get_single",
                    [
                        nameof(OFF_Id),
                        OFF_Id,
                        nameof(EUx_Id),
                        EUx_Id
                    ]
                );

        Model.EconomicUnit mod = new();

        // An id of 0 returns a model holding only OFF_Id, as GetNew does; any other id loads the
        // first row with Load, which throws when no row came back.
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
    /// nameof(mod.OFF_Id) yields just OFF_Id, matching the other methods. The scalar must be a
    /// boxed int for the cast, or it throws; it then replaces mod.EUx_Id, so a model saved with id
    /// 0 ends up holding the id the procedure returned.
    /// </summary>
    [ReferenceIdValue]
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public void Save(Model.EconomicUnit mod) =>
        mod.EUx_Id =
            (int)_databaseAccess.ExecuteScalar
                (
                    "k2_eu2_save",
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
