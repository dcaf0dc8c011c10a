/*
 * Loads and saves a FormSetting together with its list of FormUserControl children for one OFF_Id.
 * GetSingle reads the setting from the first result table and its controls from the second. Save
 * writes the setting first, because each child is saved under the FOS_Id that call returns. It
 * then saves or deletes each control according to its SaveAction and finally rereads everything
 * through GetSingle. ResetControls runs a separate procedure keyed by FOR_Id.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings;

public class FormSetting(IDatabaseAccess databaseAccess) : IFormSetting, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.OrderSetting_Settings, ACL_AccessLevel.Read)]
    public Model.FormSetting GetNew(int OFF_Id)
    {
        return new Model.FormSetting { OFF_Id = OFF_Id};
    }
    
    //--- SEARCH ---
    [MethodAccess(AOB_AccessObject.OrderSetting_Settings, ACL_AccessLevel.Read)]
    public System.Collections.Generic.List<Model.FormSetting> Search(int OFF_Id)
    {

        // Uses the DatabaseAccess property rather than the field, but both refer to the same
        // injected instance.
        DataSet ds = DatabaseAccess.ExecuteDataSet("k2_fos_get_all",
                "OFF_Id", OFF_Id);

        return FillModelList(ds);

    }

    //--- FILL_MODEL_LIST ---
	private static System.Collections.Generic.List<Model.FormSetting> FillModelList(DataSet ds)
    {
        
		System.Collections.Generic.List<Model.FormSetting> Output = [];

        foreach (DataRow row in ds.Tables[0].Rows)
        {
                
            Model.FormSetting model = new();
            model.LoadAsSearchResult(row);
            Output.Add(model);

        }

        return Output;

	}

    //--- GET_SINGLE ---
    [MethodAccess(AOB_AccessObject.OrderSetting_Settings, ACL_AccessLevel.Write)]
    [MethodAccess(AOB_AccessObject.OrderSetting_Settings, ACL_AccessLevel.Read)]
    public Model.FormSetting GetSingle(int OFF_Id, int FOS_Id)
    {

        DataSet ds = _databaseAccess.ExecuteDataSet("k2_fos2_get_single",
                "OFF_Id", OFF_Id
                , "FOS_Id", FOS_Id);
                    
        Model.FormSetting output = new();

		// With FOS_Id 0 the result is a blank setting with only OFF_Id set and no controls added.
		// Otherwise the first table must hold a row, and the second table supplies the controls,
		// one per row.
		if (FOS_Id == 0)
        {
            output.OFF_Id = OFF_Id;
        }
        else
        {
            output.Load(ds.Tables[0].Rows[0]);

            foreach (DataRow row in ds.Tables[1].Rows)
            {
                Model.Settings.OrderSettings.FormUserControl uc = new(row);
                output.FormUserControls.Add(uc);
            }
	
        }

        return output;

    }
    
	//--- SAVE ---
	[MethodAccess(AOB_AccessObject.OrderSetting_Settings, ACL_AccessLevel.Write)]
	[ReferenceIdValue]
    public Model.FormSetting Save(Model.FormSetting mod)
    {

		DataSet ds = _databaseAccess.ExecuteDataSet("k2_fos_save",
                "OFF_Id", mod.OFF_Id
                , "FOS_Id", mod.FOS_Id
				, "FOS_FOR_Id", mod.FOS_FOR_Id
				, "FOS_Name", mod.FOS_Name);
				
		// The saved id is read from column FOS_Id of the first row, so the procedure must return a
		// result set and not only a scalar. A new setting sent with 0 gets its id here, before any
		// control is written.
		mod.FOS_Id = (int)ds.Tables[0].Rows[0]["FOS_Id"];

        foreach (Model.Settings.OrderSettings.FormUserControl uc in mod.FormUserControls)
        {

            // Controls whose SaveAction is neither Save nor Delete are skipped and cause no
            // database call.
            switch (uc.SaveAction)
            {

                case ModelBase.SaveActions.Save:

                    // FUC_FOS_Id is taken from mod.FOS_Id, set above, not from the control, so
                    // controls added to a new setting attach to its new id.
                    uc.FOC_Id = (int)_databaseAccess.ExecuteScalar("k2_fuc_save",
                            "OFF_Id", uc.OFF_Id
                            , "FUC_Id", uc.FUC_Id
                            , "FUC_FOS_Id", mod.FOS_Id
                            , "FUC_FOC_Id", uc.FOC_Id
                            , "FUC_Order", uc.FUC_Order
                            , "FUC_Mandatory", uc.FUC_Mandatory
                            , "FUC_MajorStop", uc.FUC_MajorStop
                            , "FUC_CasingUpper", uc.FUC_CasingUpper
                            , "FUC_Visible", uc.FUC_Visible
                            , "FUC_Active", uc.FUC_Active);

                    // Resetting to Nothing keeps a later Save of this same model from writing the
                    // control again.
                    uc.SaveAction = ModelBase.SaveActions.Nothing;
                    break;
                    
                case ModelBase.SaveActions.Delete:

                    _databaseAccess.ExecuteNonQuery("k2_fuc_delete",
                            "OFF_Id", uc.OFF_Id
                            , "FUC_Id", uc.FUC_Id);
                    
                    uc.FUC_Id = 0;
                    break;
                    
            }

        }

        // The result is a fresh copy read from the database. Callers should use the returned model
        // rather than mod, whose control list still holds the entries marked for deletion.
        return GetSingle(mod.OFF_Id, mod.FOS_Id);

    }

    [MethodAccess(AOB_AccessObject.OrderSetting_Settings, ACL_AccessLevel.Write)]
    public bool ResetControls(int OFF_Id, int FOR_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_fos_reset_controls",
                "OFF_Id", OFF_Id
                , "FOR_Id", FOR_Id);
    }
}
