/*
 * Passes message group operations on to ICallerBase.RestCall under
 * "/SettingsMessagesMessageGroup/". Each call wraps its arguments in its own parameter type and
 * returns RestCall's result unchanged. Beyond the editor operations shared with the other proxies,
 * it has two extra routes. GetREPId sends four ids and gets a ReportAndMessageId back. SaveRows
 * sends a list of Message models together with a MEG_Id. The injected caller is the only state.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.Messages;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.Messages;

namespace Cyritia.Main.ServerProxy.Settings.Messages;

/// <summary>
/// Proxy for message groups; the type name clashes with Cyritia.Main.Model.MessageGroup, which is
/// why the model is written with its full name everywhere.
/// </summary>
public class MessageGroup : IEditorDataAccess, IMessageGroup
{
	/// <summary>
	/// Assigned once in the constructor and used by every method; it is never replaced.
	/// </summary>
	private readonly ICallerBase _callerBase;

	public MessageGroup(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}

	public Cyritia.Main.Model.MessageGroup GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.MessageGroup>("/SettingsMessagesMessageGroup/GetNew/",
			new MessageGroupGetNewParameter
			{
				OFF_Id = OFF_Id
			});
	}

	/// <summary>
	/// Like the delivery life cycle version, this returns the list of models from RestCall rather
	/// than a bool.
	/// </summary>
	public List<Cyritia.Main.Model.MessageGroup> SetDefault(int OFF_Id, int MEG_Id)
	{
		return _callerBase.RestCall<List<Cyritia.Main.Model.MessageGroup>>("/SettingsMessagesMessageGroup/SetDefault/",
			new MessageGroupSetDefaultParameter
			{
				OFF_Id = OFF_Id, MEG_Id = MEG_Id
			});
	}

	public bool SetActive(int OFF_Id, int MEG_Id, bool MEG_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsMessagesMessageGroup/SetActive/",
			new MessageGroupSetActiveParameter
			{
				OFF_Id = OFF_Id, MEG_Id = MEG_Id, MEG_Active = MEG_Active
			});
	}
	/// <summary>
	/// CheckDelete is not called by Delete; the two are independent routes.
	/// </summary>
	public bool CheckDelete(int OFF_Id, int MEG_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsMessagesMessageGroup/CheckDelete/",
			new MessageGroupCheckDeleteParameter
			{
				OFF_Id = OFF_Id, MEG_Id = MEG_Id
			});
	}

	public bool Delete(int OFF_Id, int MEG_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsMessagesMessageGroup/Delete/",
			new MessageGroupDeleteParameter
			{
				OFF_Id = OFF_Id, MEG_Id = MEG_Id
			});
	}

	/// <summary>
	/// Up is forwarded unchanged as the direction flag for MEG_Id.
	/// </summary>
	public bool ChangeOrder(int OFF_Id, int MEG_Id, bool Up)
	{
		return _callerBase.RestCall<bool>("/SettingsMessagesMessageGroup/ChangeOrder/",
			new MessageGroupChangeOrderParameter
			{
				OFF_Id = OFF_Id, MEG_Id = MEG_Id, Up = Up
			});
	}

	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsMessagesMessageGroup/ChangeOrderAlpha/",
			new MessageGroupChangeOrderAlphaParameter
			{
				OFF_Id = OFF_Id, falling = falling
			});
	}

	public List<Cyritia.Main.Model.MessageGroup> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<List<Cyritia.Main.Model.MessageGroup>>("/SettingsMessagesMessageGroup/Search/",
			new MessageGroupSearchParameter
			{
				OFF_Id = OFF_Id, activeOnly = activeOnly
			});
	}

	public Cyritia.Main.Model.MessageGroup GetSingle(int OFF_Id, int MEG_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.MessageGroup>("/SettingsMessagesMessageGroup/GetSingle/",
			new MessageGroupGetSingleParameter
			{
				OFF_Id = OFF_Id, MEG_Id = MEG_Id
			});
	}

	public void Save(Cyritia.Main.Model.MessageGroup mod)
	{
		_callerBase.RestCall<NoResult>("/SettingsMessagesMessageGroup/Save/",
			new MessageGroupSaveParameter
			{
				mod = mod
			});
	}

	/// <summary>
	/// All four ids are forwarded as given. The ReportAndMessageId comes straight from RestCall,
	/// and nothing is computed here.
	/// </summary>
	public ReportAndMessageId GetREPId(int OFF_Id, int MEG_Id, int MET_Id, int PST_Id)
	{
		return _callerBase.RestCall<ReportAndMessageId>("/SettingsMessagesMessageGroup/GetREPId/",
			new MessageGroupGetREPIdParameter
			{
				OFF_Id = OFF_Id, MEG_Id = MEG_Id, MET_Id = MET_Id, PST_Id = PST_Id
			});
	}

	/// <summary>
	/// The list and MEG_Id are placed in one parameter object. An empty list is sent like any
	/// other, since no count check is made here, and the NoResult answer is dropped.
	/// </summary>
	public void SaveRows(IList<Message> models, int MEG_Id)
	{
		_callerBase.RestCall<NoResult>("/SettingsMessagesMessageGroup/SaveRows/",
			new MessageGroupSaveRowsParameter
			{
				models = models, MEG_Id = MEG_Id
			});
	}
}
