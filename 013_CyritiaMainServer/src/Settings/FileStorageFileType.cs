/*
 * Serves FileStorageFileType records for one OFF_Id, but only reading and saving touch the
 * database. Search, GetSingle and Save call named stored procedures on the injected
 * IDatabaseAccess, and GetNew builds a model in memory. SetActive, CheckDelete, Delete and both
 * ordering methods return false at once and change nothing, so a caller cannot activate, remove or
 * reorder a type through this class.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings;

public class FileStorageFileType(IDatabaseAccess databaseAccess) : IEditorDataAccess, IFileStorageFileType, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.FileStorageFileType, ACL_AccessLevel.Read)]
    public Model.FileStorageFileType GetNew(int OFF_Id)
    {
        // No database call is made, and only OFF_Id is set on the new model.
        return new Model.FileStorageFileType { OFF_Id = OFF_Id};
    }
    
    [MethodAccess(AOB_AccessObject.FileStorageFileType, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int FFT_Id, bool FFT_Active)
    {
        return false;
    }

    //--- CHECK_DELETE ---
    [MethodAccess(AOB_AccessObject.FileStorageFileType, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int FFT_Id)
    {
        // In FileStorage, true comes only from a zero scalar. Here false is returned for every id
        // without running a procedure, and Delete below likewise reports false without touching
        // any row.
        return false;

    }

    //--- DELETE ---
    [MethodAccess(AOB_AccessObject.FileStorageFileType, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int FFT_Id)
    {
		return false;

    }

    [MethodAccess(AOB_AccessObject.FileStorageFileType, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int FFT_Id, bool Up)
    {
        return false;
    }
    
    [MethodAccess(AOB_AccessObject.FileStorageFileType, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    //--- SEARCH ---
    [MethodAccess(AOB_AccessObject.FileStorageFileType, ACL_AccessLevel.Read)]
    public System.Collections.Generic.List<Model.FileStorageFileType> Search(int OFF_Id, bool activeOnly)
    {

        DataSet ds = _databaseAccess.ExecuteDataSet("k2_fft_get_all",
                "OFF_Id", OFF_Id
                , "activeOnly", activeOnly);

        return FillModelList(ds);

    }

    //--- FILL_MODEL_LIST ---
	private static System.Collections.Generic.List<Model.FileStorageFileType> FillModelList(DataSet ds)
    {
        
		System.Collections.Generic.List<Model.FileStorageFileType> Output = [];

        // Each row of the first table becomes one model through LoadAsSearchResult. Any other
        // tables in the DataSet are not read, and an empty table gives an empty list.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
                
            Model.FileStorageFileType model = new();
            model.LoadAsSearchResult(row);
            Output.Add(model);

        }

        return Output;

	}

    //--- GET_SINGLE ---
    [MethodAccess(AOB_AccessObject.FileStorageFileType, ACL_AccessLevel.Read)]
    public Model.FileStorageFileType GetSingle(int OFF_Id, int FFT_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_fft_get_single",
                "OFF_Id", OFF_Id
                , "FFT_Id", FFT_Id);
                    
        Model.FileStorageFileType output = new();

		// Id 0 yields a blank model with only OFF_Id set, and the fetched rows go unused. A
		// non-zero id that matches no row makes Rows[0] throw IndexOutOfRangeException.
		if (FFT_Id == 0)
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
	[MethodAccess(AOB_AccessObject.FileStorageFileType, ACL_AccessLevel.Write)]
	[ReferenceIdValue]
    public void Save(Model.FileStorageFileType mod)
    {

		// The returned scalar is unboxed to int and written to mod.FFT_Id, so the caller's model
		// holds the procedure's id afterwards. A null or non-int result throws instead.
		mod.FFT_Id = (int)_databaseAccess.ExecuteScalar("k2_fft_save",
                "OFF_Id", mod.OFF_Id
                , "FFT_Id", mod.FFT_Id
				, "FFD_POT_Id", DatabaseAccess.NullIfZeroOrEmpty(mod.FFD_POT_Id)
				, "FFD_ShowOnWeb", mod.FFD_ShowOnWeb
				, "FFD_IncludeWithInvoice", mod.FFD_IncludeWithInvoice);
				
	}

}
