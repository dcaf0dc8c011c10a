using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Settings;

namespace Cyritia.Main.ServerProxy.Settings;

public class DeliveryOption : IEditorDataAccess, IDeliveryOption
{
	private readonly ICallerBase _callerBase;
	/// <summary>
	/// The injected caller is kept without a null check; a null value only fails on the first
	/// method call.
	/// </summary>
	public DeliveryOption(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}



	public Cyritia.Main.Model.DeliveryOption GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.DeliveryOption>("/SettingsDeliveryOption/GetNew/", new DeliveryOptionGetNewParameter()
						{
							OFF_Id = OFF_Id
						}, null);
	}




	/// <summary>
	/// SetDefault returns a list of delivery options instead of a bool. Whatever list RestCall
	/// yields is handed back unchanged.
	/// </summary>
	public System.Collections.Generic.List<Cyritia.Main.Model.DeliveryOption> SetDefault(int OFF_Id, int DEO_Id)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DeliveryOption>>("/SettingsDeliveryOption/SetDefault/", new DeliveryOptionSetDefaultParameter()
						{
							OFF_Id = OFF_Id,
							DEO_Id = DEO_Id
						}, null);
	}




	public bool SetActive(int OFF_Id, int DEO_Id, bool DEO_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsDeliveryOption/SetActive/", new DeliveryOptionSetActiveParameter()
						{
							OFF_Id = OFF_Id,
							DEO_Id = DEO_Id,
							DEO_Active = DEO_Active
						}, null);
	}




	public bool CheckDelete(int OFF_Id, int DEO_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDeliveryOption/CheckDelete/", new DeliveryOptionCheckDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DEO_Id = DEO_Id
						}, null);
	}




	public bool Delete(int OFF_Id, int DEO_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDeliveryOption/Delete/", new DeliveryOptionDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DEO_Id = DEO_Id
						}, null);
	}




	/// <summary>
	/// Up is forwarded as given; no reordering happens in this proxy.
	/// </summary>
	public bool ChangeOrder(int OFF_Id, int DEO_Id, bool Up)
	{
		return _callerBase.RestCall<bool>("/SettingsDeliveryOption/ChangeOrder/", new DeliveryOptionChangeOrderParameter()
						{
							OFF_Id = OFF_Id,
							DEO_Id = DEO_Id,
							Up = Up
						}, null);
	}




	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsDeliveryOption/ChangeOrderAlpha/", new DeliveryOptionChangeOrderAlphaParameter()
						{
							OFF_Id = OFF_Id,
							falling = falling
						}, null);
	}




	/// <summary>
	/// No filtering is done here for activeOnly; the flag is only sent, and the received list is
	/// returned as is.
	/// </summary>
	public System.Collections.Generic.List<Cyritia.Main.Model.DeliveryOption> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DeliveryOption>>("/SettingsDeliveryOption/Search/", new DeliveryOptionSearchParameter()
						{
							OFF_Id = OFF_Id,
							activeOnly = activeOnly
						}, null);
	}




	public Cyritia.Main.Model.DeliveryOption GetSingle(int OFF_Id, int DEO_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.DeliveryOption>("/SettingsDeliveryOption/GetSingle/", new DeliveryOptionGetSingleParameter()
						{
							OFF_Id = OFF_Id,
							DEO_Id = DEO_Id
						}, null);
	}




	/// <summary>
	/// The model goes out without a null check, and the NoResult value returned by RestCall is
	/// discarded.
	/// </summary>
	public void Save(Cyritia.Main.Model.DeliveryOption mod)
	{
		_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/SettingsDeliveryOption/Save/", new DeliveryOptionSaveParameter()
						{
							mod = mod
						}, null);
	}
}
