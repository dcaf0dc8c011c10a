/*
 * Sends a message of a given MessageType for one ModelBase or a list of them to a set of REG_Ids,
 * and updates results from a DataContainer. The alias ties MessageType to the
 * Message.Server.Library type.
 */
using System.Collections.Generic;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using MessageType = Cyritia.Main.Message.Server.Library.MessageType;

namespace Cyritia.Main.Order.DispatchV2.Action;

public interface INotificationRequestQueueSender
{
	/// <summary>
	/// sendDirectly defaults to true when the caller omits it.
	/// </summary>
	bool UpdateResult(DataContainer data, bool sendDirectly = true);

	void SendMessage(int OFF_Id, MessageType type, ModelBase model, List<int> REG_Ids);

	void SendMessage(int OFF_Id, MessageType type, List<ModelBase> models, List<int> REG_Ids);
}
