/*
 * Gives an editor read and write access to product groups by calling named stored procedures
 * through the injected IDatabaseAccess, with every call scoped by OFF_Id. Reads turn DataSet rows
 * into ModProductGroup models: search rows go through LoadAsSearchResult and a single row through
 * Load. Edits pass alternating name and value pairs and hand back the database call's result. Save
 * writes the id that the save procedure returns back into the model.
 */
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using ModProductGroup = Cyritia.Main.Model.ProductGroup;

namespace Cyritia.Main.Server.Economy;

public class ProductGroup(IDatabaseAccess databaseAccess) : IEditorDataAccess, IProductGroup, IDatabaseAccesssProperty
{
    /// <summary>
    /// All queries share this field, and DatabaseAccess exposes the same instance to callers.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    #region Methods

    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Read)]
    public ModProductGroup GetNew(int OFF_Id)
    {
        // No database call is made here; the model carries only the OFF_Id it was given.
        return new ModProductGroup() { OFF_Id = OFF_Id };
    }

    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Read)]
    public List<ModProductGroup> SetDefault(int OFF_Id, int PRG_Id)
    {
        return [];
    }

    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Edit)]
    public bool SetActive(int OFF_Id, int PRG_Id, bool PRG_Active)
    {
        // Parameters go in one object array as alternating name, value entries, and the bool
        // result is ExecuteNonQuery's own.
        return _databaseAccess.ExecuteNonQuery("k2_prg_set_active", new object[] {
                "OFF_Id", OFF_Id,
                "PRG_Id", PRG_Id,
                "PRG_Active", PRG_Active, });
    }

    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int PRG_Id)
    {
        // Deletion is allowed only when the scalar, passed through CheckForNullInteger, equals 0;
        // any other value, for example 3, yields false.
        int i = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_prg_check_delete", new object[] {
                "OFF_Id", OFF_Id,
                "PRG_Id", PRG_Id,}));
        return i == 0;
    }

    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int PRG_Id)
    {
        // Runs without consulting CheckDelete, so callers that want that guard call it first.
        return _databaseAccess.ExecuteNonQuery("k2_prg_delete", new object[] {
                "OFF_Id", OFF_Id,
                "PRG_Id", PRG_Id,} );
    }

    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }
    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int PRG_Id, bool Up)
    {
        return false;
    }
    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Read)]
    public List<ModProductGroup> Search(int OFF_Id, bool activeOnly)
    {
        // activeOnly is forwarded as the ActiveOnly parameter; no filtering happens in this
        // method.
        var ds = _databaseAccess.ExecuteDataSet("k2_prg_get_all",
            ["OFF_Id", OFF_Id, "ActiveOnly", activeOnly]);
        return FillModelList(ds);
    }

    private static List<ModProductGroup> FillModelList(System.Data.DataSet ds)
    {
        var mod_list = new List<ModProductGroup>();
        // Only the first table is read, and each row becomes one model in row order, so an empty
        // table gives an empty list.
        foreach (var dr in ds.Tables[0].Rows.OfType<System.Data.DataRow>())
        {
            ModProductGroup m = new();
            m.LoadAsSearchResult(dr);
            mod_list.Add(m);
        }
        return mod_list;
    }

    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Read)]

    public ModProductGroup GetSingle(int OFF_Id, int PRG_Id)
    {

        // The procedure runs even for PRG_Id 0, but its rows are read only for a nonzero id.
        var ds = _databaseAccess.ExecuteDataSet("k2_prg_get_single", ["OFF_Id", OFF_Id, "PRG_Id", PRG_Id]);
        ModProductGroup mod = new();
        // With PRG_Id 0 the result is a blank model for OFF_Id; with any other id, Rows[0] throws
        // if the first table is empty.
        if (PRG_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }
        return mod;
    }

    [MethodAccess(AOB_AccessObject.ProductGroup, ACL_AccessLevel.Edit)]
    [ReferenceIdValue()]
    public void Save(ModProductGroup mod)
    {
        // The scalar is cast to int and overwrites PRG_Id, so the caller's model holds the stored
        // id afterwards; a null or non-int scalar makes the cast throw.
        mod.PRG_Id = (int)_databaseAccess.ExecuteScalar("k2_prg_save", [
            "OFF_Id", mod.OFF_Id,
            "PRG_Id", mod.PRG_Id,
            "PRG_Name", mod.PRG_Name,
            "PRG_Code", mod.PRG_Code,
            "PRG_Descr", mod.PRG_Descr,
            ]);
    }

    #endregion
}
