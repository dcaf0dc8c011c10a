/*
 * Forwards data mask action calls to the injected ICallerBase under routes starting with
 * "/SettingsDataMaskActions/". It implements only IDataMaskActions, not IEditorDataAccess. GetAll
 * returns a list for one OFF_Id, the save methods report a bool, and ApplyActiveActions sends only
 * OFF_Id.
 */
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Settings;

namespace Cyritia.Main.ServerProxy.Settings;

public class DataMaskActions : IDataMaskActions
{
	private readonly ICallerBase _callerBase;
	public DataMaskActions(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}



	public System.Collections.Generic.List<Cyritia.Main.Model.DataMaskAction> GetAll(int OFF_Id)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DataMaskAction>>("/SettingsDataMaskActions/GetAll/", new DataMaskActionsGetAllParameter()
						{
							OFF_Id = OFF_Id
						}, null);
	}




	/// <summary>
	/// SaveModels sends the whole list in one parameter object and returns a single bool, not one
	/// per model. SaveModel below sends just one model.
	/// </summary>
	public bool SaveModels(System.Collections.Generic.List<Cyritia.Main.Model.DataMaskAction> models)
	{
		return _callerBase.RestCall<bool>("/SettingsDataMaskActions/SaveModels/", new DataMaskActionsSaveModelsParameter()
						{
							models = models
						}, null);
	}




	public bool SaveModel(Cyritia.Main.Model.DataMaskAction mod)
	{
		return _callerBase.RestCall<bool>("/SettingsDataMaskActions/SaveModel/", new DataMaskActionsSaveModelParameter()
						{
							mod = mod
						}, null);
	}




	public bool ApplyActiveActions(int OFF_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDataMaskActions/ApplyActiveActions/", new DataMaskActionsApplyActiveActionsParameter()
						{
							OFF_Id = OFF_Id
						}, null);
	}
}
