/*
 * Provides the full set of editor operations for the HomeDeliverySetting rows of one OFF_Id. Each
 * operation is a single named stored procedure on the injected IDatabaseAccess, except GetNew and
 * the two ordering methods, which stay in memory. Search and GetSingle build
 * Model.HomeDeliverySetting objects from the returned DataSets. Save writes every field and stores
 * the returned id on the model. SetActive, CheckDelete and Delete hand back the helper's result
 * for one HSE_Id, and Delete itself makes no check first.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings;

public class HomeDeliverySetting(IDatabaseAccess databaseAccess) : IEditorDataAccess, IHomeDeliverySetting, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.HomeDeliverySetting, ACL_AccessLevel.Read)]
    public Model.HomeDeliverySetting GetNew(int OFF_Id)
    {
        // Builds the model without a database call. Only OFF_Id is set, which matches what
        // GetSingle returns for HSE_Id 0.
        return new Model.HomeDeliverySetting { OFF_Id = OFF_Id};
    }
    
    [MethodAccess(AOB_AccessObject.HomeDeliverySetting, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int HSE_Id, bool HSE_Active)
    {
        // Returns whatever ExecuteNonQuery returns. The method does not check beforehand that
        // HSE_Id exists.
        return _databaseAccess.ExecuteNonQuery("k2_hse_set_active",
                "OFF_Id", OFF_Id,
                "HSE_Id", HSE_Id,
                "HSE_Active", HSE_Active);

    }

    //--- CHECK_DELETE ---
    [MethodAccess(AOB_AccessObject.HomeDeliverySetting, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int HSE_Id)
    {

        // Passes only when the scalar equals 0 after CheckForNullInteger; a scalar of 1, for
        // example, makes this return false.
        return (_databaseAccess.ExecuteScalar("k2_hse_check_delete",
                "OFF_Id", OFF_Id
                , "HSE_Id", HSE_Id ).CheckForNullInteger() == 0);

    }

    //--- DELETE ---
    [MethodAccess(AOB_AccessObject.HomeDeliverySetting, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int HSE_Id)
    {
		return (_databaseAccess.ExecuteNonQuery("k2_hse_delete",
                "OFF_Id", OFF_Id
                , "HSE_Id", HSE_Id));

    }

    //--- SEARCH ---
    [MethodAccess(AOB_AccessObject.HomeDeliverySetting, ACL_AccessLevel.Read)]
    public System.Collections.Generic.List<Model.HomeDeliverySetting> Search(int OFF_Id, bool activeOnly)
    {

        DataSet ds = _databaseAccess.ExecuteDataSet("k2_hse_get_all",
                "OFF_Id", OFF_Id
                , "activeOnly", activeOnly);

        return FillModelList(ds);

    }

    //--- FILL_MODEL_LIST ---
	private static System.Collections.Generic.List<Model.HomeDeliverySetting> FillModelList(DataSet ds)
    {
        
		System.Collections.Generic.List<Model.HomeDeliverySetting> Output = [];

        // Only the first result table is read. Each row gives one model through
        // LoadAsSearchResult, and a table with no rows gives an empty list.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
                
            Model.HomeDeliverySetting model = new();
            model.LoadAsSearchResult(row);
            Output.Add(model);

        }

        return Output;

	}

    //--- GET_SINGLE ---
    [MethodAccess(AOB_AccessObject.HomeDeliverySetting, ACL_AccessLevel.Read)]
    public Model.HomeDeliverySetting GetSingle(int OFF_Id, int HSE_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_hse_get_single",
                "OFF_Id", OFF_Id
                , "HSE_Id", HSE_Id);
                    
        Model.HomeDeliverySetting output = new();

		// HSE_Id 0 means a new setting: the fetched rows are not used and only OFF_Id is set. A
		// non-zero id with no matching row throws IndexOutOfRangeException at Rows[0].
		if (HSE_Id == 0)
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
	[MethodAccess(AOB_AccessObject.HomeDeliverySetting, ACL_AccessLevel.Write)]
	[ReferenceIdValue]
    public void Save(Model.HomeDeliverySetting mod)
    {

		// Every field is sent in one call as alternating parameter names and values, so any
		// further field must be added here as a name and value pair. The returned scalar is
		// unboxed to int and written to mod.HSE_Id, so a model saved with 0 holds the procedure's
		// id after the call. A null or non-int result throws.
		mod.HSE_Id = (int)_databaseAccess.ExecuteScalar("k2_hse_save",
                "OFF_Id", mod.OFF_Id
                , "HSE_Id", mod.HSE_Id
				, "HSE_ROG_Id", DatabaseAccess.NullIfZeroOrEmpty(mod.HSE_ROG_Id)
				, "HSE_EstimatedTimesMinutesAfter", mod.HSE_EstimatedTimesMinutesAfter
				, "HSE_EstimatedTimesMinutesBefore", mod.HSE_EstimatedTimesMinutesBefore
				, "HSE_EstimatedTimesRoundingMinutes", mod.HSE_EstimatedTimesRoundingMinutes
				, "HSE_DaysAvailableForChange", mod.HSE_DaysAvailableForChange
				, "HSE_MinusDaysAvailableForChange", mod.HSE_MinusDaysAvailableForChange
				, "HSE_Name", mod.HSE_Name
				, "HSE_DeadlineForDateChange", mod.HSE_DeadlineForDateChange
				, "HSE_ActivateRating", mod.HSE_ActivateRating
				, "HSE_ActivateRatingComment", mod.HSE_ActivateRatingComment
				, "HSE_CanChangeDate", mod.HSE_CanChangeDate
				, "HSE_AcceptDate", mod.HSE_AcceptDate
				, "HSE_SundayIsAllowedDate", mod.HSE_SundayIsAllowedDate
				, "HSE_DateTimeSelectionFromRouteSuggestions", mod.HSE_DateTimeSelectionFromRouteSuggestions
				, "HSE_DateTimeSelectionShowTimes", mod.HSE_DateTimeSelectionShowTimes
				, "HSE_SaturdayIsAllowedDate", mod.HSE_SaturdayIsAllowedDate
				, "HSE_CanChangeEntryCode", mod.HSE_CanChangeEntryCode
				, "HSE_CanChangeSenderInstruction", mod.HSE_CanChangeSenderInstruction
				, "HSE_AllowDeliveryNotHome", mod.HSE_AllowDeliveryNotHome
				, "HSE_MustChangeDate", mod.HSE_MustChangeDate
				, "HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest", mod.HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest
				, "HSE_ServiceTimeFirstStopSeconds", mod.HSE_ServiceTimeFirstStopSeconds
				, "HSE_ServiceTimeAdditionalStopSeconds", mod.HSE_ServiceTimeAdditionalStopSeconds);
				
	}

    /// <summary>
    /// The rows carry no order of their own, so nothing is moved and both always return false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.HomeDeliverySetting, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int HSE_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.HomeDeliverySetting, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }
}
