/*
 * Runs operations on Model.EconomicUnit records for an OFF_Id through the k2_eu5_ family of stored
 * procedures over the injected IDatabaseAccess. Each database-backed method issues one procedure
 * call, its parameters listed as alternating names and values. Read methods convert the DataSet
 * into models, lists through FillModelList and single records directly; write methods return the
 * bool or scalar from the call, while Save puts its scalar into the model's EUx_Id. Nothing else
 * is stored besides the access object, which DatabaseAccess hands out unchanged.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.EconomicUnit;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.EconomicUnit;

public class EconomicUnit5(IDatabaseAccess databaseAccess) : IEconomicUnit5, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    /// <summary>
    /// Returns a model with OFF_Id set and no database round trip.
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
                    "k2_eu5_set_default",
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
    /// nameof supplies the names OFF_Id, EUx_Id and EUx_Active sent to the procedure, so they track
    /// any rename of these parameters.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu5_set_active",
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
    /// The converted scalar must equal 0 for true; for example 0 gives true and 4 gives false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int EUx_Id) =>
        _databaseAccess.ExecuteScalar
                            (
                                "k2_eu5_check_delete",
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
                "k2_eu5_delete",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    nameof(EUx_Id),
                    EUx_Id
                ]
            );

    /// <summary>
    /// The id is named by the literal EU5_Id, so renaming EUx_Id leaves the sent parameter name as
    /// it is.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu5_change_order",
                [
                    nameof(OFF_Id),
                    OFF_Id,
                    "EU5_Id",
                    EUx_Id,
                    nameof(Up),
                    Up
                ]
            );

    /// <summary>
    /// Takes no unit id; OFF_Id and the flag, named Falling as a fixed string, are all that is
    /// sent.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) =>
        _databaseAccess.ExecuteNonQuery
            (
                "k2_eu5_change_order_alpha",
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
                    "k2_eu5_get_all",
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
    /// Only the first table is read; each row becomes one model through LoadAsSearchResult in row
    /// order, and an empty table gives an empty list.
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
                    "k2_eu5_get_single",
                    [
                        nameof(OFF_Id),
                        OFF_Id,
                        nameof(EUx_Id),
                        EUx_Id
                    ]
                );

        Model.EconomicUnit mod = new();

        // For id 0 the result goes unread and the model holds only OFF_Id; any other id loads
        // Rows[0], throwing when the procedure returned nothing.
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
    /// nameof(mod.EUx_Name) and its siblings give bare member names, matching the rest of the
    /// class. The cast needs a boxed int scalar and throws otherwise; the value replaces
    /// mod.EUx_Id, so saving a model with id 0 leaves it holding the returned id.
    /// </summary>
    [ReferenceIdValue]
    [MethodAccess(AOB_AccessObject.AOB_Economy_EconomicUnit2, ACL_AccessLevel.Change)]
    public void Save(Model.EconomicUnit mod) =>
        mod.EUx_Id =
            (int)_databaseAccess.ExecuteScalar
                (
                    "k2_eu5_save",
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
