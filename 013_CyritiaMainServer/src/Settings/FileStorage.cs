/*
 * Reads and writes FileStorage rows for one OFF_Id through named stored procedures on the injected
 * IDatabaseAccess, which every method shares and nothing reassigns. Search and GetSingle turn the
 * returned DataSets into Model.FileStorage objects, and Save writes a model back and stores the
 * returned id on it. CheckDelete, Delete and SetActive return the helper's result for a single
 * row. The two ordering methods do no database work.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings;

public class FileStorage(IDatabaseAccess databaseAccess) : IEditorDataAccess, IFileStorage, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    /// <summary>
    /// Exposes the same IDatabaseAccess instance this class uses, so callers holding the
    /// IDatabaseAccesssProperty view reach it too.
    /// </summary>
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    //--- CHECK_DELETE ---
    [MethodAccess(AOB_AccessObject.FileStorage, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int itemId)
    {

        // True only when the procedure's scalar equals 0 after CheckForNullInteger; a scalar of 2,
        // for example, gives false.
        return (_databaseAccess.ExecuteScalar("k2_fst_check_delete",
                "OFF_Id", OFF_Id
                , "FST_Id", itemId ).CheckForNullInteger() == 0);

    }

    //--- DELETE ---
    [MethodAccess(AOB_AccessObject.FileStorage, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int itemId)
    {

		return (_databaseAccess.ExecuteNonQuery("k2_fst_delete",
                "OFF_Id", OFF_Id
                , "FST_Id", itemId));

    }

    //--- SET_ACTIVE ---
    [MethodAccess(AOB_AccessObject.FileStorage, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int itemId, bool active)
    {

		return (_databaseAccess.ExecuteNonQuery("k2_fst_set_active",
                "OFF_Id", OFF_Id
                , "FST_Id", itemId
				, "FST_Active", active));

    }

    //--- SEARCH ---
    [MethodAccess(AOB_AccessObject.FileStorage, ACL_AccessLevel.Read)]
    public System.Collections.Generic.List<Model.FileStorage> Search(int OFF_Id, bool activeOnly)
    {

        // activeOnly is passed through unchanged, and no rows are filtered in this class.
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_fst_get_all",
                "OFF_Id", OFF_Id
                , "activeOnly", activeOnly);

        return FillModelList(ds);

    }

    //--- FILL_MODEL_LIST ---
	private static System.Collections.Generic.List<Model.FileStorage> FillModelList(DataSet ds)
    {
        
		System.Collections.Generic.List<Model.FileStorage> Output = [];

        // Only the first table of the DataSet is read, and each row becomes one model through
        // LoadAsSearchResult, so an empty table yields an empty list rather than null.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
                
            Model.FileStorage model = new();
            model.LoadAsSearchResult(row);
            Output.Add(model);

        }

        return Output;

	}

    //--- GET_SINGLE ---
    [MethodAccess(AOB_AccessObject.FileStorage, ACL_AccessLevel.Read)]
    public Model.FileStorage GetSingle(int OFF_Id, int FST_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_fst_get_single",
                "OFF_Id", OFF_Id
                , "FST_Id", FST_Id);
                    
        Model.FileStorage output = new();

		// The procedure runs for every id, but with 0 its rows are ignored and a blank model
		// holding only OFF_Id is returned for a new record. Any other id must match a row, because
		// Rows[0] on an empty table throws IndexOutOfRangeException.
		if (FST_Id == 0)
        {
            output.OFF_Id = OFF_Id;
        }
        else
        {
            output.Load(ds.Tables[0].Rows[0]);
        }

        return output;

    }
    
	//--- SAVE ---
	[MethodAccess(AOB_AccessObject.FileStorage, ACL_AccessLevel.Write)]
	[ReferenceIdValue]
    public void Save(Model.FileStorage mod)
    {

		// The scalar is unboxed straight to int, so a null or non-int result throws. The value
		// replaces mod.FST_Id, so a model sent with 0 comes back holding the id the procedure
		// returned.
		mod.FST_Id = (int)_databaseAccess.ExecuteScalar("k2_fst_save",
                "OFF_Id", mod.OFF_Id
                , "FST_Id", mod.FST_Id
				, "FST_FFT_Id", DatabaseAccess.NullIfZeroOrEmpty(mod.FST_FFT_Id)
				, "FST_Name", mod.FST_Name
				, "FST_SourceFolder", mod.FST_SourceFolder
				, "FST_MatchByFreightBillNumber", mod.FST_MatchByFreightBillNumber
				, "FST_PollerClass", mod.FST_PollerClass
				, "FST_PollerSettings", mod.FST_PollerSettings
				, "FST_ReaderClass", mod.FST_ReaderClass
				, "FST_ReaderSettings", mod.FST_ReaderSettings
				, "FST_Active", mod.FST_Active);
				
	}


    /// <summary>
    /// The rows carry no order of their own, so nothing is moved and both always return false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FileStorage, ACL_AccessLevel.Delete)]
    public bool ChangeOrder(int OFF_Id, int itemId, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.FileStorage, ACL_AccessLevel.Delete)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }
}
