/*
 * Handles correction comment types through k2_cct_* stored procedures, scoped by OFF_Id and
 * identified by CCT_Id. Callers get a fresh model from GetNew or an existing one from GetSingle,
 * change it, and pass it to Save, which writes back the id the procedure returns. Search and
 * GetSingle read only the first table of the DataSet: Search loads every row as a search result,
 * while GetSingle loads only the first row. SetDefault, SetActive, ChangeOrder, ChangeOrderAlpha
 * and Delete forward their arguments and return the procedure's outcome, or an empty list in
 * SetDefault's case.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy;

public class CorrectionCommentType : ICorrectionCommentType
{
    /// <summary>
    /// The sole dependency, held for the life of the instance; no other state is shared between
    /// calls.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public CorrectionCommentType(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Reader)]
    public Model.CorrectionCommentType GetNew(int OFF_Id)
    {
        // Builds an in-memory model for OFF_Id without a database call; its CCT_Id stays at the
        // model's initial value.
        Model.CorrectionCommentType mod = new() { OFF_Id = OFF_Id };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Editor)]
    public List<Model.CorrectionCommentType> SetDefault(int OFF_Id, int CCT_Id)
    {
        // Make the default
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_cct_set_default",
        "OFF_Id", OFF_Id, "CCT_Id", CCT_Id);

        // This method must have a return type in case, in a future release, 
        // it returns a list of items that have changed.
        return new List<Model.CorrectionCommentType>();
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Reader)]
    public bool SetActive(int OFF_Id, int CCT_Id, bool CCT_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_cct_set_active",
            "OFF_Id", OFF_Id, "CCT_Id", CCT_Id, "CCT_Active", CCT_Active);
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Administrator)]
    public bool CheckDelete(int OFF_Id, int CCT_Id)
    {
        object ds = _databaseAccess.ExecuteScalar("k2_cct_check_delete",
            "OFF_Id", OFF_Id, "CCT_Id", CCT_Id);
        // A normalized result of 0 gives true, while any other count, such as 1, gives false.
        return Util.CheckForNullInteger(ds) == 0;
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Administrator)]
    public bool Delete(int OFF_Id, int CCT_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_cct_delete",
            "OFF_Id", OFF_Id, "CCT_Id", CCT_Id);
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Editor)]
    public bool ChangeOrder(int OFF_Id, int CCT_Id, bool Up)
    {
        return _databaseAccess.ExecuteNonQuery("k2_cct_change_order",
            "OFF_Id", OFF_Id, "CCT_Id", CCT_Id, "Up", Up);
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Editor)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // No CCT_Id is passed; the procedure gets only OFF_Id and the flag, which is sent as
        // "Falling".
        return _databaseAccess.ExecuteNonQuery("k2_cct_change_order_alpha",
            "OFF_Id", OFF_Id, "Falling", falling);
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Reader)]
    public List<Model.CorrectionCommentType> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_cct_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    private static List<Model.CorrectionCommentType> FillModelList(DataSet ds)
    {
        List<Model.CorrectionCommentType> li = [];
        // An empty first table returns an empty list; no row is filtered here, since activeOnly
        // was already given to the procedure.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.CorrectionCommentType mod = new Model.CorrectionCommentType();
            mod.LoadAsSearchResult(dr);
            li.Add(mod);
        }
        return li;
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Reader)]
    public Model.CorrectionCommentType GetSingle(int OFF_Id, int CCT_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_cct_get_single",
            "OFF_Id", OFF_Id,
            "CCT_Id", CCT_Id);

        Model.CorrectionCommentType mod = new Model.CorrectionCommentType();
        // CCT_Id 0 gives a new model with just OFF_Id, and the fetched result is not used.
        if (CCT_Id == 0)  // Add new single copy
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            // Needs the procedure to return a row for this id; with none, Rows[0] throws.
            mod.Load(ds.Tables[0].Rows[0]);
        }
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Economy_Correction_Comment_Type, ACL_AccessLevel.Editor)]
    [ReferenceIdValue]
    public void Save(Model.CorrectionCommentType mod)
    {
        // CCT_PunishResource is sent along with the name and description. The cast needs an int
        // result, and the returned value replaces mod.CCT_Id, so a new record sent with 0 comes
        // back carrying its assigned id.
        mod.CCT_Id = (int)_databaseAccess.ExecuteScalar("k2_cct_save",
            "OFF_Id", mod.OFF_Id,
            "CCT_Id", mod.CCT_Id,
            "CCT_Descr", mod.CCT_Descr,
            "CCT_Name", mod.CCT_Name,
            "CCT_PunishResource", mod.CCT_PunishResource);
    }
}
