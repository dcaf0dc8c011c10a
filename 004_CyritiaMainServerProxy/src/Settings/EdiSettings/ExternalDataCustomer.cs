/*
 * Passes each external data customer operation on to ICallerBase.RestCall. Every method wraps its
 * arguments in its own parameter object and calls a route made of
 * "/SettingsEdiSettingsExternalDataCustomer/", the method name and a trailing slash. It returns
 * whatever RestCall yields as the method's result type. The only state is the caller given to the
 * constructor, and no call needs another to run first.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;

namespace Cyritia.Main.ServerProxy.Settings.EdiSettings;

public class ExternalDataCustomer : IExternalDataCustomer
{
	/// <summary>
	/// Set once in the constructor and used by every method. It is stored as given, so a null value
	/// surfaces only as a NullReferenceException on the first method call.
	/// </summary>
	private readonly ICallerBase _callerBase;

	public ExternalDataCustomer(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}

	/// <summary>
	/// The model type is written with its full name because inside this class the simple name
	/// ExternalDataCustomer resolves to the proxy itself.
	/// </summary>
	public Cyritia.Main.Model.ExternalDataCustomer GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.ExternalDataCustomer>("/SettingsEdiSettingsExternalDataCustomer/GetNew/",
			new ExternalDataCustomerGetNewParameter
			{
				OFF_Id = OFF_Id
			});
	}

	public bool Delete(int OFF_Id, int EDC_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataCustomer/Delete/",
			new ExternalDataCustomerDeleteParameter
			{
				OFF_Id = OFF_Id, EDC_Id = EDC_Id
			});
	}

	public Cyritia.Main.Model.ExternalDataCustomer GetSingle(int OFF_Id, int EDC_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.ExternalDataCustomer>("/SettingsEdiSettingsExternalDataCustomer/GetSingle/",
			new ExternalDataCustomerGetSingleParameter
			{
				OFF_Id = OFF_Id, EDC_Id = EDC_Id
			});
	}

	/// <summary>
	/// Save and Update send the same model type through differently named parameter objects to
	/// different routes. In both, RestCall is typed to NoResult and its return value is dropped.
	/// </summary>
	public void Save(Cyritia.Main.Model.ExternalDataCustomer mod)
	{
		_callerBase.RestCall<NoResult>("/SettingsEdiSettingsExternalDataCustomer/Save/",
			new ExternalDataCustomerSaveParameter
			{
				mod = mod
			});
	}

	/// <summary>
	/// Both ids are forwarded unchanged, and the list comes back exactly as RestCall returns it.
	/// </summary>
	public List<Cyritia.Main.Model.ExternalDataCustomer> GetAllForTransfer(int OFF_Id, int EDT_Id)
	{
		return _callerBase.RestCall<List<Cyritia.Main.Model.ExternalDataCustomer>>("/SettingsEdiSettingsExternalDataCustomer/GetAllForTransfer/",
			new ExternalDataCustomerGetAllForTransferParameter
			{
				OFF_Id = OFF_Id, EDT_Id = EDT_Id
			});
	}

	public void Update(Cyritia.Main.Model.ExternalDataCustomer mod)
	{
		_callerBase.RestCall<NoResult>("/SettingsEdiSettingsExternalDataCustomer/Update/",
			new ExternalDataCustomerUpdateParameter
			{
				mod = mod
			});
	}
}
