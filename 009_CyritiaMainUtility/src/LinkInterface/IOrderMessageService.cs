/*
 * WCF service contract for messages between offices: send a message from a sender to a receiver
 * office, poll messages for a receiver, and mark a message handled by id.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Cyritia.Main.Utility.LinkInterface
{
    [ServiceContract]
    public interface IOrderMessageService
    {
        [OperationContract]
        SendMessageResponseData SendMessage(string systemId, string senderOfficeId, string receiverOfficeId, string message);

        [OperationContract]
        IEnumerable<MessageData> PollMessages(string systemId, string receiverOfficeId);

        [OperationContract]
        bool SetMessageHandled(string systemId, string messageId);
    }
}
